using System;
using System.Net;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Signin.ForgotPassword
{
    public class ForgotPasswordPresenter : BasePresenter<ForgotPasswordView>
    {
        /// <summary>
        /// Asks the server to reset the user's password and shows its answer.
        /// </summary>
        public async Task ResetPassword(string userName)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.ResetPassword(userName);
                View.ShowLoading(false);
                View.ShowConfirmation(result.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        /// <summary>
        /// Has the server send a reset code by SMS; true when it was sent. The screens that call
        /// this and ValidateOtp attach no view, so neither touches one.
        /// </summary>
        public async Task<bool> SendOtp(string userName)
        {
            return await AWWebClient.Instance.SendPasswordOtp(userName) == HttpStatusCode.OK.ToString();
        }

        /// <summary>
        /// True when the code is the one the server sent.
        /// </summary>
        public async Task<bool> ValidateOtp(string otp)
        {
            return await AWWebClient.Instance.ValidatePasswordOtp(otp) == HttpStatusCode.OK.ToString();
        }
    }
}
