/*
 * Tests of the jobs screen, opened through app.Open with an account and a drawer item. It has
 * three tabs: matched jobs, applied jobs and the watch list. The tests check what each list shows
 * and the extras a row passes to the job details screen. They check whether a returning result
 * reloads a list, by comparing the RecyclerView adapter instance the Matches helper returns. They
 * also check long-press removal on the server, drawer navigation, and behaviour offline.
 */
using System.Linq;
using Android.Support.V7.Widget;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The jobs screen (issue 13): matched jobs, applied jobs (with the application a row opens:
    /// ApplicationDetailsTests) and the watch list.
    /// </summary>
    public class JobsTests
    {
        [Fact]
        public void TheJobsScreenOpensFromTheDrawerWithTheMatchedJobsAndTheirScores()
        {
            using (var app = new AppSession())
            {
                var screen = app.Open("ahmad", "mainMenuJobs");
                Assert.StartsWith("== JobsActivity", screen);
                // The tab shown in brackets is the selected one.
                Assert.Contains("tabLayout [TabLayout]: [الوظائف المطابقة] | الوظائف المتقدَّم لها | قائمة المتابعة", screen);
                Assert.Contains("jobsMatchRecyclerView [RecyclerView]: 8 rows", screen);
                // The dump has its carriage returns removed so "\n" matches whatever the line
                // endings are. The day count is matched with \d+ because it depends on the current
                // date, and (.*\n){3} skips the three lines between the date and the score.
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
                // This account has no matched and no watched jobs, so both lists show the empty
                // text.
                Assert.Contains("empty_viewMatched [TextView]: لا توجد وظائف لعرضها.", app.Open("nasser", "mainMenuJobs"));
                Assert.Contains("empty_viewWatched [TextView]: لا توجد وظائف لعرضها.", app.Run("tab 2"));
            }
        }

        [Fact]
        public void AMatchedRowOpensTheJobAndOnlyAnOkResultReloadsTheMatches()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                // The adapter is kept so a reload can be detected by reference, not by content.
                var adapter = Matches(app);
                // Row 1 is job 103. Its extras give application id "0", the matched fragment and
                // the current watch state as a string.
                Assert.StartsWith("== JobDetailsActivity", app.Run("item jobsMatchRecyclerView 1"));
                Assert.Equal("103", app.Extra("JobPostId"));
                Assert.Equal("0", app.Extra("ApplicationId"));
                Assert.Equal("macthedJobs", app.Extra("fragment"));
                Assert.Equal("false", app.Extra("IndividualWatchlistStatus"));

                app.Run("back");
                // Back without a change returns no OK result, so the same adapter is still in
                // place.
                Assert.Same(adapter, Matches(app));

                // Toggling the favourite is a change, so after Back the list is rebuilt with a new
                // adapter.
                app.Run("item jobsMatchRecyclerView 1", "tap jobdetails_favoriteImageView", "back");
                Assert.NotSame(adapter, Matches(app));
                app.Run("item jobsMatchRecyclerView 1");
                // The reloaded row now passes the job as watched.
                Assert.Equal("true", app.Extra("IndividualWatchlistStatus"));
            }
        }

        [Fact]
        public void WatchListShowsItsJobsAndARowOpensTheJobWhoseOkResultReloadsTheList()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                var screen = app.Run("tab 2");
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 2 rows", screen);
                Assert.Matches(@"cardview_matchedjob_TitleTextView \[TextView\]: محلل بيانات\n(.*\n){2}\s+cardview_matchedjob_DateTextView \[TextView\]: منذ \d+ يوم\n"
                    + @"(.*\n)\s+cardview_matchedjob_ApplicationStatusTextView \[TextView\]: INTVSCH\n(.*\n)\s+cardview_matchedjob_ProgressBar \[ProgressBar\]: 70/100\n", screen.Replace("\r", ""));

                Assert.StartsWith("== JobDetailsActivity", app.Run("item jobsListRecyclerView 0"));
                Assert.Equal("watchedJobs", app.Extra("fragment"));
                // A watch-list row also passes its watch-list entry id, 7001 for the first row.
                Assert.Equal("7001", app.Extra("WatchListID"));
                Assert.Equal("true", app.Extra("IndividualWatchlistStatus"));

                // Unwatching on the details screen and going back reloads the watch list down to
                // one row.
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 1 rows", app.Run("tap jobdetails_favoriteImageView", "back"));
            }
        }

        [Fact]
        public void TheWatchListFillsItsOwnScreenAfterTheDrawerOpenedAnotherJobsScreen()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                // Another jobs screen is opened from the drawer and then left. The original
                // screen's watch-list tab must still load its own rows.
                app.Run("tap hamburger", "menu menuJobSearch", "back");
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 2 rows", app.Run("tab 2"));
            }
        }

        [Fact]
        public void ALongPressRemovesTheJobOnTheServerAndShowsItsAnswer()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                app.Run("tab 2");
                // A long press opens a popup with the remove item.
                Assert.Contains("popup_remove_watchlist: إزالة من قائمة المتابعة", app.Run("longtap jobsListRecyclerView 0"));
                var screen = app.Run("menu popup_remove_watchlist");
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 1 rows", screen);
                // The dialog shows the server's answer, here OK.
                Assert.Contains("-- dialog\n   OK\n", screen.Replace("\r", ""));
                // Only entry 7002 is left on the server, so row 0 was entry 7001.
                Assert.Equal(new[] { "7002" }, app.Server.Account("ahmad").WatchList.Select(w => w.Id));

                // Removed meanwhile from the search's job details: the row left here is gone on the
                // server.
                app.Run("dialog positive", "type searchView محلل", "ime searchView", "item search_job_recyclerView 0", "tap jobdetails_favoriteImageView", "back", "back");
                // The stale row is already gone on the server, which answers NotFound. The list is
                // still emptied.
                screen = app.Run("longtap jobsListRecyclerView 0", "menu popup_remove_watchlist");
                Assert.Contains("-- dialog\n   NotFound\n", screen.Replace("\r", ""));
                Assert.Contains("empty_viewWatched [TextView]: لا توجد وظائف لعرضها.", screen);
            }
        }

        [Fact]
        public void TheSearchFieldAndTheDrawerOpenTheirScreens()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                Assert.StartsWith("== SearchMainActivity", app.Run("type searchView محاسب", "ime searchView"));
                Assert.Equal("محاسب", app.Extra("keyword"));
                app.Run("back");
                // Each entry pairs a drawer item with the activity it must open, separated by a
                // space. Back must return to the jobs screen every time.
                foreach (var item in new[] { "menuProfile ProfileActivity", "menuPrograms ProgramsActivity", "menuJobSearch JobsActivity", "menuContactUs ContactActivity", "menuSetting SettingsActivity" })
                {
                    var parts = item.Split(' ');
                    Assert.StartsWith("== " + parts[1], app.Run("tap hamburger", "menu " + parts[0]));
                    Assert.StartsWith("== JobsActivity", app.Run("back"));
                }
                // The home item opens the main screen instead of stacking another screen to come
                // back from.
                Assert.StartsWith("== MainActivity", app.Run("tap hamburger", "menu menuHome"));
            }
        }

        [Fact]
        public void LogoutNeedsTheNetworkAndOfflineATabShowsTheConnectionAlert()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuJobs");
                // Offline, switching tab shows the connection alert and loads no rows.
                var screen = app.Run("offline", "tab 2");
                Assert.Contains("الاتصال بالإنترنت غير متاح", screen);
                Assert.Contains("jobsListRecyclerView [RecyclerView]: 0 rows", screen);

                // Logging out offline is refused: the screen stays and the alert shows again.
                screen = app.Run("dialog positive", "tap hamburger", "menu menuLogout", "dialog positive");
                Assert.StartsWith("== JobsActivity", screen);
                Assert.Contains("الاتصال بالإنترنت غير متاح", screen);

                // Once online, logout reaches sign-in and the session for the account is removed.
                Assert.StartsWith("== SignInActivity", app.Run("dialog positive", "online", "menu menuLogout", "dialog positive"));
                Assert.False(app.HasSession("ahmad"));
            }
        }

        static RecyclerView.Adapter Matches(AppSession app)
        {
            // This returns the adapter currently attached to the matched-jobs list, used for the
            // reference comparisons above.
            return app.Device.Find<RecyclerView>("jobsMatchRecyclerView").GetAdapter();
        }
    }
}
