/*
 * Checks the settings, about, contact and complaint screens, reached from a member's main menu or
 * a guest's drawer. Members see reset password, complaints and log out beside about, while guests
 * see only about. Contact is checked through the external intents the device records. Complaints
 * are checked with the connection lost and with the server stopped.
 */
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Settings, about, contact and complaints, opened from the drawers.
    /// </summary>
    public class SettingsTests
    {
        [Fact]
        public void AMembersSettingsOpenTheirScreensAndLogOutAfterAsking()
        {
            using (var app = new AppSession())
            {
                var screen = app.Open("ahmad", "mainMenuSettings");
                // One string pins the order and nesting of the rows: each title sits two spaces
                // inside its LinearLayout, and log out comes last.
                Assert.Contains("settings_title_TextView [TextView]: الإعدادات\nsettings_linear_reset_pwd [LinearLayout]\n"
                    + "  settings_reset_password_TitleTextView [TextView]: إعادة تعيين كلمة المرور\nsettings_linear_complaints [LinearLayout]\n"
                    + "  settings_complaints_TitleTextView [TextView]: الشكاوى\nsettings_about_TitleTextView [TextView]: حول التطبيق\n"
                    + "settings_log_out_button [Button]: تسجيل الخروج", screen);
                Assert.StartsWith("== AboutActivity", app.Run("tap settings_about_TitleTextView"));
                // Back returns to settings before each next entry is tapped.
                Assert.StartsWith("== ComplaintsActivity", app.Run("back", "tap settings_complaints_TitleTextView"));
                Assert.StartsWith("== ForgotPasswordActivity", app.Run("back", "tap settings_reset_password_TitleTextView"));

                screen = app.Run("back", "tap settings_log_out_button");
                // Log out asks first: the negative button stays on settings, and the positive one
                // ends at sign-in.
                Assert.Contains("-- dialog: تسجيل الخروج\n   هل أنت متأكد؟\n   [positive] نعم  [negative] لا", screen);
                Assert.StartsWith("== SettingsActivity", app.Run("dialog negative"));
                Assert.StartsWith("== SignInActivity", app.Run("tap settings_log_out_button", "dialog positive"));
            }
        }

        [Fact]
        public void AGuestsSettingsHideResetPasswordComplaintsAndLogout()
        {
            using (var app = new AppSession())
            {
                var screen = app.Run("tap skipTextView", "tap guestsearch_hamburger_icon", "menu side_ouraccomplishments");
                Assert.Contains("settings_about_TitleTextView [TextView]: حول التطبيق", screen);
                Assert.DoesNotContain("settings_reset_password", screen);
                Assert.DoesNotContain("settings_complaints", screen);
                // The prefix covers the log out button and any other log-out view.
                Assert.DoesNotContain("settings_log_", screen);
            }
        }

        [Fact]
        public void AboutShowsTheTermsAndBackLeaves()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuSettings");
                var screen = app.Run("tap settings_about_TitleTextView");
                Assert.Contains("about_header [TextView]: حول التطبيق\nterms_title [TextView]: الشروط والأحكام\n"
                    + "terms_description [TextView]: باستخدامك هذا التطبيق فإنك توافق على الشروط والأحكام وسياسة الخصوصية الخاصة بالخدمة.", screen);
                Assert.StartsWith("== SettingsActivity", app.Run("tap back_image_view"));
            }
        }

        [Fact]
        public void ContactDialsAndWritesAndBackLeaves()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuContactUs");
                var screen = app.Run("tap contact_phonetextView");
                // The phone tap hands a dial intent to the system instead of opening an app
                // screen; the email tap hands it a view intent with a mailto address.
                Assert.Contains("-- intent: android.intent.action.DIAL tel:920000000", screen);
                screen = app.Run("tap contact_emailView");
                Assert.Contains("-- intent: android.intent.action.VIEW mailto:care@support.example", screen);
                // Exactly two intents were recorded, one for each tap.
                Assert.Equal(2, app.Device.ExternalIntents.Count);
                Assert.StartsWith("== MainActivity", app.Run("tap contact_back"));
            }
        }

        [Fact]
        public void ComplaintsShowTheMembersCardsExpandAndCollapseAndNeedTheConnection()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuSettings");
                var screen = app.Run("tap settings_complaints_TitleTextView");
                // Both complaint cards start collapsed with their arrows pointing right, and the
                // button offers to expand all.
                Assert.Contains("complaint_Header [TextView]: الشكاوى\ncomplaints_collapseButton [Button]: توسيع الكل\nFavoritesCardrecyclerView [RecyclerView]: 2 rows", screen);
                Assert.Contains("complaints_cardview_TitleTextView [TextView]: تأخر الرد على طلب التوظيف\n      complaints_cardview_arrowImageView [ImageView]: {src=cardle_right}\n  #1", screen);

                // The button expands every card and its label flips. The details of both
                // complaints show, including the closing date of the closed one.
                screen = app.Run("tap complaints_collapseButton");
                Assert.Contains("complaints_collapseButton [Button]: طي الكل", screen);
                Assert.Contains("complaints_cardview_complaintid [TextView]: 5001", screen);
                Assert.Contains("complaints_cardview_createdon [TextView]: 20/06/1448", screen);
                Assert.Contains("complaints_cardview_status [TextView]: قيد المعالجة", screen);
                Assert.Contains("complaints_cardview_description [TextView]: تم تحويل الشكوى إلى الجهة المختصة.", screen);
                Assert.Contains("complaints_cardview_status [TextView]: مغلقة", screen);
                Assert.Contains("complaints_cardview_closedon [TextView]: 28/04/1448", screen);

                // A row's own arrow collapses only that card: the first complaint's id leaves the
                // screen while the second's stays.
                screen = app.Run("item FavoritesCardrecyclerView 0 complaints_cardview_arrowImageView");
                Assert.Contains("{src=arrow_up}\n  #1", screen);
                Assert.DoesNotContain("5001", screen);
                Assert.Contains("5002", screen);

                // Offline, the expand-all tap only shows the connection dialog, and the cards keep
                // their state.
                screen = app.Run("offline", "tap complaints_collapseButton");
                Assert.Contains("-- dialog\n   الاتصال بالإنترنت غير متاح. تأكد من الاتصال ثم حاول مرة أخرى", screen);
                Assert.Contains("5002", screen);
            }
        }

        [Fact]
        public void ComplaintsThatCannotBeLoadedLeaveTheScreenOpen()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuSettings");
                // The server is gone while the phone still reports a connection.
                app.Server.Dispose();
                var screen = app.Run("tap settings_complaints_TitleTextView");
                // The failed load leaves the screen open with its header.
                Assert.StartsWith("== ComplaintsActivity", screen);
                Assert.Contains("complaint_Header [TextView]: الشكاوى", screen);
            }
        }
    }
}
