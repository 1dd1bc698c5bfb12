/*
 * MVP view contract showing a SurveyContainer, or a boolean through a second overload.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Views.Survey
{
    public interface SurveyView : BaseMvpView, IDisposable
    {
        void ShowInformation(SurveyContainer surveyContainer);
        void ShowInformation(bool show);
    }
}
