using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.ApplicationDetails
{
    public class ApplicationDetailsPresenter : BasePresenter<ApplicationDetailsView>
    {
        /// <summary>
        /// Loads the job and the application in one detail batch, then the interview (null when
        /// there is none). The view hides the loading indicator.
        /// </summary>
        public async Task GetApplicationDetails(string jobPostId, string applicationId)
        {
            View.ShowLoading(true);
            try
            {
                var fields = Enum.GetNames(typeof(EnumGlobal.EnumAppliedJob)).ToList();
                var query = BatchRequest.GenerateAppliedJobDetailHeader(fields, jobPostId, Convert.ToInt64(applicationId), 0);
                var details = await AWWebClient.Instance.ExecuteBatchAsync(query);
                var interview = await AWWebClient.Instance.GetInterview(applicationId);
                View.ShowInformation(details.Result, interview.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        /// <summary>
        /// Asks for feedback on the application; the view learns whether it was taken.
        /// </summary>
        public async Task RequestForFeedback(long applicationId)
        {
            View.ShowLoading(true);
            try
            {
                var status = await AWWebClient.Instance.RequestFeedback(applicationId);
                View.ShowLoading(false);
                View.FeedbackRequestAction(status == HttpStatusCode.OK.ToString());
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
