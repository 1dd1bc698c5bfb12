using System;
using System.Linq;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia.MobileNumber
{
    public class MobileNumberPresenter : BasePresenter<MobileNumberView>
    {
        /// <summary>
        /// Sends the new number to the server, which checks it and sends it a code. The number
        /// counts as verified when the server answers Code "0" for it.
        /// </summary>
        public async Task ValidateMobilenumber(string mobileNumber)
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.ValidateMobileNumber(mobileNumber);
                View.ShowLoading(false);
                var answer = result.Result?.IndividualMobileList?.results?.FirstOrDefault();
                View.ShowInformation(result, answer != null && answer.Code == "0");
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                throw;
            }
        }
    }
}
