/*
 * Answers an OData $batch request. It reads the boundary from the Content-Type header, splits the
 * body on it, and takes the path from each part's "GET ... HTTP/1.1" line until the closing "--"
 * delimiter. While holding a lock on the store, Answer splits each path into an entity-set name
 * and its key=value pairs, quoted or bare. It then looks up the job, application, company, survey
 * or the caller's profile and nests the data under that set's container names. Each result becomes
 * an application/http part in request order: status 200 with the data, or 404 with a body naming
 * the request when nothing matched or the set is unknown. The profile sets always answer 200, and
 * a missing section comes back as an empty array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.WebUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyreNia.Server
{
    /// <summary>
    /// The OData $batch endpoint: a multipart/mixed request with one "GET EntitySet(keys)
    /// HTTP/1.1" a part, answered by a multipart/mixed reply whose parts are application/http
    /// responses (status line, headers, blank line, JSON), in the order of the requests.
    /// </summary>
    public static class Batch
    {
        public static async Task<IResult> Handle(HttpContext context, Store store)
        {
            var boundary = MediaTypeHeaderValue.Parse(context.Request.ContentType).Parameters.First(p => p.Name.Equals("boundary", StringComparison.OrdinalIgnoreCase)).Value.Trim('"');
            var body = await Routes.Text(context);
            var requests = new List<string>();
            foreach (var section in body.Replace("\r\n", "\n").Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                if (section.StartsWith("--"))
                {
                    break;
                }
                requests.Add(Regex.Match(section, @"^GET (\S+) HTTP/1\.1\s*$", RegexOptions.Multiline).Groups[1].Value);
            }
            var account = Routes.User(context);
            var replyBoundary = "batchresponse_" + Guid.NewGuid().ToString("N");
            var reply = new StringBuilder();
            lock (store)
            {
                foreach (var request in requests)
                {
                    object part;
                    var status = Answer(store, account, request, out part);
                    reply.Append("--").Append(replyBoundary).Append("\r\n");
                    reply.Append("Content-Type: application/http\r\nContent-Transfer-Encoding: binary\r\n\r\n");
                    reply.Append("HTTP/1.1 ").Append(status).Append(' ').Append(ReasonPhrases.GetReasonPhrase(status)).Append("\r\n");
                    reply.Append("Content-Type: application/json\r\n\r\n");
                    reply.Append(JsonConvert.SerializeObject(part ?? new { error = request })).Append("\r\n");
                }
            }
            reply.Append("--").Append(replyBoundary).Append("--\r\n");
            return Results.Text(reply.ToString(), "multipart/mixed; boundary=" + replyBoundary, Encoding.UTF8);
        }

        /// <summary>
        /// The status and JSON of one part: the entity set's data in the shape the client's
        /// container property of that name has.
        /// </summary>
        static int Answer(Store store, Account account, string request, out object part)
        {
            part = null;
            var match = Regex.Match(request, @"^(\w+)(?:\((.*)\))?$");
            var keys = Regex.Matches(match.Groups[2].Value, @"(\w+)=(?:'([^']*)'|([^,]*))").Cast<Match>()
                .ToDictionary(k => k.Groups[1].Value, k => k.Groups[2].Success ? k.Groups[2].Value : k.Groups[3].Value.Trim());
            string value;
            var job = keys.TryGetValue("JobPostId", out value) ? store.FindJob(value) : null;
            var set = match.Groups[1].Value;
            switch (set)
            {
                case "JobDetailSet":
                    part = job == null ? null : new { jobDetailSet = new { JobDetailList = new[] { Routes.Detail(store, job) } } };
                    break;
                case "JobDetailAttachments":
                    part = job == null ? null : new { jobDetailAttachmentsSet = new { jobDetailAttachments = job.Attachments } };
                    break;
                case "JobDetailSkillsSet":
                    part = job == null ? null : new { jobDetailSkillsSet = new { jobDetailSkills = job.Skills } };
                    break;
                case "JobDetailLanguages":
                    part = job == null ? null : new { jobDetailLanguageSet = new { results = job.Languages } };
                    break;
                case "JobDetailLicenses":
                    part = job == null ? null : new { jobDetailLicensesSet = new { jobDetailLicenses = job.Licences } };
                    break;
                case "JobDetailTraining":
                    part = job == null ? null : new { jobDetailTrainingSet = new { jobDetailTraining = job.Training } };
                    break;
                case "IndividualApplicationDetail":
                case "CoverLetters":
                case "AppliedJobNotes":
                    var application = job == null ? null : Routes.FindApplication(account, job.Id, keys.TryGetValue("ApplicationId", out value) ? value : null);
                    part = application == null ? null : ApplicationPart(store, set, application);
                    break;
                case "CompanyInfoSet":
                    var company = keys.TryGetValue("EmployerId", out value) ? store.FindCompany(value) : null;
                    part = company == null ? null : new { companyObjectList = new { companyList = new[] { Routes.CompanyInfo(company) } } };
                    break;
                case "SurveyQuestionResultListRoot":
                case "SurveyAnswerResultRoot":
                    var survey = keys.TryGetValue("SurveyId", out value) ? store.Surveys.FirstOrDefault(s => s.Id == value) : null;
                    part = survey == null ? null : SurveyPart(set, survey);
                    break;
                case "ProfileBatchDetailList":
                    part = new { ProfileBatchDetailSet = new[] { new { GetIndividualProfileDetailsResponse = Profile(account) } } };
                    break;
                default:
                    var section = Regex.Match(set, @"^ProfileBatchDetail_([2-7])$");
                    if (section.Success)
                    {
                        var rows = account.Profile == null ? null : account.Profile["Sections"]?[section.Groups[1].Value];
                        part = new { ProfileBatchDetailResultSet = new { results = rows ?? new JArray() } };
                    }
                    break;
            }
            return part == null ? 404 : 200;
        }

        static object ApplicationPart(Store store, string set, Application application)
        {
            if (set == "IndividualApplicationDetail")
            {
                var detail = new { ApplicationID = application.Id, ApplicationStatus = store.Label(application.Status), ApplicationStatusCode = application.Status };
                return new { IndividualApplicationDetailList = new { IndividualApplicationDetail = new[] { detail } } };
            }
            if (set == "CoverLetters")
            {
                var letters = application.CoverLetter == null ? new object[0] : new object[] { new { CoverLetterTitle = application.CoverLetter.Title, CoverLetterField = application.CoverLetter.File } };
                return new { coverLettersList = new { coverLetter = letters } };
            }
            return new { appliedJobNotesList = new { appliedJobNotes = application.Notes.Select(n => new { Message = n }) } };
        }

        static object SurveyPart(string set, SurveyInfo survey)
        {
            if (set == "SurveyQuestionResultListRoot")
            {
                var questions = survey.Questions.Select(q => new
                {
                    questionId = q.Id,
                    surveyId = survey.Id,
                    answerType = q.Type.ToString(),
                    groupId = q.Group,
                    order = q.Order,
                    isMandatory = q.Mandatory,
                    questionDesription = q.Text
                });
                return new { SurveyQuestionResultList = new { SurveyQuestionResult = questions } };
            }
            var options = survey.Questions.SelectMany(q => q.Options.Select(o => new
            {
                surveyAnswerId = o[0],
                questionId = q.Id,
                answerOption = o[1],
                conditionText = o.Count > 2 ? o[2] : null
            }));
            return new { SurveyAnswerResultList = new { SurveyAnswerResult = options } };
        }

        /// <summary>
        /// The member's personal details (from his account and the seed's profile), preferences
        /// and employment preference.
        /// </summary>
        static object Profile(Account account)
        {
            var profile = account.Profile ?? new JObject();
            var personal = (JObject)(profile["Personal"] ?? new JObject()).DeepClone();
            personal["NesIndividualId"] = account.Id;
            personal["Gender"] = account.Gender == "F" ? "1" : "2";
            personal["MobileNumber"] = account.MobileNumber;
            personal["EmailId"] = account.Email;
            return new
            {
                IndividualPersonalDetails = personal,
                IndividualGeneralPreferences = profile["Preferences"] ?? new JObject(),
                ListOfEmploymentPreferences = new { EmploymentPreference = new { TeleworkingId = (string)profile["Teleworking"] } }
            };
        }
    }
}
