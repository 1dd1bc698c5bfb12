/*
 * MVP view contract for login: error display, password focus, keyboard hiding and onboarding
 * chosen by the given flags and login mode.
 */
using CyreNia.Common;
using System;

namespace CyreNia.Signin.Login
{
    public interface LoginView : BaseMvpView, IDisposable
    {
        void ShowError(string errorMessage);

        void FocusPasswordInput();

        void HideKeyboard();

        void ShowOnBoarding(bool isHafiz, bool isGuest, EnumGlobal.LoginMode loginMode);
    }
}
