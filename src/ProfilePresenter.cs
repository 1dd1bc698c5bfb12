using System;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;

namespace CyreNia
{
    public class ProfilePresenter : BasePresenter<ProfileView>
    {
        /// <summary>
        /// Loads the member's personal details, and with them the other sections of the profile
        /// into TmpObject.ProfileBatchDetailContainer, then shows the profile.
        /// </summary>
        public async Task GetIndividualProfileBatch()
        {
            View.ShowLoading(true);
            try
            {
                var sections = LoadProfileInTheBackground();
                var result = await AWWebClient.Instance.GetProfileBatch();
                await sections;
                View.ShowInformation(result.Result);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }

        /// <summary>
        /// Loads the profile's sections (education, licences, work experience, references, skills,
        /// training) into TmpObject.ProfileBatchDetailContainer, without showing anything.
        /// </summary>
        public async Task LoadProfileInTheBackground()
        {
            var result = await AWWebClient.Instance.GetProfileDetailsBatch();
            TmpObject.ProfileBatchDetailContainer = result.Result;
        }
    }
}
