/*
 * MVP view contract that displays an AnnouncementsRoot with a loading indicator.
 */
using CyreNia.Common;
using CyreNia.Models;
using System;

namespace CyreNia.Views.Announcements
{
    public interface AnnouncementsView : BaseMvpView, IDisposable
    {
        void ShowInformation(AnnouncementsRoot announcementsRoot);
    }
}
