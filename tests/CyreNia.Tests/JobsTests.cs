using System.Linq;
using System.Net;
using System.Net.Http;
using Android.App;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The jobs screen (issue 13): matched jobs, applied jobs and the watch list.
    /// </summary>
    public class JobsTests
    {
        static string OpenJobs(AppSession app, string user = "ahmad")
        {
            app.SignIn(user);
            return app.Run("tap hamburger", "menu mainMenuJobs");
        }

        [Fact]
        public void TheJobsScreenOpensFromTheDrawerWithTheMatchedJobsAndTheirScores()
        {
            using (var app = new AppSession())
            {
                var screen = OpenJobs(app);
                Assert.StartsWith("== JobsActivity", screen);
                Assert.Contains("tabLayout [TabLayout]: [الوظائف المطابقة] | الوظائف المتقدَّم لها | قائمة المتابعة", screen);
                Assert.Contains("jobsMatchRecyclerView [RecyclerView]: 8 rows", screen);
                Assert.Matches(@"#0\n\s+cardview_match_TitleTextView \[TextView\]: مطور تطبيقات جوال\n\s+cardview_match_CompanyTextView \[TextView\]: شركة الحلول الرقمية\n"
                    + @"\s+cardview_match_LocationTextView \[TextView\]: المملكة العربية السعودية\n\s+cardview_match_DateTextView \[TextView\]: منذ \d+ يوم\n"
                    + @"(.*\n){3}\s+cardview_match_ProgressBar \[ProgressBar\]: 100/100\n\s+cardview_match_ProgressbarTextView \[TextView\]: 100\n", screen.Replace("\r", ""));
            }
        }

        [Fact]
        public void AMemberWithNoMatchesOrWatchedJobsSeesTheNoJobsText()
        {
            using (var app = new AppSession())
            {
                Assert.Contains("empty_viewMatched [TextView]: لا توجد وظائف لعرضها.", OpenJobs(app, "nasser"));
                Assert.Contains("empty_viewWatched [TextView]: لا توجد وظائف لعرضها.", app.Run("tab 2"));
            }
        }

        [Fact]
        public void AMatchedRowOpensTheJobAndOnlyAnOkResultReloadsTheMatches()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                Assert.StartsWith("== JobDetailsActivity", app.Run("item jobsMatchRecyclerView 1"));
                Assert.Equal("103", HomeTests.Extra(app, "JobPostId"));
                Assert.Equal("0", HomeTests.Extra(app, "ApplicationId"));
                Assert.Equal("macthedJobs", HomeTests.Extra(app, "fragment"));
                Assert.Equal("false", HomeTests.Extra(app, "IndividualWatchlistStatus"));

                Assert.Equal(HttpStatusCode.OK, HomeTests.Ask(app, HttpMethod.Post, "api/watchlist", "{\"individualWatchListEntryDto\":{\"jobDetailsDto\":{\"jobId\":\"103\"}}}"));
                app.Run("back", "item jobsMatchRecyclerView 1");
                Assert.Equal("false", HomeTests.Extra(app, "IndividualWatchlistStatus"));

                Finish(app, Result.Ok);
                app.Run("item jobsMatchRecyclerView 1");
                Assert.Equal("true", HomeTests.Extra(app, "IndividualWatchlistStatus"));
            }
        }

        [Fact]
        public void AppliedJobsTabListsTheApplicationsAndARowOpensOne()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                var screen = app.Run("tab 1");
                Assert.Contains("recyclerView [RecyclerView]: 4 rows", screen);
                Assert.Contains("cardview_appliedjob_CompanyDetailsTextView [TextView]: مستشفى الرعاية التخصصي", screen);
                Assert.StartsWith("== ApplicationPostActivity", app.Run("item recyclerView 2"));
                Assert.Equal("9003", HomeTests.Extra(app, "ApplicationId"));
                Assert.Equal("110", HomeTests.Extra(app, "JobPostId"));
            }
        }

        [Fact]
        public void WatchListShowsItsJobsAndARowOpensTheJobWhoseOkResultReloadsTheList()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                var screen = app.Run("tab 2");
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 2 rows", screen);
                Assert.Matches(@"cardview_matchedjob_TitleTextView \[TextView\]: محلل بيانات\n(.*\n){2}\s+cardview_matchedjob_DateTextView \[TextView\]: منذ \d+ يوم\n"
                    + @"(.*\n)\s+cardview_matchedjob_ApplicationStatusTextView \[TextView\]: INTVSCH\n(.*\n)\s+cardview_matchedjob_ProgressBar \[ProgressBar\]: 70/100\n", screen.Replace("\r", ""));

                Assert.StartsWith("== JobDetailsActivity", app.Run("item jobsListRecyclerView 0"));
                Assert.Equal("watchedJobs", HomeTests.Extra(app, "fragment"));
                Assert.Equal("7001", HomeTests.Extra(app, "WatchListID"));
                Assert.Equal("true", HomeTests.Extra(app, "IndividualWatchlistStatus"));

                Assert.Equal(HttpStatusCode.OK, HomeTests.Ask(app, HttpMethod.Delete, "api/watchlist/7001"));
                Finish(app, Result.Ok);
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 1 rows", app.Device.Screen());
            }
        }

        [Fact]
        public void ALongPressRemovesTheJobOnTheServerAndShowsItsAnswer()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                app.Run("tab 2");
                Assert.Contains("popup_remove_watchlist: إزالة من قائمة المتابعة", app.Run("longtap jobsListRecyclerView 0"));
                var screen = app.Run("menu popup_remove_watchlist");
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 1 rows", screen);
                Assert.Contains("-- dialog\n   OK\n", screen.Replace("\r", ""));
                Assert.Equal(new[] { "7002" }, app.Server.Account("ahmad").WatchList.Select(w => w.Id));

                Assert.Equal(HttpStatusCode.OK, HomeTests.Ask(app, HttpMethod.Delete, "api/watchlist/7002"));
                screen = app.Run("dialog positive", "longtap jobsListRecyclerView 0", "menu popup_remove_watchlist");
                Assert.Contains("-- dialog\n   NotFound\n", screen.Replace("\r", ""));
                Assert.Contains("empty_viewWatched [TextView]: لا توجد وظائف لعرضها.", screen);
            }
        }

        [Fact]
        public void TheSearchFieldAndTheDrawerOpenTheirScreens()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                Assert.StartsWith("== SearchMainActivity", app.Run("type searchView محاسب", "ime searchView"));
                Assert.Equal("محاسب", HomeTests.Extra(app, "keyword"));
                app.Run("back");
                foreach (var item in new[] { "menuProfile ProfileActivity", "menuPrograms ProgramsActivity", "menuJobSearch JobsActivity", "menuContactUs ContactActivity", "menuSetting SettingsActivity", "menuHome MainActivity" })
                {
                    var parts = item.Split(' ');
                    Assert.StartsWith("== " + parts[1], app.Run("tap hamburger", "menu " + parts[0]));
                    app.Device.CurrentActivity.Finish();
                    Assert.StartsWith("== JobsActivity", app.Run("show"));
                }
            }
        }

        [Fact]
        public void LogoutNeedsTheNetworkAndOfflineATabShowsTheConnectionAlert()
        {
            using (var app = new AppSession())
            {
                OpenJobs(app);
                var screen = app.Run("offline", "tab 2");
                Assert.Contains("الاتصال بالإنترنت غير متاح", screen);
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 0 rows", screen);

                screen = app.Run("dialog positive", "tap hamburger", "menu menuLogout", "dialog positive");
                Assert.StartsWith("== JobsActivity", screen);
                Assert.Contains("الاتصال بالإنترنت غير متاح", screen);

                Assert.StartsWith("== SignInActivity", app.Run("dialog positive", "online", "menu menuLogout", "dialog positive"));
                Assert.Equal(HttpStatusCode.Unauthorized, HomeTests.Ask(app, HttpMethod.Get, "api/watchlist"));
            }
        }

        /// <summary>
        /// The screen on top (the job details) finishes with this result, as it does after a change.
        /// </summary>
        static void Finish(AppSession app, Result result)
        {
            var details = app.Device.CurrentActivity;
            details.SetResult(result);
            details.Finish();
            app.Run("show");
        }
    }
}
