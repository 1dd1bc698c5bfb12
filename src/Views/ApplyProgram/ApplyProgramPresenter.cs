/*
 * Sends a program application to the server behind a loading indicator and reduces the reply to
 * one yes or no for the view. A request that throws hides the indicator and is rethrown.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.ApplyProgram
{
    public class ApplyProgramPresenter : BasePresenter<ApplyProgramView>
    {
        /// <summary>
        /// Sends the application; the view learns whether the server accepted it.
        /// </summary>
        public async Task ApplyForProgram(Models.ApplyProgram applyProgram)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.ApplyForProgram(applyProgram);
                View.ShowLoading(false);
                // True only for status "OK" with a JSON body of true, since Result falls back to
                // false when no JSON arrives.
                View.ShowResult(result.StatusCode == HttpStatusCode.OK.ToString() && result.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
