/*
 * Tests of the job details screen, reached from search results or from "start JobDetailsActivity"
 * commands that pass extras such as JobPostId, employerId, ApplicationId and fragment. The
 * assertions read the screen dump and also the session server's account state, through
 * app.Server.Account. That includes the stored applications and the watch list, whose order the
 * WatchedJobs helper returns. Guests, members with incomplete accounts, locale changes and a
 * changed salary setting are each run through the same screen.
 */
using System.Linq;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 11: the job details screen (Back reloading the results only after a change:
    /// SearchTests).
    /// </summary>
    public class JobDetailsTests
    {
        [Fact]
        public void AJobFromTheResultsShowsItsFieldsQualificationsAttachmentsAndPlace()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // AppSession.Line returns the dump line for the given id. The row's date text is
                // kept so the details page can be checked against it: only the part from the first
                // colon on must match, since the ids differ.
                var row = AppSession.Line(app.Run("type mainSearchView مطور", "ime mainSearchView search"), "cardview_match_DateTextView");
                var screen = app.Run("item search_job_recyclerView 0");
                Assert.StartsWith("== JobDetailsActivity", screen);
                // Posted as long ago as its row says.
                Assert.EndsWith(row.Substring(row.IndexOf(':')), AppSession.Line(screen, "jobdetails_job_posted_date"));
                Assert.Contains("jobdetails_job_title_text [TextView]: مطور تطبيقات جوال", screen);
                Assert.Contains("jobdetails_job_company_text [TextView]: شركة الحلول الرقمية", screen);
                Assert.Contains("jobdetails_about_Sector_value [TextView]: المعلومات والاتصالات", screen);
                // Its three levels of specialisation, the third one too.
                Assert.Contains("specialisation_value [TextView]: تقنية المعلومات والاتصالات / تقنية المعلومات والاتصالات / تطوير البرمجيات والتطبيقات وتحليلها", screen);
                Assert.Contains("jobdetails_benefits_SalaryFrom_value [TextView]: 5000 - 5999 ريال", screen);
                Assert.Contains("jobdetails_contact_email_value [TextView]: hr@digital.example", screen);
                // Each multi-line string checks order as well as content: section heading, then
                // item name, then its level as a progress bar out of 100.
                Assert.Contains("  [TextView]: المهارات\n  [TextView]: البرمجة بلغة سي شارب\n  [ProgressBar]: 100/100\n", screen);
                Assert.Contains("  [TextView]: العمل ضمن فريق\n  [ProgressBar]: 50/100\n", screen);
                Assert.Contains("  [TextView]: اللغات\n  [TextView]: العربية\n  [ProgressBar]: 100/100\n", screen);
                // Licences show a text under the name instead of a progress bar.
                Assert.Contains("  [TextView]: الرخص\n  [TextView]: رخصة قيادة خاصة\n  [TextView]: مفيد\n", screen);
                Assert.Contains("  [TextView]: الدورات التدريبية\n  [TextView]: تطوير تطبيقات أندرويد\n", screen);
                Assert.Contains("    [TextView]: الوصف الوظيفي.pdf", screen);
                // The map is placed at the job's coordinates at zoom 15. The later tests reuse
                // these same coordinates.
                Assert.Contains("[MapView]: map at 24.7136,46.6753 zoom 15", screen);
            }
        }

        /// <summary>
        /// Without a matched or watched kind the job is one applied to: its batch asks for the
        /// application's fields with its id.
        /// </summary>
        [Fact]
        public void AnAppliedJobAsksForTheFieldsOfItsApplicationsBatch()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Only ApplicationId is passed and no fragment extra, which the summary above
                // calls an applied job.
                var screen = app.Run("start JobDetailsActivity JobPostId=101 employerId=5 ApplicationId=9001");
                Assert.Contains("jobdetails_job_title_text [TextView]: مطور تطبيقات جوال", screen);
                Assert.Contains("  [TextView]: البرمجة بلغة سي شارب\n", screen);
            }
        }

        [Fact]
        public void TheJobLocationIsReadWithADecimalPointWhateverTheLocale()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // RunWithDecimalComma runs the command under a locale that writes decimals with a
                // comma. The expected coordinates are the same as elsewhere, so reading them must
                // not depend on the locale.
                Assert.Contains("[MapView]: map at 24.7136,46.6753", app.RunWithDecimalComma("start JobDetailsActivity JobPostId=101 employerId=5 ApplicationId=9001"));
            }
        }

        [Fact]
        public void AnUnknownJobShowsNoDataAndHiddenSalariesStayHidden()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Job 999 has no data, so the fields show the no-data placeholder and the apply
                // button is present but disabled. "macthedJobs" is the fragment value as the app
                // spells it.
                var screen = app.Run("start JobDetailsActivity JobPostId=999 fragment=macthedJobs");
                Assert.Contains("jobdetails_job_title_text [TextView]: لايوجد بيانات", screen);
                Assert.Contains("jobdetails_contact_email_value [TextView]: لايوجد بيانات", screen);
                Assert.Contains("jobdetails_contactButton [Button]: التقديم على الوظيفة {disabled", screen);

                // The salary row is first shown present, so its absence after the setting changes
                // can only come from the flag.
                Assert.Contains("SalaryFrom_Layout", app.Run("start JobDetailsActivity JobPostId=101 fragment=macthedJobs"));
                // Each boot reads the translations afresh.
                CyreNia.Droid.App.Translation.appsettings.issalaryhidden = "1";
                screen = app.Run("start JobDetailsActivity JobPostId=101 fragment=macthedJobs");
                // The benefits card still shows; only the salary rows go.
                Assert.Contains("jobdetails_benefits_OtherBenefits_value", screen);
                Assert.DoesNotContain("SalaryFrom_Layout", screen);
                Assert.DoesNotContain("SalaryTo_Layout", screen);
            }
        }

        /// <summary>
        /// A null user runs the guest path through the skip link; otherwise the named account signs
        /// in. Only the signed-in member gets the favourite icon, and neither case gets the contact
        /// or feedback buttons.
        /// </summary>
        [Theory]
        [InlineData(null, false)]
        [InlineData("fahad", true)]
        public void AGuestSeesNoFavouriteNorButtonsAndAnIncompleteMemberNoButtons(string user, bool favourite)
        {
            using (var app = new AppSession())
            {
                if (user == null)
                    app.Run("tap skipTextView");
                else
                    app.SignIn(user);
                var screen = app.Run("start JobDetailsActivity JobPostId=101 employerId=5 fragment=macthedJobs");
                Assert.Contains("jobdetails_job_title_text [TextView]: مطور تطبيقات جوال", screen);
                // Comparing the bool covers both cases, presence for the member and absence for
                // the guest.
                Assert.Equal(favourite, screen.Contains("jobdetails_favoriteImageView"));
                Assert.DoesNotContain("jobdetails_contactButton", screen);
                Assert.DoesNotContain("jobdetails_feedbackButton", screen);
            }
        }

        [Fact]
        public void ApplyingStoresTheApplicationClosesWithTheResultsReloadedAndASecondApplyIsRefused()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                app.Run("type mainSearchView شبكات", "ime mainSearchView search", "item search_job_recyclerView 0");
                // Applying closes the details and returns to the search screen with a success
                // toast.
                var screen = app.Run("tap jobdetails_contactButton");
                Assert.StartsWith("== SearchMainActivity", screen);
                Assert.Contains("-- toast: تم إرسال طلبك بنجاح.", screen);
                // The server records the application to job 103, the first row of this search,
                // with status "APPSUB".
                Assert.Equal("APPSUB", app.Server.Account("ahmad").Applications.Single(a => a.JobPostId == "103").Status);

                // Reopening the same row shows the apply button disabled, because the job is now
                // applied to.
                Assert.Contains("jobdetails_contactButton [Button]: التقديم على الوظيفة {disabled", app.Run("item search_job_recyclerView 0"));

                // As a list loaded before the application would open it.
                screen = app.Run("back", "start JobDetailsActivity JobPostId=103 employerId=5 fragment=macthedJobs", "tap jobdetails_contactButton");
                Assert.StartsWith("== JobDetailsActivity", screen);
                // The server refuses the second application, so the screen stays open and a
                // failure toast is shown.
                Assert.Contains("-- toast: تعذّر إرسال طلبك. يرجى المحاولة مرة أخرى.", screen);
            }
        }

        [Fact]
        public void TheFavouriteIconRemovesAWatchedJobAndAddsItAgain()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                var screen = app.Run("type mainSearchView مشاريع", "ime mainSearchView search", "item search_job_recyclerView 0");
                // The jobDetailsFavIcon source marks a watched job, and jobDetailsFavIconUnSelect
                // marks an unwatched one.
                Assert.Contains("jobdetails_favoriteImageView [ImageView]: {src=jobDetailsFavIcon}", screen);
                Assert.Equal(new[] { "106", "102" }, WatchedJobs(app));

                Assert.Contains("jobdetails_favoriteImageView [ImageView]: {src=jobDetailsFavIconUnSelect}", app.Run("tap jobdetails_favoriteImageView"));
                Assert.Equal(new[] { "102" }, WatchedJobs(app));

                Assert.Contains("jobdetails_favoriteImageView [ImageView]: {src=jobDetailsFavIcon}", app.Run("tap jobdetails_favoriteImageView"));
                // The re-added job goes to the end of the server list, so the order becomes 102
                // then 106 rather than the original order.
                Assert.Equal(new[] { "102", "106" }, WatchedJobs(app));
            }
        }

        [Fact]
        public void ContactMailsReadMoreAndTheSectionsToggleAndTheMapOpensThePlace()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                app.Run("start JobDetailsActivity JobPostId=101 employerId=5 fragment=macthedJobs", "tap jobdetails_feedbackButton");
                // The feedback button sends a mailto intent for the job's contact email, the same
                // address shown in the contact card.
                Assert.Equal("mailto:hr@digital.example", app.Device.ExternalIntents.Last().Data.ToString());

                // Tapping read more removes the read-more link itself.
                Assert.DoesNotContain("application_post_readmore_textView", app.Run("tap application_post_readmore_textView"));

                var screen = app.Run("tap jobdetails_collapseButton");
                Assert.Contains("jobdetails_collapseButton [Button]: توسيع الكل", screen);
                // Collapse all hides every section's details layout, and the arrows switch to the
                // down icon.
                Assert.DoesNotContain("detailsLinearLayout", screen);
                Assert.Contains("jobdetails_cardview_benefits_arrowImageView [ImageView]: {src=JobsDetailsArrowDown}", screen);

                // Expand all reopens everything. The benefits section is then closed by its
                // heading and the contact section by its arrow, showing that both toggle.
                screen = app.Run("tap jobdetails_collapseButton", "tap jobdetails_cardview_benefits_headingLayout", "tap jobdetails_cardview_contact_arrowImageView");
                Assert.Contains("jobdetails_collapseButton [Button]: طي الكل", screen);
                Assert.Contains("jobdetails_cardview_method_detailsLinearLayout", screen);
                Assert.DoesNotContain("jobdetails_cardview_benefits_detailsLinearLayout", screen);
                Assert.DoesNotContain("jobdetails_cardview_contact_detailsLinearLayout", screen);
                // Tapping the heading again reopens benefits. Device.Screen then reads the current
                // dump without sending a command.
                Assert.Contains("jobdetails_cardview_benefits_headingLayout", app.Run("tap jobdetails_cardview_benefits_headingLayout"));
                Assert.Contains("jobdetails_cardview_benefits_detailsLinearLayout", app.Device.Screen());

                app.Run("tap jobdetails_work_location_map");
                // The map opens a geo intent with the same coordinates shown on the map.
                Assert.Equal("geo:24.7136,46.6753", app.Device.ExternalIntents.Last().Data.ToString());
            }
        }

        /// <summary>
        /// The ids come back in the server's watch-list order, which the order-sensitive assertions
        /// above rely on.
        /// </summary>
        static string[] WatchedJobs(AppSession app)
        {
            return app.Server.Account("ahmad").WatchList.Select(w => w.JobPostId).ToArray();
        }
    }
}
