/*
 * MVP view contract for password recovery: error display, email focus, keyboard hiding and a
 * confirmation from a ForgetPassword status.
 */
using CyreNia.Common;
using System;

namespace CyreNia.Signin.ForgotPassword
{
    public interface ForgotPasswordView : BaseMvpView, IDisposable
    {
        void ShowError(string errorMessage);

        void FocusEmailInput();

        void HideKeyboard();

        void ShowConfirmation(ForgetPassword status);
    }
}
