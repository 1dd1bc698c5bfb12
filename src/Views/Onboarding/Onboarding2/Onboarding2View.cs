/*
 * MVP view contract that displays a list of Obligation items, with the same shape as
 * Onboarding1View.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;
using System.Collections.Generic;

namespace CyreNia.Views.Onboarding.Onboarding2
{
    public interface Onboarding2View : BaseMvpView, IDisposable
    {
        void ShowInformation(List<Obligation> listOfObligations);
    }
}
