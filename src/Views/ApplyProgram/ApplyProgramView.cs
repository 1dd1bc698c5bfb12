/*
 * MVP view contract that shows the boolean outcome of a program application.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.Views.ApplyProgram
{
    public interface ApplyProgramView : BaseMvpView, IDisposable
    {
        void ShowResult(bool status);
    }
}
