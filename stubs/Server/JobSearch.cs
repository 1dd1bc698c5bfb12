using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace CyreNia.Server
{
    /// <summary>
    /// The job search: the clauses of the search screens' $filter ("Keyword eq '...' and (JobType eq
    /// 'PERM' or JobType eq 'CONTR') and ..."), each field kept with the values it allows, then
    /// filtered, sorted newest first and paged; and the match score of a member for a job.
    /// </summary>
    public static class JobSearch
    {
        static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;

        /// <summary>
        /// The "Name eq 'value'" clauses of a $filter, by name. Clauses joined by "or" are
        /// alternatives; a field given again in another "and" clause keeps only the values both
        /// allow ('*' allows any), so "JobType eq 'PERM' and JobType eq 'CONTR'" allows none.
        /// </summary>
        public static Dictionary<string, List<string>> ParseFilter(string filter)
        {
            var groups = new List<KeyValuePair<string, List<string>>>();
            foreach (Match m in Regex.Matches(filter, @"(\bor\s+)?(\w+)\s+eq\s+'((?:[^']|'')*)'"))
            {
                var value = m.Groups[3].Value.Replace("''", "'");
                if (m.Groups[1].Success && groups.Count > 0)
                    groups[groups.Count - 1].Value.Add(value);
                else
                    groups.Add(new KeyValuePair<string, List<string>>(m.Groups[2].Value, new List<string> { value }));
            }
            return groups.GroupBy(g => g.Key, g => g.Value).ToDictionary(g => g.Key,
                g => g.Aggregate((a, b) => a.Contains("*") ? b : b.Contains("*") ? a : a.Intersect(b).ToList()));
        }

        /// <summary>
        /// The jobs that meet every clause, newest first.
        /// </summary>
        public static List<Job> Filter(Store store, Dictionary<string, List<string>> clauses)
        {
            IEnumerable<Job> jobs = store.Jobs;
            var keyword = First(clauses, "Keyword");
            if (!string.IsNullOrWhiteSpace(keyword))
            {
                var words = keyword.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
                jobs = jobs.Where(j => words.All(w => Text(store, j).IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0));
            }
            var latitude = First(clauses, "geoLocationLatitude");
            var longitude = First(clauses, "geoLocationLongitude");
            if (!string.IsNullOrWhiteSpace(latitude) && !string.IsNullOrWhiteSpace(longitude))
            {
                var lat = Number(latitude);
                var lon = Number(longitude);
                jobs = jobs.Where(j => DistanceKm(store.FindCompany(j.EmployerId), lat, lon) <= 100);
            }
            var location = First(clauses, "Location");
            if (!string.IsNullOrWhiteSpace(location))
            {
                jobs = jobs.Where(j => Place(store.FindCompany(j.EmployerId)).IndexOf(location.Trim(), StringComparison.OrdinalIgnoreCase) >= 0);
            }
            jobs = Among(jobs, clauses, "JobType", j => j.Type, v => v == "*" ? null : v);
            jobs = Among(jobs, clauses, "RequiredEducation", j => j.Education, v => v);
            jobs = Among(jobs, clauses, "ShiftType", j => j.Shift, v => v);
            jobs = Among(jobs, clauses, "TeleWorking", j => j.Tele, v => v);
            jobs = Among(jobs, clauses, "WorkTime", j => j.Time, v => v);
            jobs = Among(jobs, clauses, "TravellingRequired", j => j.Travel, v => "MBL_" + v);
            jobs = Among(jobs, clauses, "Specilization", j => j.Spec, v => "MAJI_" + v);
            List<string> genders;
            if (clauses.TryGetValue("Gender", out genders) && !genders.Contains("ANY"))
            {
                jobs = jobs.Where(j => j.Gender == "ANY" || genders.Contains(j.Gender));
            }
            var salaryFrom = SalaryRank(First(clauses, "SalaryFrom"));
            var salaryTo = SalaryRank(First(clauses, "SalaryTo"));
            if (salaryFrom > 0 || salaryTo > 0)
            {
                // A band given on one side only leaves the other side open; a job that states no
                // salary is not excluded.
                var low = salaryFrom > 0 && salaryTo > 0 ? Math.Min(salaryFrom, salaryTo) : salaryFrom > 0 ? salaryFrom : 1;
                var high = salaryFrom > 0 && salaryTo > 0 ? Math.Max(salaryFrom, salaryTo) : salaryTo > 0 ? salaryTo : int.MaxValue;
                jobs = jobs.Where(j => SalaryRank(j.SalaryFrom) == 0
                    || (SalaryRank(j.SalaryFrom) <= high && Math.Max(SalaryRank(j.SalaryFrom), SalaryRank(j.SalaryTo)) >= low));
            }
            var startDate = First(clauses, "StartDate");
            if (!string.IsNullOrWhiteSpace(startDate))
            {
                var from = ParseStartDate(startDate);
                jobs = jobs.Where(j => Date(j.Start) >= from);
            }
            return jobs.OrderByDescending(j => j.Published, StringComparer.Ordinal).ThenBy(j => j.Id, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// One page, as maxResultCount and resultOffset ask (10 from 0 when they are missing).
        /// </summary>
        public static List<Job> Page(List<Job> jobs, Dictionary<string, List<string>> clauses)
        {
            var count = First(clauses, "maxResultCount");
            var offset = First(clauses, "resultOffset");
            return jobs.Skip(offset == null ? 0 : Whole(offset)).Take(count == null ? 10 : Whole(count)).ToList();
        }

        /// <summary>
        /// The member's match with the job, 0 to 100: specialisation 30, education 20, job type 15,
        /// work time 10, shift 10, and 15 for a place within 100 km of his preferred location. A
        /// job for the other gender scores 0.
        /// </summary>
        public static int Score(Store store, Account account, Job job)
        {
            var prefs = account.Prefs;
            if (prefs == null || account.IsGuest || (job.Gender != "ANY" && job.Gender != account.Gender))
            {
                return 0;
            }
            var score = (prefs.Spec == job.Spec ? 30 : 0) + (prefs.Education == job.Education ? 20 : 0) + (prefs.JobType == job.Type ? 15 : 0)
                + (prefs.WorkTime == job.Time ? 10 : 0) + (prefs.Shift == job.Shift ? 10 : 0);
            if (!string.IsNullOrEmpty(account.Latitude) && !string.IsNullOrEmpty(account.Longitude)
                && DistanceKm(store.FindCompany(job.EmployerId), Number(account.Latitude), Number(account.Longitude)) <= 100)
            {
                score += 15;
            }
            return score;
        }

        /// <summary>
        /// The order of a SAL code by amount: 25 (under 2000) and 26 (2000-2999) come before 1
        /// (3000-3999), 2... 24; 0 (not given) is 0.
        /// </summary>
        public static int SalaryRank(string code)
        {
            if (string.IsNullOrWhiteSpace(code))
            {
                return 0;
            }
            var value = Whole(code);
            return value == 0 ? 0 : value == 25 ? 1 : value == 26 ? 2 : value + 2;
        }

        /// <summary>
        /// The Hijri date of the date dialog ("1448/7/15", Umm al-Qura).
        /// </summary>
        public static DateTime ParseStartDate(string text)
        {
            var parts = text.Split('/');
            return new UmAlQuraCalendar().ToDateTime(Whole(parts[0]), Whole(parts[1]), Whole(parts[2]), 0, 0, 0, 0);
        }

        public static DateTime Date(string text)
        {
            return DateTime.ParseExact(text, "yyyy-MM-dd", Invariant);
        }

        /// <summary>
        /// A decimal number as the app writes it, whatever its culture's separator.
        /// </summary>
        public static double Number(string text)
        {
            return double.Parse(text.Trim().Replace('٫', '.').Replace(',', '.'), NumberStyles.Float, Invariant);
        }

        static int Whole(string text)
        {
            return int.Parse(text, Invariant);
        }

        static string First(Dictionary<string, List<string>> clauses, string name)
        {
            List<string> values;
            return clauses.TryGetValue(name, out values) ? values.FirstOrDefault() : null;
        }

        static IEnumerable<Job> Among(IEnumerable<Job> jobs, Dictionary<string, List<string>> clauses, string name, Func<Job, string> field, Func<string, string> code)
        {
            List<string> values;
            if (!clauses.TryGetValue(name, out values))
            {
                return jobs;
            }
            var codes = values.Select(code).ToList();
            return codes.Contains(null) ? jobs : jobs.Where(j => codes.Contains(field(j)));
        }

        static string Text(Store store, Job job)
        {
            var company = store.FindCompany(job.EmployerId);
            return string.Join(" ", job.Title, job.Description, company == null ? null : company.Name);
        }

        static string Place(Company company)
        {
            return company == null ? string.Empty : company.City + " " + company.Region;
        }

        static double DistanceKm(Company company, double lat, double lon)
        {
            if (company == null)
            {
                return double.MaxValue;
            }
            var lat1 = Number(company.Latitude) * Math.PI / 180;
            var lat2 = lat * Math.PI / 180;
            var dLat = lat2 - lat1;
            var dLon = (lon - Number(company.Longitude)) * Math.PI / 180;
            var a = Math.Sin(dLat / 2) * Math.Sin(dLat / 2) + Math.Cos(lat1) * Math.Cos(lat2) * Math.Sin(dLon / 2) * Math.Sin(dLon / 2);
            return 6371 * 2 * Math.Atan2(Math.Sqrt(a), Math.Sqrt(1 - a));
        }
    }
}
