/*
 * MVP view contract that displays a ProfileBatchDetail.
 */
using CyreNia.Common;
using CyreNia.Models;
using System;

namespace CyreNia
{
    public interface ProfileView : BaseMvpView, IDisposable
    {
        void ShowInformation(ProfileBatchDetail ProfileBatchDetail);
    }
}
