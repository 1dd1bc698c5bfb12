/*
 * Fetches the member's matched jobs through the shared web client, joins company records onto them
 * by employer id, and hands the list to the view, rethrowing any failure to the caller.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Web;

namespace CyreNia
{
    public class MatchedJobsPresenter : BasePresenter<MatchedJobsView>
    {
        /// <summary>
        /// Loads the jobs matched to the member, then fills each job's company details from one
        /// company batch, as the search does. The view hides the loading indicator.
        /// </summary>
        public async Task GetMatchedJobDetails()
        {
            View.ShowLoading(true);
            try
            {
                var result = await AWWebClient.Instance.GetMatchedJobs();
                // A reply missing either level gives null jobs, which skips the company lookup but
                // still goes to ShowInformation.
                var jobs = result.Result?.AppliedJobListRootItem?.Results;
                if (jobs != null && jobs.Count > 0)
                {
                    var query = BatchRequest.GenerateCompanyHeaderStringForBatch("CompanyInfoSet", jobs);
                    var companyDetails = await AWWebClient.Instance.ExecuteCompanyBatchAsync(query, "COMPANY");
                    if (companyDetails != null)
                    {
                        var companies = companyDetails.SelectMany(b => b.companyObjectList.companyList).ToList();
                        foreach (var job in jobs)
                        {
                            // A job whose employer is absent from the batch gets null
                            // CompanyDetails; if an employer appears twice, the first record wins.
                            job.CompanyDetails = companies.FirstOrDefault(c => c.EmployerId == job.employerId);
                        }
                    }
                }
                View.ShowInformation(jobs);
            }
            catch (Exception)
            {
                View.ShowLoading(false);
                // The indicator is turned off here only because the view does not get to hide it
                // on failure.
                throw;
            }
        }
    }
}
