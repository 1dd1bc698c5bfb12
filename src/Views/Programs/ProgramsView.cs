/*
 * MVP view contract that displays a ProgramsRoot with a loading indicator.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Views.Programs
{
    public interface ProgramsView : BaseMvpView, IDisposable
    {
        void ShowInformation(ProgramsRoot ProgramsRoot);
    }
}
