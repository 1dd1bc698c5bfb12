/*
 * Runs job searches for the search view in two ways. A filter search passes its parameters
 * straight to the web client. A query-string search has its results enriched with company records,
 * which are fetched in a batch request and matched by employer id. Both turn on the loading
 * indicator first and, on failure, hide it and rethrow.
 */
using CyreNia.Common;
using CyreNia.Web;
using System;
using System.Linq;
using System.Threading.Tasks;
using CyreNia.Models;
using CyreNia.Models.Search;

using CyreNia.Enums;
namespace CyreNia.Views.Search
{
    public class SearchPresenter : BasePresenter<SearchView>
    {
        /// <summary>
        /// Every filter defaults to a NULL or Null member, default(TravellingRequiredEnum), 0 or
        /// null. All of them are forwarded unchanged, so any interpretation of these defaults
        /// happens in the web client.
        /// </summary>
        public async Task GetSearchResults(string keyword = null, JobTypeEnum jobtype = JobTypeEnum.NULL, 
            WorkTimeEnum workTime = WorkTimeEnum.NULL, ShiftTypeEnum shiftType = ShiftTypeEnum.Null,
            TravellingRequiredEnum travellingRequired = default(TravellingRequiredEnum), TeleWorkingEnum teleWorking = TeleWorkingEnum.Null, int salaryTo = 0,
            int salaryFrom = 0, RequiredEducationEnum requiredEducation = RequiredEducationEnum.NULL, GenderEnum gender = GenderEnum.NULL, string location = null)
        {

            View.ShowLoading(true);
            try
            {


                
                var searchResults = await AWWebClient.Instance.GetSearchdJobsList(keyword, jobtype, workTime, shiftType, travellingRequired, teleWorking, salaryTo, salaryFrom, requiredEducation, gender, location);
                View.ShowLoading(false);
				View.ShowInformation(searchResults.Data);
				
			

            }
            catch (Exception ex)
            {
                View.ShowLoading(false);
                throw ex;
            }
        }
        /// <summary>
        /// Company enrichment runs only when the reply, its Result, the root item and its Results
        /// list are all non-null and the list has at least one job. Otherwise Result is shown as
        /// returned.
        /// </summary>
        public async Task GetSearchResultsWithQuery(string queryString)
        {

            View.ShowLoading(true);
            try
            {
				
                var searchResults = await AWWebClient.Instance.GetJobMatchingSearch(queryString);
				var searchResult = searchResults;
                if (searchResult != null)
                {
                    if (searchResult.Result != null)
                    {
                        if(searchResult.Result.AppliedJobListRootItem != null)
                        {
                            if(searchResult.Result.AppliedJobListRootItem.Results != null)
                            {
                                if(searchResult.Result.AppliedJobListRootItem.Results.Count > 0)
                                {
                                    // All jobs in the result are sent in one company batch request
                                    // under "CompanyInfoSet".
                                    var queryString1 = BatchRequest.GenerateCompanyHeaderStringForBatch("CompanyInfoSet", searchResult.Result.AppliedJobListRootItem.Results);
									var companyDetails = await AWWebClient.Instance.ExecuteCompanyBatchAsync(queryString1, "COMPANY");
                                    
                             
                                    if (companyDetails != null)
                                    {
                                        if (companyDetails != null && companyDetails.Count > 0)
                                        {


                                            // Flattens the company lists from every batch reply.
                                            // Each job gets the first company whose EmployerId, as
                                            // a string, equals its employerId; jobs with no match
                                            // keep their CompanyDetails unchanged.
                                            var combinedComapnyDetails = companyDetails.SelectMany(b => b.companyObjectList.companyList).Distinct();

                                        
                                            if (companyDetails != null)
                                            {
                                                foreach (var item in searchResult.Result.AppliedJobListRootItem.Results)
                                                {
                                              
                                                   var filterDetails = combinedComapnyDetails.Where(s => Convert.ToString(s.EmployerId) == item.employerId);
                                                    if (filterDetails != null && filterDetails.Count() > 0)
                                                    {
                                                        item.CompanyDetails = filterDetails.FirstOrDefault();
                                                    }
                                                }
                                            }
                                        }


                                    }
                                }
                            }
                        }
                    }
                 
                }
                // Result is shown whether or not enrichment ran. A null reply throws here, and the
                // catch hides the indicator and rethrows.
                View.ShowInformation(searchResult.Result);
            }
            catch (Exception ex)
            {
				View.ShowLoading(false);
                throw ex;
            }
        }
    }
}
