using System;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia.Views.Terms
{
    public class TermsPresenter : BasePresenter<TermsView>
    {
        /// <summary>
        /// Shows the given obligations, or loads the member's when none are given, and sets the
        /// iterator over their pending surveys that the questionnaire walks.
        /// </summary>
        public async Task GetObligations(ObligationContainer obligationContainer)
        {
            View.ShowLoading(true);
            try
            {
                if (obligationContainer == null)
                {
                    var result = await AWWebClient.Instance.GetObligationContainer();
                    obligationContainer = result.Result;
                }
                DebugDataSingleton.Instance.PSOSurveyIterator = obligationContainer?.SurveyRoot?.SurveyList?.CreateIterator();
                View.ShowInformation(obligationContainer);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
