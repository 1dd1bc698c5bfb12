/*
 * MVP view contract that displays an ObligationContainer with a loading indicator.
 */
using CyreNia.Common;
using CyreNia.Models;
using System;

namespace CyreNia.Views.Terms
{
    public interface TermsView : BaseMvpView, IDisposable
    {
        void ShowInformation(ObligationContainer obligationContainer);
    }
}
