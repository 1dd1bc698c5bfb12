/*
 * Loads a survey by id and submits survey responses through the web client singleton. Each call
 * shows the loading indicator, hides it once the reply arrives and passes the reply to the view's
 * ShowInformation. On failure, the indicator is hidden and the exception rethrown to the awaiting
 * caller.
 */
using System;
using System.Runtime.CompilerServices;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia.Views.Survey
{
    public class SurveyPresenter : BasePresenter<SurveyView>
    {
        public async System.Threading.Tasks.Task GetSurvey(int surveyID)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.GetSurveyBatch(surveyID);

                View.ShowLoading(false);
                View.ShowInformation(result);
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }


        /// <summary>
        /// The update reply reaches the view through a ShowInformation call, just as a loaded
        /// survey does.
        /// </summary>
        public async System.Threading.Tasks.Task UpdateSurvey(SurveyResponse surveyResponse)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.UpdateSurveyResponse(surveyResponse);

                View.ShowLoading(false);
                View.ShowInformation(result);
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }
    }
}
