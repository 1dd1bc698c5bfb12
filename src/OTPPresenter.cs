using System;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia
{
    /// <summary>
    /// The code screen in its two flows, told apart by the login mode: a new mobile number
    /// (Individual_Mobile) or the obligations check after sign-in (Individual_Login).
    /// </summary>
    public class OTPPresenter : BasePresenter<OTPView>
    {
        /// <summary>
        /// Tells the user where the code was sent.
        /// </summary>
        public void Present(Translation translation)
        {
            var message = translation?.@global?.InfoMobileVerification;
            View.SetPhoneMessage((message + " " + DebugDataSingleton.Instance.UserMobileNumber).Trim());
        }

        /// <summary>
        /// Checks the typed code with the server.
        /// </summary>
        public async Task ValidateOTP(string otp)
        {
            View.ShowLoading(true);
            try
            {
                if (IsMobileFlow)
                {
                    var result = await AWWebClient.Instance.VerifyMobileNumber(DebugDataSingleton.Instance.UserMobileNumber, otp.Trim());
                    View.ShowLoading(false);
                    View.Navigation(result);
                }
                else
                {
                    var result = await AWWebClient.Instance.VerifyOTP(otp.Trim());
                    View.ShowLoading(false);
                    View.NavigationOTP(result);
                }
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        /// <summary>
        /// Asks the server for a new code.
        /// </summary>
        public async Task GenerateOTP()
        {
            View.ShowLoading(true);
            try
            {
                if (IsMobileFlow)
                {
                    var result = await AWWebClient.Instance.ValidateMobileNumber(DebugDataSingleton.Instance.UserMobileNumber);
                    View.ShowLoading(false);
                    View.ShowInformation(result);
                }
                else
                {
                    var result = await AWWebClient.Instance.OTPRequest(1, EnumGlobal.OTPRequestType.OTPRequest, string.Empty);
                    View.ShowLoading(false);
                    View.ShowInformation(result);
                }
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        static bool IsMobileFlow
        {
            get { return DebugDataSingleton.Instance.LoginMode == EnumGlobal.LoginMode.Individual_Mobile; }
        }
    }
}
