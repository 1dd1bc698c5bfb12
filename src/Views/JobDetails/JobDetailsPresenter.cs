/*
 * Drives the job details view. It loads one job's details through a batch request, and it builds
 * the applied-jobs list by enriching each entry with company and job-detail records fetched in
 * further batches. It also applies to a job in two submissions and adds a job to the watch list.
 * Once past any early return, each method turns on the view's loading indicator, calls the web
 * client singleton and passes the results to the view. Failures are caught here and not rethrown.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Models;
using CyreNia.Web;
using System.Linq;

namespace CyreNia.Views.JobDetails
{
    public class JobDetailsPresenter : BasePresenter<JobDetailsView>
    {
        public async Task GetJobDetails(string jobPostId, string applicationId, EnumGlobal.JobDetailsType jobDetailsType)
        {
            // Without BasicAuth, or without the singleton itself, the method returns before
            // touching the view, so no indicator is shown.
            if (string.IsNullOrEmpty(DebugDataSingleton.Instance?.BasicAuth))
            {
                return;
            }

            View.ShowLoading(true);
            try
            {
               
                // The names of the enum members become the list passed to the batch header
                // builder. Applied jobs use EnumAppliedJob names, watched and matched jobs use
                // EnumMatchedWatchedJob names, and any other type leaves the list empty.
                var enumData = new List<string>();

                if (jobDetailsType == EnumGlobal.JobDetailsType.AppliedJob)
                {
                    foreach (var item in Enum.GetValues(typeof(EnumGlobal.EnumAppliedJob)))
                    {
                        enumData.Add(Convert.ToString(item));
                    }
                }
                else if (jobDetailsType == EnumGlobal.JobDetailsType.Watched || jobDetailsType == EnumGlobal.JobDetailsType.Matched)
                {
                    foreach (var item in Enum.GetValues(typeof(EnumGlobal.EnumMatchedWatchedJob)))
                    {
                        enumData.Add(Convert.ToString(item));
                    }
                    // Watched and matched jobs have no application, so the id is forced to "0"
                    // before Convert.ToInt64 parses it; for applied jobs a non-numeric id throws
                    // and lands in the catch.
                    applicationId = "0";
                }
                
                var GenerateAppliedJobDetailHeader = BatchRequest.GenerateAppliedJobDetailHeader(enumData,jobPostId, Convert.ToInt64(applicationId), 0);
                var result = await AWWebClient.Instance.ExecuteBatchAsync(GenerateAppliedJobDetailHeader);


                View.ShowInformation(result.Result);
                View.ShowLoading(false);

            }
            catch (Exception ex)
            {
                // The exception is swallowed, so the caller gets a completed task and the view
                // gets no data.
                View.ShowLoading(false);
            }

        }
		public async Task GetJobList()
		{

			try
			{
				View.ShowLoading(true);
				var resultees = await AWWebClient.Instance.GetAppliedJobsListService();
				// The status code is compared as the text "200"; any other code only hides the
				// indicator.
				if (resultees.StatusCode == "200")
				{
					// Runs before the null and empty check below, so a missing
					// AppliedJobListRootItem is taken here as no jobs and reaches the else branch.
					var queryString1 = BatchRequest.GenerateCompanyHeaderStringForBatch("CompanyInfoSet", resultees.Result.AppliedJobListRootItem?.Results ?? new List<AppliedJob>());
					// Company records are fetched for all jobs in one batch, then matched to jobs
					// below.
					var companyDetails = await AWWebClient.Instance.ExecuteCompanyBatchAsync(queryString1, "COMPANY");
					if (companyDetails != null && companyDetails.Count > 0)
					{


						// Flattens the company lists from every batch reply. A job gets the first
						// company whose EmployerId, as a string, equals its employerId; a job with
						// no match keeps its CompanyDetails unchanged.
						var combinedComapnyDetails = companyDetails.SelectMany(b => b.companyObjectList.companyList).Distinct();


						if (companyDetails != null)
						{
							foreach (var item in resultees.Result.AppliedJobListRootItem.Results)
							{

								var filterDetails = combinedComapnyDetails.Where(s => Convert.ToString(s.EmployerId) == item.employerId);
								if (filterDetails != null && filterDetails.Count() > 0)
								{
									item.CompanyDetails = filterDetails.FirstOrDefault();
								}
							}
						}
					}

					// Job details are requested only when there is at least one applied job;
					// otherwise the view is told there are none.
					if (resultees.Result.AppliedJobListRootItem != null && resultees.Result.AppliedJobListRootItem.Results.Count > 0)
					{
						var queryString = BatchRequest.GenerateAppliedJobListBatchHeader(resultees.Result.AppliedJobListRootItem.Results.Select(p => p.jobPostId).ToList());

						var result = await AWWebClient.Instance.ExecuteJobListBatchAsync(queryString);


						// Each job is matched to the first detail record whose JobPostId, as a
						// string, equals its jobPostId, in the same way as the company records.
						var combinedDetails = result.Result.SelectMany(b => b.jobDetailSet.JobDetailList).Distinct();

						if (result.Result != null)
						{
							foreach (var item in resultees.Result.AppliedJobListRootItem.Results)
							{
								var filterDetails = combinedDetails.Where(s => Convert.ToString(s.JobPostId) == item.jobPostId);
								if (filterDetails != null && filterDetails.Count() > 0)
								{
									item.JobDetails = filterDetails.FirstOrDefault();
								}
							}
						}

						var results = resultees?.Result?.AppliedJobListRootItem?.Results ?? new List<AppliedJob>();
						View.ShowInformation(results);

					}
					else
					{
						View.ShowLoading(false);
						// The cast selects the ShowInformation overload that takes a
						// List<AppliedJob>, so the view receives null for an empty result.
						View.ShowInformation((List<AppliedJob>)null);
					}
				}
				else
                {
					View.ShowLoading(false);
				}
			}
			catch (Exception ex)
			{
				View.ShowLoading(false);
			}
		}

		/// <summary>
		/// Submits the application twice. The first reply's IndividualApplicationId is written into
		/// the same ApplyJob object before it is resubmitted, and status becomes true only when the
		/// first entry of both replies has Code 0.
		/// </summary>
		public async Task ApplyToJob(ApplyJob applyJob)
        {
            View.ShowLoading(true);
            bool status = false;
            try
            {
                var applyJobResult = await AWWebClient.Instance.ApplyForJob(applyJob);
                // Only the first entry of the reply is checked; an empty list throws and the catch
                // gives the view the status, still false.
                if (applyJobResult.Result.ApplyJobList.ApplyJob[0].Code == 0)
                {
                    applyJob.IndividualApplicationDetails.ApplicationID = applyJobResult.Result.ApplyJobList.ApplyJob[0].IndividualApplicationId;
                    var applyJobResult2 = await AWWebClient.Instance.ApplyForJob(applyJob);
                    if (applyJobResult2.Result.ApplyJobList.ApplyJob[0].Code == 0)
                    {
                        status = true;
                    }
                }
                View.ShowLoading(false);
                View.ApplyJobAction(status);
            }
			catch (Exception ex)
			{
				View.ShowLoading(false);
				View.ApplyJobAction(status);
			}
		}

        /// <summary>
        /// On failure only the indicator is hidden; AddToWatchAction is called only after a
        /// successful reply.
        /// </summary>
        public async Task AddJobToWatchList(AddToWatchList addToWatchList)
        {
            View.ShowLoading(true);
            try
            {
                var addToWatchListResult = await AWWebClient.Instance.AddJobToWatchList(addToWatchList);
                View.ShowLoading(false);

                View.AddToWatchAction(addToWatchListResult.Result);
            }
            catch (Exception ex)
            {
				View.ShowLoading(false);
            }
        }
    }
}
