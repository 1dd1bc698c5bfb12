/*
 * MVP view contract that displays job details with interview data and reflects whether feedback
 * was requested.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Views.ApplicationDetails
{
    public interface ApplicationDetailsView : BaseMvpView, IDisposable
    {
        void ShowInformation(JobDetailBatchContainer jobDetailsRoot, InterviewRoot interviewRoot);

        void FeedbackRequestAction(bool isRequested);
    }
}
