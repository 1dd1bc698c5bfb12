/*
 * MVP view contract for the OTP screen: sets a phone message, shows a mobile-number or PSORoot
 * result through overloads picked by argument type, and navigates from a mobile-number result.
 */
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System;

namespace CyreNia
{
    public interface OTPView : BaseMvpView, IDisposable
    {
        void SetPhoneMessage(string message);

        void ShowInformation(ServiceResult<IndividualMobileRoot> individualMobileRoot);

        void ShowInformation(ServiceResult<PSORoot> psoRoot);

        void Navigation(ServiceResult<IndividualMobileRoot> individualMobileRoot);

        void NavigationOTP(ServiceResult<IndividualMobileRoot> psoRoot);
    }
}
