using System;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.Onboarding.Onboarding2
{
    public class Onboarding2Presenter : BasePresenter<Onboarding2View>
    {
        /// <summary>
        /// A failure hides the indicator and is rethrown to the caller that awaits the task.
        /// </summary>
        public async System.Threading.Tasks.Task GetInformations()
        {
            View.ShowLoading(true);
            try
            {
                var obligations = await AWWebClient.Instance.GetObligations();
                // Any null along Data.ObligationsListRootItem throws here and lands in the catch.
                View.ShowInformation(obligations.Data.ObligationsListRootItem.Results);
                View.ShowLoading(false);
                
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }
    }
}
