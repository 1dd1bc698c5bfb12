/*
 * Signs in with the given account through the web client. On a reply with status "OK", it stores
 * the session in guest-search mode and leaves the intro.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Signin.Login;
using CyreNia.Web;

namespace CyreNia.Intro
{
    public class IntroPresenter : BasePresenter<IntroView>
    {
        /// <summary>
        /// Signs in with the shared guest account and skips the intro to the guest search.
        /// </summary>
        public async Task Login(string user, string password)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.Login(user, password);
                // The status is compared as text with "OK".
                if (result.StatusCode == HttpStatusCode.OK.ToString())
                {
                    LogInPresenter.KeepSession(user, password, result.Result, EnumGlobal.LoginMode.Guest_Search);
                    View.SkipIntro();
                }
                else
                {
                    View.ShowLoading(false);
                    View.ShowError();
                }
            }
            catch (Exception)
            {
                // The spinner is hidden before the exception is rethrown to the caller.
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
