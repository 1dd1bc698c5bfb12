/*
 * Fetches the member's complaints list and hands it to the view, hiding the loading indicator
 * whether the request succeeds or throws. Exceptions are rethrown to the caller.
 */
using System;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.Complaints
{
    public class ComplaintsPresenter : BasePresenter<ComplaintsView>
    {
        public async Task GetComplaints()
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.GetComplaints();
                View.ShowLoading(false);
                // The status is not checked here, and Result is null when the reply has no JSON
                // body.
                View.ShowInformation(result.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
