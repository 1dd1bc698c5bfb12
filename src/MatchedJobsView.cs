/*
 * MVP view contract that displays a list of AppliedJob items.
 */
using System;
using System.Collections.Generic;
using CyreNia.Common;
using CyreNia.Models;

namespace CyreNia
{
    public interface MatchedJobsView:BaseMvpView, IDisposable
    {
        void ShowInformation(List<AppliedJob> jobDetailsRoot);
    }
}
