/*
 * Drives a signed-in session through the application details screen with scripted commands and
 * checks the rendered screen text. Each test builds its own AppSession in a using block, so server
 * records, toasts and external intents start fresh and are disposed at the end. app.Run takes
 * commands in order and returns a text dump of the screen after the last one. Each view is written
 * as its id, its widget type in brackets and its value, with flags such as disabled or the
 * background drawable in braces. The assertions match substrings of that dump, and server-side
 * effects are read back through app.Server.
 */
using System.Linq;
using CyreNia.Droid;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 14: an application's details, its feedback request, contact mail, sections and map.
    /// </summary>
    public class ApplicationDetailsTests
    {
        /// <summary>
        /// Placeholder the screen puts in a field whose data is missing; the no-data test checks it
        /// on the title, salary and mobility rows.
        /// </summary>
        const string NoData = "لايوجد بيانات";

        [Fact]
        public void AnApplicationOpensFromTheHomeTabWithTheJobAndTheApplication()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Tab 1 is the applied jobs tab and row 0 opens its details. Sections open
                // collapsed, so the collapse button is tapped to expand them all before any field
                // can be read.
                var screen = app.Run("tab 1", "item recyclerView 0", "tap application_post_collapseButton");
                // Each dump begins with the name of the activity in front, so StartsWith checks
                // which screen is showing.
                Assert.StartsWith("== ApplicationPostActivity", screen);
                Assert.Contains("jobTitleTextView [TextView]: مطور تطبيقات جوال", screen);
                // Posted days ago (the seed's 2026-12-10), not today.
                Assert.Matches(@"postedDateTextView \[TextView\]: منذ \d+ يوم", screen);
                Assert.Contains("jobdetails_cardview_about_applicationStatusTextView [TextView]: مدعو للمقابلة", screen);
                Assert.Contains("jobdetails_cardview_about_JobIdTextView [TextView]: 9001", screen);
                // The salary range shows here because the hide-salary setting is not set to 1 in
                // this session, unlike the jobs-screen test below.
                Assert.Contains("jobdetails_cardview_about_SalaryTextView [TextView]: 5000 - 5999 ريال", screen);
                Assert.Contains("jobdetails_cardview_about_SectorTextView [TextView]: المعلومات والاتصالات", screen);
                Assert.Contains("jobdetails_cardview_about_ExperienceTextView [TextView]: من سنة إلى 3 سنوات", screen);
                // Applied and desired-start dates are printed as day/month/year, so any change to
                // date formatting breaks these two lines.
                Assert.Contains("jobdetails_cardview_about_AppliedDateTextView [TextView]: 01/07/1448", screen);
                Assert.Contains("jobdetails_cardview_about_DesiredStartTextView [TextView]: 23/08/1448", screen);
                // The notes text is matched without its view id, so only the text itself is
                // pinned.
                Assert.Contains("[TextView]: تمت دعوتك لمقابلة في مقر الشركة، يرجى إحضار الهوية.", screen);
                Assert.Contains("application_coverletter_file_ContentTextView [TextView]: cover_letter.pdf", screen);
                Assert.Contains("jobdetails_cardview_location_addressTextView [TextView]: طريق الملك فهد الرياض منطقة الرياض المملكة العربية السعودية", screen);
                Assert.Contains("[TextView]: الوصف الوظيفي.pdf", screen);
                // The map position is printed as latitude,longitude with a dot; the next test
                // expects the same text under a comma-decimal locale.
                Assert.Contains("[MapView]: map at 24.7136,46.6753", screen);
                // When feedback is allowed, the button has no disabled flag and uses the blue
                // background.
                Assert.Contains("application_post_feedbackButton [Button]: طلب ملاحظات {bg=roundedbutton_bkg_blue}", screen);
            }
        }

        [Fact]
        public void TheJobLocationIsReadWithADecimalPointWhateverTheLocale()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // RunWithDecimalComma runs the same commands under a locale whose decimal
                // separator is a comma. The expected map text is unchanged, so reading the
                // location must not follow the culture.
                Assert.Contains("[MapView]: map at 24.7136,46.6753", app.RunWithDecimalComma("tab 1", "item recyclerView 0", "tap application_post_collapseButton"));
            }
        }

        /// <summary>
        /// The jobs screen's applied tab lists the applications with their companies; its rows
        /// send fragment and watch-list extras and no employerId, and the details load from the
        /// job and application ids. A submitted application has no notes, cover letter or
        /// attachments, and no feedback; the setting hides the salary row.
        /// </summary>
        [Fact]
        public void TheJobsScreenTabListsTheApplicationsAndOpensASubmittedOneWithItsEmptySectionsAndTheSalaryHidden()
        {
            using (var app = new AppSession())
            {
                // Open signs in and picks the drawer item, so this test starts on the jobs screen
                // rather than home.
                app.Open("ahmad", "mainMenuJobs");
                // The setting is changed on the shared translation object before the tab and the
                // details load, because the last part of the test expects the salary row to be
                // gone.
                App.Translation.appsettings.issalaryhidden = "1";
                var screen = app.Run("tab 1");
                // The jobs screen lists the same four applications as the home tab, and row 2 is
                // the submitted one.
                Assert.Contains("recyclerView [RecyclerView]: 4 rows", screen);
                Assert.Contains("cardview_appliedjob_CompanyDetailsTextView [TextView]: مستشفى الرعاية التخصصي", screen);
                screen = app.Run("item recyclerView 2", "tap application_post_collapseButton");
                Assert.Contains("jobTitleTextView [TextView]: صيدلي", screen);
                Assert.Contains("jobdetails_cardview_about_applicationStatusTextView [TextView]: مقدم", screen);
                Assert.Contains("[TextView]: لا توجد ملاحظات.", screen);
                Assert.Contains("application_cover_coverletterTitleTextView [TextView]: لا يوجد خطاب تقديم.", screen);
                // The trailing newline shows the cover letter file view is present with an empty
                // value, which the dump writes with no colon.
                Assert.Contains("application_coverletter_file_ContentTextView [TextView]\n", screen);
                // The attachments card is left out of the dump entirely rather than shown empty.
                Assert.DoesNotContain("application_post_cardview_attachments", screen);
                Assert.DoesNotContain("jobdetails_cardview_about_SalaryTextView", screen);
                // A submitted application cannot ask for feedback, so the button is disabled and
                // grey.
                Assert.Contains("application_post_feedbackButton [Button]: طلب ملاحظات {disabled, bg=roundedbutton_bkg_gray}", screen);
            }
        }

        [Fact]
        public void WithNoDataEveryValueSaysSoAndBothButtonsAreGreyAndOff()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Starts the details screen directly, with the ids passed as the JobPostId and
                // ApplicationId extras and a job post id that has no data.
                var screen = app.Run("start ApplicationPostActivity JobPostId=999 ApplicationId=9001", "tap application_post_collapseButton");
                Assert.Contains("jobTitleTextView [TextView]: " + NoData, screen);
                Assert.Contains("jobdetails_cardview_about_SalaryTextView [TextView]: " + NoData, screen);
                Assert.Contains("jobdetails_cardview_location_mobilityTextView [TextView]: " + NoData, screen);
                // The contact button is disabled and grey in this state as well.
                Assert.Contains("application_post_contactButton [Button]: التواصل مع صاحب العمل {disabled, bg=roundedbutton_bkg_gray}", screen);
                Assert.Contains("application_post_feedbackButton [Button]: طلب ملاحظات {disabled, bg=roundedbutton_bkg_gray}", screen);
                // The read-more link is absent when there is no data.
                Assert.DoesNotContain("application_post_readmoreTextView", screen);
            }
        }

        /// <summary>
        /// A scheduled interview whose date has passed allows feedback; the server keeps the
        /// request, so the application then shows it and allows no other. One still to come does
        /// not (the seed's interview on 2070-01-20).
        /// </summary>
        [Fact]
        public void FeedbackIsAskedOnceAfterTheInterviewAndTheServerKeepsIt()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Row 3 opens without expanding, and its feedback button is already disabled.
                var screen = app.Run("tab 1", "item recyclerView 3");
                Assert.Contains("application_post_feedbackButton [Button]: طلب ملاحظات {disabled, bg=roundedbutton_bkg_gray}", screen);

                // Row 1's feedback tap sends the request. The screen then closes back to home and
                // raises the success toast.
                screen = app.Run("back", "item recyclerView 1", "tap application_post_feedbackButton");
                Assert.StartsWith("== MainActivity", screen);
                Assert.Equal("تم إرسال طلب الملاحظات بنجاح.", app.Device.Toasts.Last());
                // The application is read from the server's account record, to prove the request
                // was stored and not only shown on screen.
                var application = app.Server.Account("ahmad").Applications.Single(a => a.Id == "9002");
                Assert.Equal("FDBREQ", application.Status);
                Assert.NotNull(application.FeedbackRequestedOn);

                // Reopening row 1 loads it again, so the new status text and the disabled button
                // come from the stored request.
                screen = app.Run("item recyclerView 1", "tap application_post_collapseButton");
                Assert.Contains("jobdetails_cardview_about_applicationStatusTextView [TextView]: طلب تغذية راجعة", screen);
                Assert.Contains("application_post_feedbackButton [Button]: طلب ملاحظات {disabled, bg=roundedbutton_bkg_gray}", screen);
            }
        }

        [Fact]
        public void ContactMapReadMoreAndTheSectionsActAndBackLeaves()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                var screen = app.Run("tab 1", "item recyclerView 3");
                // Sections start collapsed: the button offers to expand all, and the about card's
                // details are not in the dump.
                Assert.Contains("application_post_collapseButton [Button]: توسيع الكل", screen);
                Assert.DoesNotContain("jobdetails_cardview_about_detailsLinearLayout", screen);
                screen = app.Run("tap application_post_collapseButton");
                Assert.Contains("application_post_collapseButton [Button]: طي الكل", screen);
                // Expanding all turns each card's arrow to the collapse icon.
                Assert.Contains("jobdetails_cardview_about_arrowImageView [ImageView]: {src=ic_collapse}", screen);
                Assert.Contains("application_post_readmoreTextView [TextView]: اقرأ المزيد", screen);
                // Tapping read more removes the link itself.
                screen = app.Run("tap application_post_readmoreTextView");
                Assert.DoesNotContain("application_post_readmoreTextView", screen);

                // Contact and map taps leave the app through external intents, which the device
                // records in order: a mailto for the employer's mail, then a geo URI for the job's
                // position.
                app.Run("tap application_post_contactButton", "tap mapFragmentContainer");
                Assert.Equal(new[] { "mailto:careers@albahr.example", "geo:21.4858,39.1925" }, app.Device.ExternalIntents.Select(i => i.Data.ToString()));

                // Collapsing all hides every section's details again.
                screen = app.Run("tap application_post_collapseButton");
                Assert.Contains("application_post_collapseButton [Button]: توسيع الكل", screen);
                Assert.DoesNotContain("jobdetails_cardview_location_detailsLinearLayout", screen);
                // A card's arrow and its heading layout each toggle only that card, so the
                // location card stays collapsed.
                screen = app.Run("tap jobdetails_cardview_about_arrowImageView", "tap application_cardview_notes_headingLayout");
                Assert.Contains("jobdetails_cardview_about_detailsLinearLayout", screen);
                Assert.Contains("application_post_cardview_notes_detailsLinearLayout", screen);
                Assert.DoesNotContain("jobdetails_cardview_location_detailsLinearLayout", screen);
                // A tap on the notes arrow closes the notes card again.
                Assert.DoesNotContain("application_post_cardview_notes_detailsLinearLayout", app.Run("tap application_post_cardview_notes_arrowImageView"));

                // The screen's own back image returns to home.
                Assert.StartsWith("== MainActivity", app.Run("tap backImageView"));
            }
        }
    }
}
