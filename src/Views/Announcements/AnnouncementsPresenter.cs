/*
 * Fetches announcements through the shared web client singleton and hands their Data to the view,
 * turning the loading indicator on first; if the request fails, the indicator is turned off and
 * the exception rethrown.
 */
using System;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.Views.Announcements
{
    public class AnnouncementsPresenter : BasePresenter<AnnouncementsView>
    {
        public async System.Threading.Tasks.Task GetAnnouncements()
        {
            View.ShowLoading(true);
            try
            {
               
                var announcements = await AWWebClient.Instance.GetAnnouncements();
                View.ShowInformation(announcements.Data);
            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }
    }
}
