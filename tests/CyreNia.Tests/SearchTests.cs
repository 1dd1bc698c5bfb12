/*
 * Drives the job search screens, as a guest or as a signed-in member, through AppSession commands
 * and checks the screen text they return. Most tests send the Riyadh location first, so that the
 * guest screen can fill its place field from the device. Paging tests count the recycler's rows
 * before and after a scroll to the end. Several tests keep the RecyclerView's adapter and compare
 * it by reference to tell whether the results were rebuilt or kept on return.
 */
using Android.Support.V7.Widget;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 10: the guest search screen, the search results with their paging and the filters.
    /// </summary>
    public class SearchTests
    {
        /// <summary>
        /// The command gives the latitude, longitude and place name the device reports. It is sent
        /// before skipping so the guest screen finds it; without it the place field stays empty,
        /// which the empty-search test relies on.
        /// </summary>
        const string Riyadh = "location 24.7136 46.6753 الرياض";

        [Fact]
        public void TheGuestScreenShowsItsTextsAndTakesThePlaceFromTheDeviceThenFromThePicker()
        {
            using (var app = new AppSession())
            {
                var screen = app.Run(Riyadh, "tap skipTextView");
                Assert.StartsWith("== SearchGuestActivity", screen);
                Assert.Contains("guest_search_keyword_EditText [EditText]: (hint: المسمى الوظيفي أو كلمة البحث)", screen);
                Assert.Contains("guest_search_button [Button]: بحث", screen);
                Assert.Contains("guest_search_sign_in_TextView [TextView]: لديك حساب؟ سجّل الدخول", screen);
                // The place field shows the device's place name, taken from the location command
                // sent before skipping.
                Assert.Contains("guest_search_location_EditText [EditText]: الرياض", screen);

                // Tapping the place field opens the picker, and the picked place replaces the
                // device's place in the field.
                Assert.StartsWith("== PlacePickerActivity", app.Run("tap guest_search_location_EditText"));
                Assert.Contains("guest_search_location_EditText [EditText]: جدة", app.Run("place جدة 21.4858 39.1925"));

                screen = app.Run("tap guestsearch_hamburger_icon");
                // The hamburger icon opens the guest's drawer, which holds the job search and
                // contact entries.
                Assert.Contains("guestsearch_drawerLayout [DrawerLayout]: drawer open", screen);
                Assert.Contains("side_menu_searchforjobs [MenuItem]: البحث عن وظائف", screen);
                Assert.Contains("side_avenue_activity [MenuItem]: اتصل بنا", screen);
            }
        }

        /// <summary>
        /// Each command list is one way out of the guest screen. The session for the shared guest
        /// credentials exists after skipping and must be gone once the sign-in screen shows.
        /// </summary>
        [Theory]
        [InlineData("tap public_search_close_id")]
        [InlineData("tap guestsearch_hamburger_icon", "menu side_menu_sign_in")]
        [InlineData("back")]
        public void CloseTheDrawersSignInAndBackEndTheGuestsSessionAndOpenSignIn(params string[] commands)
        {
            using (var app = new AppSession())
            {
                app.Run("tap skipTextView");
                Assert.True(app.HasSession("mobileuser", "mobileuser"));

                Assert.StartsWith("== SignInActivity", app.Run(commands));
                Assert.False(app.HasSession("mobileuser", "mobileuser"));
            }
        }

        [Fact]
        public void TheSignInLinkOpensOneSignInScreenAfterTheGuestComesBackFromThePicker()
        {
            using (var app = new AppSession())
            {
                // The trip through the picker comes first. The sign-in link must then open a
                // single sign-in screen, so that one Back shows the guest search again.
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_location_EditText", "place جدة 21.4858 39.1925");

                Assert.StartsWith("== SignInActivity", app.Run("tap guest_search_sign_in_TextView"));
                Assert.StartsWith("== SearchGuestActivity", app.Run("back"));
            }
        }

        [Fact]
        public void SearchWithBothFieldsEmptyAlertsOtherwiseTheResultsListTheServersJobsWithTheirCompanies()
        {
            using (var app = new AppSession())
            {
                // Without the location command both fields are empty, so search stays on the guest
                // screen and alerts.
                var screen = app.Run("tap skipTextView", "tap guest_search_button");
                Assert.StartsWith("== SearchGuestActivity", screen);
                Assert.Contains("-- dialog: البحث\n   يرجى إدخال المسمى الوظيفي أو المكان للبحث.", screen);

                // A keyword alone is enough, and it carries over into the results screen's search
                // field.
                screen = app.Run("dialog positive", "type guest_search_keyword_EditText محاسب", "tap guest_search_button");
                Assert.StartsWith("== SearchMainActivity", screen);
                Assert.Contains("et_search [EditText]: محاسب", screen);
                Assert.Contains("search_job_recyclerView [RecyclerView]: 1 rows", screen);
                // Rows are indented four spaces under the recycler. The match stops at the date
                // prefix and leaves out the elapsed time that follows it.
                Assert.Contains("    cardview_match_TitleTextView [TextView]: محاسب\n    cardview_match_CompanyTextView [TextView]: مجموعة البحر للتجارة\n"
                    + "    cardview_match_LocationTextView [TextView]: المملكة العربية السعودية\n    cardview_match_DateTextView [TextView]: منذ ", screen);
                // Guest rows have no match progress bar, while a member's rows show one, as the
                // next test checks.
                Assert.DoesNotContain("cardview_match_ProgressBar", screen);
            }
        }

        [Fact]
        public void AMembersResultsShowHisMatchScore()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The member's place is filled without a location command, and his row shows a
                // score of 100 out of 100.
                var screen = app.Run("type mainSearchView مطور", "ime mainSearchView search");
                Assert.Contains("et_search_location [EditText]: الرياض", screen);
                Assert.Contains("cardview_match_TitleTextView [TextView]: مطور تطبيقات جوال", screen);
                Assert.Contains("cardview_match_ProgressBar [ProgressBar]: 100/100\n      cardview_match_ProgressbarTextView [TextView]: 100", screen);
            }
        }

        [Fact]
        public void AMembersResultsOpenedWithoutAKeywordAreThoseOfHisPlace()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // With no keyword, only the member's place narrows the results: ten rows, without
                // the sales job that the Jeddah search finds.
                var screen = app.Run("start SearchMainActivity");
                Assert.Contains("et_search_location [EditText]: الرياض", screen);
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", screen);
                Assert.DoesNotContain("مندوب مبيعات", screen);
            }
        }

        [Fact]
        public void NoMatchShowsNoJobsAndScrollingToTheEndLoadsTheNextPageOfTen()
        {
            using (var app = new AppSession())
            {
                // A keyword that matches nothing replaces the list with the empty view.
                var screen = app.Run(Riyadh, "tap skipTextView", "type guest_search_keyword_EditText طيار", "tap guest_search_button");
                Assert.Contains("empty_view [TextView]: لا توجد وظائف لعرضها.", screen);
                Assert.DoesNotContain("search_job_recyclerView", screen);

                // Typing with no text clears the keyword. Riyadh alone then gives a first page of
                // ten, and a scroll to the end adds the other two. A further scroll leaves twelve
                // rows, so there is no third page.
                screen = app.Run("back", "type guest_search_keyword_EditText", "tap guest_search_button");
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", screen);
                Assert.Contains("search_job_recyclerView [RecyclerView]: 12 rows", app.Run("scroll search_job_recyclerView"));
                Assert.Contains("search_job_recyclerView [RecyclerView]: 12 rows", app.Run("scroll search_job_recyclerView"));
            }
        }

        [Fact]
        public void AnEmptyLaterPageKeepsTheRowsAlreadyShown()
        {
            using (var app = new AppSession())
            {
                // Riyadh's ten jobs on site, with the whole salary range: one full page, then none.
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_button", "tap image_filter_searchMain", "tap filter_teleWorkingNo_tv_id",
                    "slide filter_SalaryRange_seekBar left 1", "slide filter_SalaryRange_seekBar right 16");
                // The filter's apply button reruns the search with the chosen filter.
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", app.Run("tap filter_myPostsBtn"));

                // The next page adds nothing: the ten rows stay and no empty view replaces them.
                var screen = app.Run("scroll search_job_recyclerView");
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", screen);
                Assert.DoesNotContain("empty_view", screen);
            }
        }

        /// <summary>
        /// Opened from the guest's drawer with neither keyword nor place: the filter still holds
        /// for the next page (the ten permanent jobs are all there are).
        /// </summary>
        [Fact]
        public void AFilterWithNoKeywordNorPlaceHoldsForTheNextPage()
        {
            using (var app = new AppSession())
            {
                // There is no location command and the search comes from the drawer entry, so
                // neither keyword nor place is set.
                app.Run("tap skipTextView", "tap guestsearch_hamburger_icon", "menu side_menu_searchforjobs", "tap image_filter_searchMain", "tap filter_jobpermanent_tv_id");
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", app.Run("tap filter_myPostsBtn"));
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", app.Run("scroll search_job_recyclerView"));
            }
        }

        [Fact]
        public void ANewKeywordOrPlaceOnTheResultsSearchesAgain()
        {
            using (var app = new AppSession())
            {
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_button");
                // Searching from the results screen's own field replaces the list with one row.
                var screen = app.Run("type et_search صيدلي", "ime et_search search");
                Assert.Contains("search_job_recyclerView [RecyclerView]: 1 rows", screen);
                Assert.Contains("cardview_match_TitleTextView [TextView]: صيدلي", screen);
                // Quotes are part of the keyword, which no job holds whole.
                Assert.Contains("empty_view [TextView]: لا توجد وظائف لعرضها.", app.Run("type et_search صيدلي 'أول'", "ime et_search search"));

                // Clearing the keyword and pressing search on the place field searches by place
                // alone, giving Riyadh's first page of ten.
                Assert.Contains("search_job_recyclerView [RecyclerView]: 10 rows", app.Run("type et_search", "ime et_search_location search"));

                // Picking a place from the results screen searches at once: two Jeddah rows, among
                // them the sales job.
                screen = app.Run("tap et_search_location", "place جدة 21.4858 39.1925");
                Assert.Contains("et_search_location [EditText]: جدة", screen);
                Assert.Contains("search_job_recyclerView [RecyclerView]: 2 rows", screen);
                Assert.Contains("cardview_match_TitleTextView [TextView]: مندوب مبيعات", screen);
            }
        }

        [Fact]
        public void FiltersToggleTheirMarksSetSalaryAndDateAndTheResultsSearchWithThemAndKeepThem()
        {
            using (var app = new AppSession())
            {
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_button");
                // Contract is tapped twice and ends unselected, since a tap toggles a mark. Any
                // gender, permanent and telework yes remain selected.
                var screen = app.Run("tap image_filter_searchMain", "tap filter_genderAny_tv_id", "tap filter_jobpermanent_tv_id", "tap filter_jobContract_tv_id",
                    "tap filter_jobContract_tv_id", "tap filter_teleWorkingYes_tv_id");
                Assert.Contains("filter_jobpermanent_tv_id [TextView]: دائمة {selected}", screen);
                Assert.Contains("filter_jobContract_tv_id [TextView]: عقد\n", screen);
                Assert.Contains("filter_teleWorkingYes_tv_id [TextView]: نعم {selected}", screen);

                // Choosing no for telework unselects yes, because the two act as a single choice.
                // The two slides set the salary range that the labels then show.
                screen = app.Run("tap filter_teleWorkingNo_tv_id", "slide filter_SalaryRange_seekBar left 3", "slide filter_SalaryRange_seekBar right 10");
                Assert.Contains("filter_teleWorkingYes_tv_id [TextView]: نعم\nfilter_teleWorkingNo_tv_id [TextView]: لا {selected}", screen);
                Assert.Contains("filter_salaryMinValue_tv [TextView]: 10000 - 10999 ريال", screen);
                Assert.Contains("filter_salaryMaxValue_tv [TextView]: 3000 - 3999 ريال", screen);

                // The start date dialog uses the Hijri calendar over a fixed range of years.
                Assert.Contains("-- date dialog: Hijri 1430-1450", app.Run("tap filter_startdateval_tv"));
                Assert.Contains("filter_startdateval_tv [TextView]: 1448/7/1 {selected}", app.Run("date 1448 7 1"));

                // Permanent, on site, paid 3000 to 10999 and starting from 1448/7/1, in Riyadh.
                screen = app.Run("tap filter_myPostsBtn");
                // Each title is matched with its trailing newline, so a longer title containing it
                // cannot pass.
                Assert.Contains("search_job_recyclerView [RecyclerView]: 5 rows", screen);
                foreach (var title in new[] { "ممرضة", "مطور تطبيقات جوال", "فني مختبر", "صيدلي", "أخصائي موارد بشرية" })
                    Assert.Contains("cardview_match_TitleTextView [TextView]: " + title + "\n", screen);

                // The adapter is kept so it can be compared by reference after the filter is left
                // without applying.
                var adapter = app.Device.Find<RecyclerView>("search_job_recyclerView").GetAdapter();
                screen = app.Run("tap image_filter_searchMain");
                // Reopening the filter shows the marks chosen before.
                Assert.Contains("filter_genderAny_tv_id [TextView]: الكل {selected}", screen);
                Assert.Contains("filter_jobpermanent_tv_id [TextView]: دائمة {selected}", screen);
                Assert.Contains("filter_teleWorkingNo_tv_id [TextView]: لا {selected}", screen);

                Assert.Contains("search_job_recyclerView [RecyclerView]: 5 rows", app.Run("tap filter_backButton"));
                // Leaving the filter by its back button keeps the same five rows and the same
                // adapter object, so no new search was run.
                Assert.Same(adapter, app.Device.Find<RecyclerView>("search_job_recyclerView").GetAdapter());
            }
        }

        [Fact]
        public void AStartDateKeptWhenItsDialogIsClosedWithoutAPickStillFilters()
        {
            using (var app = new AppSession())
            {
                // A start date is picked first. Reopening the dialog and leaving it with Back must
                // keep that date.
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_button", "tap image_filter_searchMain", "tap filter_startdateval_tv", "date 1448 8 15");
                Assert.Contains("filter_startdateval_tv [TextView]: 1448/8/15 {selected}", app.Run("tap filter_startdateval_tv", "back"));
                // The kept date still narrows the Riyadh results, to four rows.
                Assert.Contains("search_job_recyclerView [RecyclerView]: 4 rows", app.Run("tap filter_myPostsBtn"));
            }
        }

        /// <summary>
        /// The job type is in the test above; a clause by name (work time), two values of one
        /// field (the jobs of either) and the two the filter writes as numbers (specialisation,
        /// travelling).
        /// </summary>
        [Theory]
        [InlineData("filter_workTypeparttime_tv_id", "موظف استقبال|مصمم واجهات المستخدم")]
        [InlineData("filter_jobMiniJobs_tv_id filter_jobInternship_tv_id", "موظف استقبال|متدرب دعم فني")]
        [InlineData("filter_Specilization_HealthWelfare_tv_id", "ممرضة|فني مختبر|صيدلي")]
        [InlineData("travellingtwentyfivepercent_tv", "مهندس شبكات")]
        public void EachKindOfFilterNarrowsTheResultsToItsJobs(string options, string titles)
        {
            using (var app = new AppSession())
            {
                app.Run(Riyadh, "tap skipTextView", "tap guest_search_button", "tap image_filter_searchMain");
                // Options holds one or more view ids separated by spaces, and each is tapped in
                // turn before applying.
                foreach (var option in options.Split(' '))
                    app.Run("tap " + option);
                var screen = app.Run("tap filter_myPostsBtn");
                // The expected row count is the number of titles, so the filter must yield exactly
                // those jobs.
                Assert.Contains("search_job_recyclerView [RecyclerView]: " + titles.Split('|').Length + " rows", screen);
                foreach (var title in titles.Split('|'))
                    Assert.Contains("cardview_match_TitleTextView [TextView]: " + title + "\n", screen);
            }
        }

        /// <summary>
        /// Back from the job reloads the results only when something changed there.
        /// </summary>
        [Fact]
        public void ARowOpensItsJobAndAChangeThereReloadsTheFilteredResults()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The member searches with an empty keyword, narrowed to permanent jobs.
                app.Run("type mainSearchView", "ime mainSearchView search", "tap image_filter_searchMain", "tap filter_jobpermanent_tv_id");
                Assert.Contains("search_job_recyclerView [RecyclerView]: 7 rows", app.Run("tap filter_myPostsBtn"));

                var adapter = app.Device.Find<RecyclerView>("search_job_recyclerView").GetAdapter();
                // Row 6 is the last of the seven. The details screen receives the row's ids, its
                // watch list state, a fragment name and the search filter, which begins with the
                // permanent job type clause.
                var screen = app.Run("item search_job_recyclerView 6");
                Assert.StartsWith("== JobDetailsActivity", screen);
                Assert.Equal("106", app.Extra("JobPostId"));
                Assert.Equal("5", app.Extra("employerId"));
                Assert.Equal("true", app.Extra("IndividualWatchlistStatus"));
                Assert.Equal("7001", app.Extra("WatchListID"));
                Assert.Equal("macthedJobs", app.Extra("fragment"));
                Assert.StartsWith("JobType eq 'PERM' and ", app.Extra("searchFilter"));

                // Leaving the details by their back button with nothing changed keeps the adapter.
                Assert.StartsWith("== SearchMainActivity", app.Run("tap jobdetails_backButton"));
                Assert.Same(adapter, app.Device.Find<RecyclerView>("search_job_recyclerView").GetAdapter());

                // Marking the job as a favourite and going back rebuilds the list with a new
                // adapter, still holding the same seven filtered rows.
                screen = app.Run("item search_job_recyclerView 6", "tap jobdetails_favoriteImageView", "back");
                Assert.StartsWith("== SearchMainActivity", screen);
                Assert.Contains("search_job_recyclerView [RecyclerView]: 7 rows", screen);
                Assert.NotSame(adapter, app.Device.Find<RecyclerView>("search_job_recyclerView").GetAdapter());
            }
        }
    }
}
