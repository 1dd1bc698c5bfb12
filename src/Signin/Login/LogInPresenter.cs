using System;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia.Signin.Login
{
    public class LogInPresenter : BasePresenter<LoginView>
    {
        /// <summary>
        /// Signs in and keeps the session. A member whose mobile number is not confirmed goes on
        /// in the Individual_Mobile mode. Failures reach the screen as "401" (wrong credentials),
        /// "LOCKED" (locked account) or another text.
        /// </summary>
        public async Task Login(string user, string password, bool isGuest, EnumGlobal.LoginMode loginMode)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.Login(user, password);
                View.ShowLoading(false);
                if (result.StatusCode != HttpStatusCode.OK.ToString())
                {
                    View.ShowError(result.StatusCode == HttpStatusCode.Unauthorized.ToString() ? "401" : result.StatusCode.ToUpperInvariant());
                    return;
                }
                if (!isGuest && loginMode == EnumGlobal.LoginMode.Individual_Login && !result.Result.IsMobileVerified)
                {
                    loginMode = EnumGlobal.LoginMode.Individual_Mobile;
                }
                KeepSession(user, password, result.Result, loginMode);
                View.ShowOnBoarding(result.Result.IsHafiz, isGuest, loginMode);
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                View.ShowError(ex.Message);
            }
        }

        /// <summary>
        /// Fills the session from a sign-in reply; later requests sign with these credentials.
        /// </summary>
        internal static void KeepSession(string user, string password, LoginRoot login, EnumGlobal.LoginMode loginMode)
        {
            var session = DebugDataSingleton.Instance;
            session.BasicAuth = Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
            session.LoginMode = loginMode;
            session.NesIndividualID = login.NesIndividualID;
            session.UserName = login.UserName;
            session.UserMobileNumber = login.MobileNumber;
            session.RegistrationStatus = login.RegistrationStatus;
            session.IsHafiz = login.IsHafiz;
            session.IsPSORequired = login.IsPSORequired;
            session.PSOObligationID = login.PSOObligationID;
            session.Employment_Pref_Location = login.Employment_Pref_Location;
            session.Latitude = login.Latitude;
            session.Longitude = login.Longitude;
        }
    }
}
