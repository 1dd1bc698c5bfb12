/*
 * MVP view contract that displays a ComplaintsListRoot with a loading indicator.
 */
using CyreNia.Common;
using CyreNia.Models;
using System;

namespace CyreNia.Views.Complaints
{
    public interface ComplaintsView : BaseMvpView, IDisposable
    {
        void ShowInformation(ComplaintsListRoot complaintsListRoot);
    }
}
