using System;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.Onboarding.Onboarding1
{
    public class Onboarding1Presenter : BasePresenter<Onboarding1View>
    {
        /// <summary>
        /// Same obligations request as the second onboarding screen; a failure is rethrown to the
        /// caller that awaits the task.
        /// </summary>
        public async System.Threading.Tasks.Task GetInformations()
        {
            View.ShowLoading(true);
            try
            {
                var obligations = await AWWebClient.Instance.GetObligations();
                // A null anywhere in this chain throws and is handled by the catch below.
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
