/*
 * MVP view contract for a job's details. It shows either a detail batch or an applied-job list,
 * with the overload picked by argument type. It also reflects apply, feedback-request and
 * watch-list outcomes.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;
using System.Collections.Generic;

namespace CyreNia.Views.JobDetails
{
    public interface JobDetailsView : BaseMvpView, IDisposable
    {
        void ShowInformation(JobDetailBatchContainer jobDetailsRoot);

        void ShowInformation(List<AppliedJob> jobDetailsRoot);

        void ApplyJobAction(bool isApplied);

        void FeedbackRequestAction(bool isRequested);

        void AddToWatchAction(AddToWatchListRoot AddToWatchListRoot);
    }
}
