/*
 * MVP view contract that shows a mobile-number service result with its verification flag and
 * navigates when told to.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia.MobileNumber
{
    public interface MobileNumberView : BaseMvpView, IDisposable
    {
        void ShowInformation(ServiceResult<IndividualMobileRoot> individualRoot, bool isMobileVerified);

        void Navigation(bool move);
    }
}
