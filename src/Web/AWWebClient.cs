// The backend's routes, relative to Constants.ServiceUrl. Bodies are JSON in the shapes of the
// CyreNia.Models classes named here. Every request but the sign-in carries HTTP Basic from
// DebugDataSingleton.Instance.BasicAuth; the sign-in carries the credentials it checks. A reply's
// status reaches the caller as the name of its HttpStatusCode.
//
//   POST   api/login                      (Basic user:password, no body)  -> LoginRoot;
//                                          401 wrong credentials, 423 locked account
//   POST   api/logout                     -> no body; ends the session
//   POST   api/mobile                     {MobileNumber} -> IndividualMobileRoot, Code "0" once a
//                                          code is sent to the number; 400 with Code other than
//                                          "0" and a Message when the number is refused
//   POST   api/mobile/verify              {MobileNumber, Otp} -> IndividualMobileRoot, Code "0"
//                                          when the code is right, else Code and Message
//   POST   api/otp                        {StepNumber, RequestType: "OTPRequest", Otp: ""}
//                                          -> PSORoot; 500 once the obligations code is sent,
//                                          200 when the member needs none
//   POST   api/otp/verify                 {Otp} -> IndividualMobileRoot, as api/mobile/verify
//   POST   api/password/reset             {UserName} -> ForgetPassword, code "0" when sent
//   POST   api/password/otp               {UserName} -> no body; sends a reset code
//   POST   api/password/otp/verify        {Otp} -> no body; 200 when right, 400 when wrong
//   GET    api/announcements              -> AnnouncementsRoot
//   GET    api/obligations                -> ObligationsListRoot
//   GET    api/obligations/container      -> ObligationContainer; 204 with no body when
//                                          nothing is pending
//   POST   api/surveys/responses          SurveyResponse -> no body; stores the answers, if any,
//                                          and the acceptance of the terms
//   GET    api/programs                   -> ProgramsRoot
//   GET    api/programs/status            -> ProgramStatusRoot (the member's statuses)
//   GET    api/programs/{id}/canapply?code=... -> true or false
//   POST   api/programs/applications      ApplyProgram -> true (accepted) or false
//   GET    api/jobs?$filter=...           -> AppliedJobListRoot; the clauses of the search
//                                          screens ("Keyword eq '...' and JobType eq '*' and
//                                          maxResultCount eq '10' and resultOffset eq '0'")
//   GET    api/jobs/search?keyword=&jobType=&workTime=&shiftType=&travellingRequired=
//          &teleWorking=&salaryTo=&salaryFrom=&requiredEducation=&gender=&location=
//                                          -> AppliedJobListRoot (enum values by name)
//   GET    api/jobs/matched               -> AppliedJobListRoot with match scores
//   GET    api/applications               -> AppliedJobListRoot (the member's applications)
//   POST   api/applications               ApplyJob -> ApplyJobRoot; ApplicationID "0" creates the
//                                          application and answers its id, the id submits it;
//                                          Code 0 when done
//   GET    api/applications/{id}/interview -> InterviewRoot; 404 when none
//   POST   api/applications/{id}/feedback -> no body; a feedback request
//   GET    api/watchlist                  -> [JobDetailsDtoItem] with CompanyDetails
//   POST   api/watchlist                  AddToWatchList -> AddToWatchListRoot
//   DELETE api/watchlist/{watchListId}    -> no body
//   GET    api/complaints                 -> ComplaintsListRoot
//   POST   $batch                         OData batch (BatchRequest): multipart/mixed, each part
//          "GET EntitySet(keys) HTTP/1.1"; the reply is multipart/mixed, each part an
//          application/http response ("HTTP/1.1 200 OK", headers, blank line, JSON body), in the
//          order of the requests. Entity sets and the JSON of their parts:
//            JobDetailSet(JobPostId='7'[,ApplicationId=12,EmployerId=0])   JobDetailSetRoot
//            JobDetailAttachments, JobDetailSkillsSet, JobDetailLanguages, JobDetailLicenses,
//            JobDetailTraining, IndividualApplicationDetail, CoverLetters, AppliedJobNotes
//              (JobPostId='7',ApplicationId=12,EmployerId=0)   the JobDetailBatchContainer
//              property of that name
//            CompanyInfoSet(EmployerId='5')                     CompanyInfoRoot
//            SurveyQuestionResultListRoot(SurveyId=3), SurveyAnswerResultRoot(SurveyId=3)
//                                                               the SurveyContainer property
//            ProfileBatchDetailList                             ProfileBatchDetail's property
//            ProfileBatchDetail_2 ... ProfileBatchDetail_7      ProfileBatchDetailResult
//                                                               (2 education, 3 licences,
//                                                               4 work experience, 5 references,
//                                                               6 skills, 7 training)
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Authentication;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using CyreNia.Common;
using CyreNia.Enums;
using CyreNia.Models;
using CyreNia.Signin.ForgotPassword;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyreNia.Web
{
    /// <summary>
    /// The app's one client of its backend (routes at the top of this file).
    /// </summary>
    public class AWWebClient
    {
        static readonly AWWebClient instance = new AWWebClient();

        readonly HttpClient http = new HttpClient();

        public static AWWebClient Instance
        {
            get { return instance; }
        }

        public Task<ServiceResult<LoginRoot>> Login(string userName, string password)
        {
            var credentials = Convert.ToBase64String(Encoding.UTF8.GetBytes(userName + ":" + password));
            return ResultAsync<LoginRoot>(HttpMethod.Post, "api/login", null, credentials);
        }

        /// <summary>
        /// Signs out on the server and forgets the credentials; answers the reply's status.
        /// </summary>
        public async Task<string> UnRegisterUser()
        {
            var reply = await SendAsync(HttpMethod.Post, "api/logout", null);
            DebugDataSingleton.Instance.BasicAuth = null;
            return reply.Status.ToString();
        }

        public Task<ServiceResult<IndividualMobileRoot>> ValidateMobileNumber(string mobileNumber)
        {
            return ResultAsync<IndividualMobileRoot>(HttpMethod.Post, "api/mobile", new { MobileNumber = mobileNumber });
        }

        public Task<ServiceResult<IndividualMobileRoot>> VerifyMobileNumber(string mobileNumber, string otp)
        {
            return ResultAsync<IndividualMobileRoot>(HttpMethod.Post, "api/mobile/verify", new { MobileNumber = mobileNumber, Otp = otp });
        }

        /// <summary>
        /// Asks for the code of the obligations check (step of that check, request type, and the
        /// code where the type carries one).
        /// </summary>
        public Task<ServiceResult<PSORoot>> OTPRequest(int stepNumber, EnumGlobal.OTPRequestType requestType, string otp)
        {
            return ResultAsync<PSORoot>(HttpMethod.Post, "api/otp", new { StepNumber = stepNumber, RequestType = requestType.ToString(), Otp = otp });
        }

        public Task<ServiceResult<IndividualMobileRoot>> VerifyOTP(string otp)
        {
            return ResultAsync<IndividualMobileRoot>(HttpMethod.Post, "api/otp/verify", new { Otp = otp });
        }

        public Task<ServiceResult<ForgetPassword>> ResetPassword(string userName)
        {
            return ResultAsync<ForgetPassword>(HttpMethod.Post, "api/password/reset", new { UserName = userName });
        }

        public async Task<string> SendPasswordOtp(string userName)
        {
            return (await SendAsync(HttpMethod.Post, "api/password/otp", Json(new { UserName = userName }))).Status.ToString();
        }

        public async Task<string> ValidatePasswordOtp(string otp)
        {
            return (await SendAsync(HttpMethod.Post, "api/password/otp/verify", Json(new { Otp = otp }))).Status.ToString();
        }

        public Task<ServiceResult<AnnouncementsRoot>> GetAnnouncements()
        {
            return ResultAsync<AnnouncementsRoot>(HttpMethod.Get, "api/announcements");
        }

        public Task<ServiceResult<ObligationsListRoot>> GetObligations()
        {
            return ResultAsync<ObligationsListRoot>(HttpMethod.Get, "api/obligations");
        }

        public Task<ServiceResult<ObligationContainer>> GetObligationContainer()
        {
            return ResultAsync<ObligationContainer>(HttpMethod.Get, "api/obligations/container");
        }

        /// <summary>
        /// True when the server stored the answers.
        /// </summary>
        public async Task<bool> UpdateSurveyResponse(SurveyResponse surveyResponse)
        {
            return (await SendAsync(HttpMethod.Post, "api/surveys/responses", Json(surveyResponse))).Status == HttpStatusCode.OK;
        }

        /// <summary>
        /// The survey's questions and options; null when the batch failed.
        /// </summary>
        public async Task<SurveyContainer> GetSurveyBatch(int surveyID)
        {
            return (await BatchAsync<SurveyContainer>(BatchRequest.GenerateSurveyBatchHeader(surveyID))).Result;
        }

        public Task<ServiceResult<ProgramsRoot>> GetPrograms()
        {
            return ResultAsync<ProgramsRoot>(HttpMethod.Get, "api/programs");
        }

        public Task<ServiceResult<ProgramStatusRoot>> GetAllPrograms()
        {
            return ResultAsync<ProgramStatusRoot>(HttpMethod.Get, "api/programs/status");
        }

        public Task<ServiceResult<bool>> CanApplyForProgram(int programId, string code)
        {
            return ResultAsync<bool>(HttpMethod.Get, "api/programs/" + programId + "/canapply?code=" + Uri.EscapeDataString(code ?? string.Empty));
        }

        public Task<ServiceResult<bool>> ApplyForProgram(ApplyProgram applyProgram)
        {
            return ResultAsync<bool>(HttpMethod.Post, "api/programs/applications", applyProgram);
        }

        public Task<ServiceResult<AppliedJobListRoot>> GetSearchdJobsList(string keyword, JobTypeEnum jobType, WorkTimeEnum workTime, ShiftTypeEnum shiftType,
            TravellingRequiredEnum travellingRequired, TeleWorkingEnum teleWorking, int salaryTo, int salaryFrom, RequiredEducationEnum requiredEducation,
            GenderEnum gender, string location)
        {
            var query = new Dictionary<string, object>
            {
                { "keyword", keyword }, { "jobType", jobType }, { "workTime", workTime }, { "shiftType", shiftType },
                { "travellingRequired", travellingRequired }, { "teleWorking", teleWorking }, { "salaryTo", salaryTo },
                { "salaryFrom", salaryFrom }, { "requiredEducation", requiredEducation }, { "gender", gender }, { "location", location }
            };
            var path = "api/jobs/search?" + string.Join("&", query.Select(p => p.Key + "=" + Uri.EscapeDataString(Convert.ToString(p.Value) ?? string.Empty)));
            return ResultAsync<AppliedJobListRoot>(HttpMethod.Get, path);
        }

        public Task<ServiceResult<AppliedJobListRoot>> GetJobMatchingSearch(string query)
        {
            return ResultAsync<AppliedJobListRoot>(HttpMethod.Get, "api/jobs?$filter=" + Uri.EscapeDataString(query));
        }

        public Task<ServiceResult<AppliedJobListRoot>> GetMatchedJobs()
        {
            return ResultAsync<AppliedJobListRoot>(HttpMethod.Get, "api/jobs/matched");
        }

        /// <summary>
        /// Its status is the number ("200"), which is what its caller compares.
        /// </summary>
        public async Task<ServiceResult<AppliedJobListRoot>> GetAppliedJobsListService()
        {
            var reply = await SendAsync(HttpMethod.Get, "api/applications", null);
            return new ServiceResult<AppliedJobListRoot> { Result = Read<AppliedJobListRoot>(reply), StatusCode = ((int)reply.Status).ToString() };
        }

        public Task<ServiceResult<ApplyJobRoot>> ApplyForJob(ApplyJob applyJob)
        {
            return ResultAsync<ApplyJobRoot>(HttpMethod.Post, "api/applications", applyJob);
        }

        public Task<ServiceResult<InterviewRoot>> GetInterview(string applicationId)
        {
            return ResultAsync<InterviewRoot>(HttpMethod.Get, "api/applications/" + Uri.EscapeDataString(applicationId ?? string.Empty) + "/interview");
        }

        public async Task<string> RequestFeedback(long applicationId)
        {
            return (await SendAsync(HttpMethod.Post, "api/applications/" + applicationId + "/feedback", null)).Status.ToString();
        }

        public Task<ServiceResult<List<JobDetailsDtoItem>>> GetWatchList()
        {
            return ResultAsync<List<JobDetailsDtoItem>>(HttpMethod.Get, "api/watchlist");
        }

        public Task<ServiceResult<AddToWatchListRoot>> AddJobToWatchList(AddToWatchList addToWatchList)
        {
            return ResultAsync<AddToWatchListRoot>(HttpMethod.Post, "api/watchlist", addToWatchList);
        }

        public async Task<string> DeleteWatchList(string watchListId)
        {
            return (await SendAsync(HttpMethod.Delete, "api/watchlist/" + Uri.EscapeDataString(watchListId ?? string.Empty), null)).Status.ToString();
        }

        public Task<ServiceResult<ComplaintsListRoot>> GetComplaints()
        {
            return ResultAsync<ComplaintsListRoot>(HttpMethod.Get, "api/complaints");
        }

        /// <summary>
        /// A job detail batch (BatchRequest.GenerateAppliedJobDetailHeader).
        /// </summary>
        public Task<ServiceResult<JobDetailBatchContainer>> ExecuteBatchAsync(string query)
        {
            return BatchAsync<JobDetailBatchContainer>(query);
        }

        /// <summary>
        /// A company batch ("COMPANY", BatchRequest.GenerateCompanyHeaderStringForBatch): one
        /// entry a part answered; null when the batch failed.
        /// </summary>
        public async Task<List<CompanyInfoRoot>> ExecuteCompanyBatchAsync(string query, string batchType)
        {
            var parts = await BatchPartsAsync(query);
            return parts == null ? null : parts.Select(part => part.Body.ToObject<CompanyInfoRoot>()).ToList();
        }

        /// <summary>
        /// A job list batch (BatchRequest.GenerateAppliedJobListBatchHeader): one entry a part
        /// answered.
        /// </summary>
        public async Task<ServiceResult<List<JobDetailSetRoot>>> ExecuteJobListBatchAsync(string query)
        {
            var parts = await BatchPartsAsync(query);
            return new ServiceResult<List<JobDetailSetRoot>>
            {
                Result = parts == null ? null : parts.Select(part => part.Body.ToObject<JobDetailSetRoot>()).ToList(),
                StatusCode = parts == null ? HttpStatusCode.BadGateway.ToString() : HttpStatusCode.OK.ToString()
            };
        }

        public Task<ServiceResult<ProfileBatchDetail>> GetProfileBatch()
        {
            return BatchAsync<ProfileBatchDetail>(BatchRequest.Generate(new[] { "ProfileBatchDetailList" }));
        }

        public Task<ServiceResult<ProfileBatchDetailContainer>> GetProfileDetailsBatch()
        {
            var parts = Enumerable.Range(2, 6).Select(part => "ProfileBatchDetail_" + part);
            return BatchAsync<ProfileBatchDetailContainer>(BatchRequest.Generate(parts));
        }

        async Task<ServiceResult<T>> ResultAsync<T>(HttpMethod method, string path, object body = null, string credentials = null)
        {
            var reply = await SendAsync(method, path, body == null ? null : Json(body), credentials);
            return new ServiceResult<T> { Result = Read<T>(reply), StatusCode = reply.Status.ToString() };
        }

        /// <summary>
        /// A batch whose parts fill the properties of one object, each part the property named by
        /// the entity set it asked for.
        /// </summary>
        async Task<ServiceResult<T>> BatchAsync<T>(string query) where T : class
        {
            var parts = await BatchPartsAsync(query);
            if (parts == null)
            {
                return new ServiceResult<T> { StatusCode = HttpStatusCode.BadGateway.ToString() };
            }
            var container = new JObject();
            foreach (var part in parts)
            {
                container[part.EntitySet] = part.Body;
            }
            return new ServiceResult<T> { Result = container.ToObject<T>(), StatusCode = HttpStatusCode.OK.ToString() };
        }

        /// <summary>
        /// Posts the batch and reads its answered parts (a part that failed is left out); null when
        /// the batch itself failed.
        /// </summary>
        async Task<List<BatchPart>> BatchPartsAsync(string query)
        {
            var boundary = query.Substring(0, query.IndexOf('\n')).Trim().Trim('-');
            var content = new StringContent(query, Encoding.UTF8);
            content.Headers.ContentType = MediaTypeHeaderValue.Parse("multipart/mixed; boundary=" + boundary);
            var reply = await SendAsync(HttpMethod.Post, "$batch", content);
            if (reply.Status != HttpStatusCode.OK && reply.Status != HttpStatusCode.Accepted)
            {
                return null;
            }
            var entitySets = Regex.Matches(query, @"^GET ([A-Za-z0-9_]+)", RegexOptions.Multiline).Cast<Match>().Select(m => m.Groups[1].Value).ToList();
            var parts = new List<BatchPart>();
            var responses = ReadMultipart(reply.ContentType, reply.Body);
            for (var i = 0; i < responses.Count && i < entitySets.Count; i++)
            {
                // Each part is an HTTP response: status line, headers, blank line, JSON body.
                var lines = responses[i].Split('\n');
                var status = lines[0].Split(' ');
                var blank = Array.FindIndex(lines, line => line.Trim().Length == 0);
                var json = blank < 0 ? string.Empty : string.Join("\n", lines.Skip(blank + 1)).Trim();
                if (status.Length > 1 && status[1].StartsWith("2") && json.Length > 0)
                {
                    parts.Add(new BatchPart { EntitySet = entitySets[i], Body = JToken.Parse(json) });
                }
            }
            return parts;
        }

        /// <summary>
        /// The bodies of the parts of a multipart reply, each without its part headers.
        /// </summary>
        static List<string> ReadMultipart(MediaTypeHeaderValue contentType, string body)
        {
            var boundary = contentType.Parameters.First(p => p.Name.Equals("boundary", StringComparison.OrdinalIgnoreCase)).Value.Trim('"');
            var bodies = new List<string>();
            foreach (var section in body.Replace("\r\n", "\n").Split(new[] { "--" + boundary }, StringSplitOptions.None).Skip(1))
            {
                if (section.StartsWith("--"))
                {
                    break;
                }
                var headersEnd = section.IndexOf("\n\n", StringComparison.Ordinal);
                bodies.Add(headersEnd < 0 ? string.Empty : section.Substring(headersEnd + 2).Trim());
            }
            return bodies;
        }

        static HttpContent Json(object body)
        {
            return new StringContent(JsonConvert.SerializeObject(body), Encoding.UTF8, "application/json");
        }

        static T Read<T>(Reply reply)
        {
            if (reply.ContentType == null || reply.ContentType.MediaType != "application/json" || string.IsNullOrWhiteSpace(reply.Body))
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(reply.Body);
        }

        async Task<Reply> SendAsync(HttpMethod method, string path, HttpContent content, string credentials = null)
        {
            // A reply from 127.0.0.1 can be there before the caller's call returns; over a phone's
            // network it never is, so the request goes out from the caller's queue.
            await Task.Yield();
            using (var request = new HttpRequestMessage(method, Constants.ServiceUrl + path))
            {
                request.Content = content;
                request.Headers.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
                var auth = credentials ?? DebugDataSingleton.Instance.BasicAuth;
                if (!string.IsNullOrEmpty(auth))
                {
                    request.Headers.Authorization = new AuthenticationHeaderValue("Basic", auth);
                }
                try
                {
                    using (var response = await http.SendAsync(request))
                    {
                        return new Reply
                        {
                            Status = response.StatusCode,
                            ContentType = response.Content.Headers.ContentType,
                            Body = await response.Content.ReadAsStringAsync()
                        };
                    }
                }
                catch (HttpRequestException ex) when (ex.InnerException is AuthenticationException)
                {
                    DebugDataSingleton.Instance.IsTrustFailure = true;
                    throw;
                }
            }
        }

        class Reply
        {
            public HttpStatusCode Status;
            public MediaTypeHeaderValue ContentType;
            public string Body;
        }

        class BatchPart
        {
            public string EntitySet;
            public JToken Body;
        }
    }
}
