using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using CyreNia.Models;

namespace CyreNia.Web
{
    /// <summary>
    /// Builds OData $batch bodies (multipart/mixed): one "GET EntitySet(keys)" part a request.
    /// The body starts with its boundary line, which the client reads back for the Content-Type.
    /// </summary>
    public static class BatchRequest
    {
        /// <summary>
        /// One part a field of the job detail batch, each keyed by the job post, the application
        /// ("0" for none) and the employer.
        /// </summary>
        public static string GenerateAppliedJobDetailHeader(List<string> fields, string jobPostId, long applicationId, int employerId)
        {
            return Generate(fields.Select(field => string.Format("{0}(JobPostId='{1}',ApplicationId={2},EmployerId={3})", field, jobPostId, applicationId, employerId)));
        }

        /// <summary>
        /// One part a distinct employer of the jobs.
        /// </summary>
        public static string GenerateCompanyHeaderStringForBatch(string entitySet, List<AppliedJob> jobs)
        {
            return Generate(jobs.Select(job => job.employerId).Distinct().Select(employerId => string.Format("{0}(EmployerId='{1}')", entitySet, employerId)));
        }

        /// <summary>
        /// One JobDetailSet part a job post.
        /// </summary>
        public static string GenerateAppliedJobListBatchHeader(List<string> jobPostIds)
        {
            return Generate(jobPostIds.Select(jobPostId => string.Format("JobDetailSet(JobPostId='{0}')", jobPostId)));
        }

        /// <summary>
        /// The questions and the answer options of one survey.
        /// </summary>
        public static string GenerateSurveyBatchHeader(int surveyId)
        {
            return Generate(new[] { "SurveyQuestionResultListRoot", "SurveyAnswerResultRoot" }.Select(set => string.Format("{0}(SurveyId={1})", set, surveyId)));
        }

        /// <summary>
        /// A batch of the requests, one "EntitySet(keys)" each; for the member's profile the parts
        /// are ProfileBatchDetailList (the personal details) or ProfileBatchDetail_2 to _7.
        /// </summary>
        internal static string Generate(IEnumerable<string> requests)
        {
            var boundary = "batch_" + Guid.NewGuid().ToString("N");
            var body = new StringBuilder();
            foreach (var request in requests)
            {
                body.Append("--").Append(boundary).Append("\r\n");
                body.Append("Content-Type: application/http\r\n");
                body.Append("Content-Transfer-Encoding: binary\r\n\r\n");
                body.Append("GET ").Append(request).Append(" HTTP/1.1\r\n");
                body.Append("Accept: application/json\r\n\r\n");
            }
            body.Append("--").Append(boundary).Append("--\r\n");
            return body.ToString();
        }
    }
}
