/*
 * Asks the server whether the member may apply for a programme and passes a yes or no to the
 * programme view, hiding the loading indicator whether the request succeeds or fails.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.Program
{
    public class ProgramPresenter : BasePresenter<ProgramView>
    {
        /// <summary>
        /// The server decides from the member's status for the programme whether he may apply.
        /// </summary>
        public async Task CheckForApplyProgram(int programId, string code)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.CanApplyForProgram(programId, code);
                View.ShowLoading(false);
                // Any status other than OK shows as not allowed, whatever the body held.
                View.ShowInformation(result.StatusCode == HttpStatusCode.OK.ToString() && result.Result);
            }
            catch (Exception)
            {
                // The indicator is hidden before the error is rethrown to the caller.
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
