/*
 * MVP view contract that displays a list of Obligation items while loading is shown.
 */
using CyreNia.Common;
using CyreNia.Models;
using System;
using System.Collections.Generic;

namespace CyreNia.Views.Onboarding.Onboarding1
{
    public interface Onboarding1View : BaseMvpView, IDisposable
    {
        void ShowInformation(List<Obligation> listOfObligations);
    }
}
