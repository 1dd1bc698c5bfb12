/*
 * MVP view contract told whether applying to the program may be enabled.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Views.Program
{
    public interface ProgramView : BaseMvpView, IDisposable
    {
        void ShowInformation(bool canEnableApplyProgram);
    }
}
