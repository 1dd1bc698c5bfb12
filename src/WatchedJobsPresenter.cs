using System;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia
{
    public class WatchedJobsPresenter : BasePresenter<WatchedJobsView>
    {
        /// <summary>
        /// Loads the member's watch list. The view hides the loading indicator.
        /// </summary>
        public async Task GetWatchedJobDetails()
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.GetWatchList();
                View.ShowInformation(result.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        /// <summary>
        /// Removes a job from the watch list and tells the view the server's answer ("OK" when
        /// removed); a screen that shows the list asks for it to be loaded again.
        /// </summary>
        public async Task DeleteWatchedList(string watchListId, bool reloadList)
        {
            View.ShowLoading(true);
            try
            {
                var message = await AWWebClient.Instance.DeleteWatchList(watchListId);
                View.ShowLoading(false);
                View.RefreshWatchedList(message);
                if (reloadList)
                {
                    await GetWatchedJobDetails();
                }
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
