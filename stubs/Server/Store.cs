using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace CyreNia.Server
{
    /// <summary>
    /// The server's data, read from seed.json on each start and changed in memory by the requests.
    /// Codes are the app's (codelists.json, the enums); Labels gives the Arabic text of the codes
    /// the screens show as they come.
    /// </summary>
    public class Store
    {
        public Dictionary<string, string> Labels = new Dictionary<string, string>();
        public List<Account> Accounts = new List<Account>();
        public List<Company> Companies = new List<Company>();
        public List<Job> Jobs = new List<Job>();
        public List<ProgramInfo> Programs = new List<ProgramInfo>();
        public List<AnnouncementInfo> Announcements = new List<AnnouncementInfo>();
        public List<WebsiteTerm> WebsiteTerms = new List<WebsiteTerm>();
        public List<ProgramTerm> ProgramTerms = new List<ProgramTerm>();
        public List<string> ObligationAnnouncements = new List<string>();
        public List<ObligationInfo> Obligations = new List<ObligationInfo>();
        public List<SurveyInfo> Surveys = new List<SurveyInfo>();

        [JsonIgnore]
        public readonly HashSet<string> Sessions = new HashSet<string>();

        [JsonIgnore]
        public readonly List<PendingCode> PendingCodes = new List<PendingCode>();

        [JsonIgnore]
        public readonly List<PendingCode> Sent = new List<PendingCode>();

        int nextId = 20000;

        public static Store Load()
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "seed.json"), Encoding.UTF8));
        }

        public string NewId()
        {
            return (nextId++).ToString(CultureInfo.InvariantCulture);
        }

        public string Label(string code)
        {
            string label;
            return code != null && Labels.TryGetValue(code, out label) ? label : code;
        }

        public Account FindAccount(string userName)
        {
            return Accounts.FirstOrDefault(a => string.Equals(a.UserName, userName, StringComparison.OrdinalIgnoreCase));
        }

        public Job FindJob(string jobPostId)
        {
            return Jobs.FirstOrDefault(j => j.Id == jobPostId);
        }

        public Company FindCompany(string employerId)
        {
            return Companies.FirstOrDefault(c => c.EmployerId == employerId);
        }

        /// <summary>
        /// Makes a one-time code for the purpose, replacing the user's earlier one, and "sends" it
        /// as the SMS gateway would: printed on the console and kept in Sent.
        /// </summary>
        public string SendCode(string purpose, string userName, string to)
        {
            PendingCodes.RemoveAll(c => c.Purpose == purpose && c.UserName == userName);
            var code = RandomNumberGenerator.GetInt32(100000, 1000000).ToString(CultureInfo.InvariantCulture);
            PendingCodes.Add(new PendingCode { Purpose = purpose, UserName = userName, To = to, Code = code });
            Deliver("SMS", to, "رمز التحقق: " + code, code);
            return code;
        }

        /// <summary>
        /// The pending code of that purpose (and user and recipient, when given) equal to the
        /// typed one; it is used up when found.
        /// </summary>
        public PendingCode TakeCode(string purpose, string userName, string code, string to)
        {
            var pending = PendingCodes.FirstOrDefault(c => c.Purpose == purpose && (userName == null || c.UserName == userName)
                && (to == null || c.To == to) && c.Code == (code ?? string.Empty).Trim());
            if (pending != null)
            {
                PendingCodes.Remove(pending);
            }
            return pending;
        }

        public void Deliver(string channel, string to, string text, string code)
        {
            Console.WriteLine("[{0} to {1}] {2}", channel, to, text);
            Sent.Add(new PendingCode { To = to, Code = code });
        }
    }

    public class Account
    {
        public string UserName;
        public string Password;

        /// <summary>
        /// The individual id; "0" for the shared guest account.
        /// </summary>
        public string Id;
        public bool Locked;
        public string MobileNumber;
        public bool MobileVerified;
        public string Email;
        public bool IsHafiz;
        public bool IsPSORequired;
        public string PSOObligationID;
        public string RegistrationStatus;

        /// <summary>
        /// "M" or "F".
        /// </summary>
        public string Gender;
        public string PrefLocation;
        public string Latitude;
        public string Longitude;
        public Preferences Prefs;

        /// <summary>
        /// Pending obligations and surveys; an accepted or answered one leaves its list.
        /// </summary>
        public List<string> Obligations = new List<string>();
        public List<string> Surveys = new List<string>();
        public List<string> AcceptedTerms = new List<string>();
        public bool ProgramTermsAccepted;

        /// <summary>
        /// Programme id to the number of EnumGlobal.ProgramStatus.
        /// </summary>
        public Dictionary<string, string> ProgramStatuses = new Dictionary<string, string>();
        public List<Application> Applications = new List<Application>();
        public List<WatchEntry> WatchList = new List<WatchEntry>();
        public JArray Complaints = new JArray();
        public JObject Profile;
        public Dictionary<string, JArray> SurveyAnswers = new Dictionary<string, JArray>();
        public List<JObject> ProgramApplications = new List<JObject>();

        public bool IsGuest
        {
            get { return Id == "0"; }
        }
    }

    public class Preferences
    {
        public string Spec;
        public string Education;
        public string JobType;
        public string WorkTime;
        public string Shift;
    }

    public class Application
    {
        public string Id;
        public string JobPostId;

        /// <summary>
        /// An APPLSTA code: APPSVD (created, not submitted), APPSUB, CLDINTV, INTVSCH, FDBREQ...
        /// </summary>
        public string Status;
        public string InterviewDate;
        public List<string> Notes = new List<string>();
        public CoverLetter CoverLetter;
        public string FeedbackRequestedOn;
    }

    public class CoverLetter
    {
        public string Title;
        public string File;
    }

    public class WatchEntry
    {
        public string Id;
        public string JobPostId;
        public string Inserted;
    }

    public class Company
    {
        public string EmployerId;
        public string Name;

        /// <summary>
        /// A SEC code.
        /// </summary>
        public string Sector;
        public string Street;
        public string City;
        public string Region;
        public string Country = "المملكة العربية السعودية";
        public string Latitude;
        public string Longitude;
        public string Contact;
        public string Email;
    }

    /// <summary>
    /// A job post. Type, Time, Shift, Tele, Travel (MBL_n), Gender (M, F, ANY), Education and
    /// Spec (MAJI_n) are the codes the search filters on; Spec2 (MAJII_n) and Spec3 (MAJIII_n), if
    /// any, narrow Spec; the salaries are SAL codes.
    /// </summary>
    public class Job
    {
        public string Id;
        public string EmployerId;
        public string Title;
        public string Published;
        public string Start;
        public string End;
        public string Type;
        public string Time;
        public string Shift;
        public string Tele;
        public string Travel;
        public string Gender;
        public string Education;
        public string Spec;
        public string Spec2;
        public string Spec3;
        public string Experience;
        public string SalaryFrom;
        public string SalaryTo;
        public string Benefits;
        public string Requirements;
        public string Positions;
        public string Filled;
        public string Description;
        public JArray Skills = new JArray();
        public JArray Languages = new JArray();
        public JArray Licences = new JArray();
        public JArray Training = new JArray();
        public JArray Attachments = new JArray();
    }

    public class ProgramInfo
    {
        public int ProgramId;
        public string Code;
        public string Title;
        public string Description;
        public string WhyThisProgram;
        public string HowToRegister;
        public string ProgramRequirements;
        public string WhoCanBenefit;

        /// <summary>
        /// The programme's rule: the highest monthly income it accepts.
        /// </summary>
        public double? MaxMonthlyIncome;
    }

    public class AnnouncementInfo
    {
        public string Title;
        public string Description;

        /// <summary>
        /// Path of the image on this server ("images/x.png").
        /// </summary>
        public string Image;
        public string CompanyName;
        public bool Featured;
    }

    public class WebsiteTerm
    {
        public string Id;
        public string Text;
    }

    public class ProgramTerm
    {
        public string ProgramId;
        public string Text;
    }

    public class ObligationInfo
    {
        public string Id;
        public string Name;
    }

    public class SurveyInfo
    {
        public string Id;
        public List<QuestionInfo> Questions = new List<QuestionInfo>();
    }

    /// <summary>
    /// Type is the number of the app's SurveyAnswerType; Group is the tabular question a row
    /// belongs to; each option is [id, text] or [id, text, condition text].
    /// </summary>
    public class QuestionInfo
    {
        public string Id;
        public string Group;
        public int Type;
        public int Order;
        public bool Mandatory;
        public string Text;
        public List<List<string>> Options = new List<List<string>>();
    }

    /// <summary>
    /// A code the server waits for, or a message it "sent" (Sent: the recipient, a mobile number
    /// or an e-mail address, and the code or temporary password in it).
    /// </summary>
    public class PendingCode
    {
        public string Purpose;
        public string UserName;
        public string To;
        public string Code;
    }
}
