/*
 * MVP view contract that shows watched job items and refreshes the list with a message.
 */
using CyreNia.Common;
using CyreNia.Web;
using System;
using System.Collections.Generic;

namespace CyreNia
{
    public interface WatchedJobsView : BaseMvpView, IDisposable
    {
        void ShowInformation(IList<JobDetailsDtoItem> watchedList);
        void RefreshWatchedList(string Message);

    }
}
