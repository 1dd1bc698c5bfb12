/*
 * Tests of the member profile screen. They cover the header fields, the collapsible sections
 * toggled by headings, arrows and the collapse-all button, and how licences are shown for
 * different accounts. Some accounts must first pass the terms or mobile confirmation steps before
 * reaching home. One test waits on the static TmpObject.ProfileBatchDetailContainer, which the
 * home screen fills while the profile waits offline, before expanding the sections.
 */
using System.Text.RegularExpressions;
using CyreNia.Models;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The member's profile, opened from the home screen's drawer.
    /// </summary>
    public class ProfileTests
    {
        [Fact]
        public void TheProfileShowsThePersonalDataAndPreferences()
        {
            using (var app = new AppSession())
            {
                var screen = app.Open("ahmad", "mainMenuProfile");
                // The joined string pins the exact order and adjacency of the five header lines.
                Assert.Contains("profile_first_second_name [TextView]: أحمد محمد\nprofile_last_name [TextView]: عبدالله الغامدي\n"
                    + "profile_user_name [TextView]: ahmad\nprofile_titles [TextView]: مطور برمجيات\nprofile_id_number [TextView]: 1087654321", screen);
                Assert.Contains("profile_percentage [TextView]: 80 %", screen);
                // The personal info section starts collapsed.
                Assert.DoesNotContain("profile_personal_info_details", screen);

                // Tapping a section header expands that section.
                screen = app.Run("tap profile_info_header", "tap profile_preference_header");
                Assert.Contains("profile_date_of_birth [TextView]: 14/03/1995", screen);
                Assert.Contains("profile_address [TextView]: 7421، شارع العليا، حي العليا، الرياض، 12211\n  profile_address_info [TextView]: العنوان", screen);
                Assert.Contains("profile_shift_type [TextView]: نهاري", screen);
                Assert.Contains("profile_about_Me [TextView]: مطور تطبيقات جوال بخبرة ثلاث سنوات.", screen);
            }
        }

        [Fact]
        public void AMansLicencesShowOnceEvenWhenTheProfileResumes()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuProfile");
                // The licences are expanded, then another activity is opened and closed so the
                // profile resumes.
                var screen = app.Run("tap profile_licenses_arrow", "start SettingsActivity", "back");
                Assert.StartsWith("== ProfileActivity", screen);
                Assert.Contains("profile_licenses_details [LinearLayout]\n    [TextView]: رخصة القيادة\n    [TextView]: نعم\n    [TextView]: فئة رخصة القيادة\n"
                    + "    [TextView]: خاصة\n    [TextView]: نوع الرخصة\n    [TextView]: رخصة قيادة خاصة", screen);
                // Exactly one match proves resuming did not add the licence rows a second time.
                Assert.Single(Regex.Matches(screen, "رخصة قيادة خاصة"));
            }
        }

        [Fact]
        public void ExpandAllBeforeTheProfileIsShownBindsTheSectionsAlreadyLoaded()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The home screen loads the sections as the profile opens; the profile itself
                // waits for the connection.
                var screen = app.Run("offline", "tap hamburger", "menu mainMenuProfile", "dialog positive");
                Assert.StartsWith("== ProfileActivity", screen);
                // The test waits until the second batch of profile details is stored in the static
                // container, then expects Expand all to bind what is already there.
                app.WaitFor(_ => TmpObject.ProfileBatchDetailContainer?.ProfileBatchDetail_2 != null);
                Assert.Contains("[TextView]: جامعة الملك سعود", app.Run("tap profile_group_collapsebutton"));
            }
        }

        /// <summary>
        /// Each member's profile binds all of its rows (issue 21).
        /// </summary>
        [Fact]
        public void AWomansProfileShowsHerDataAndHidesTheLicenceCard()
        {
            using (var app = new AppSession())
            {
                // Her terms first, then home.
                app.SignIn("noura");
                // This account must accept the terms before reaching home.
                var screen = app.Run("tap terms_agreementButton", "tap terms_signInButton", "tap hamburger", "menu mainMenuProfile", "tap profile_group_collapsebutton");
                Assert.Contains("profile_date_of_birth [TextView]: 25/01/1999", screen);
                Assert.Contains("profile_mobile [TextView]: +966505678901", screen);
                Assert.Contains("profile_email [TextView]: noura@mail.example", screen);
                Assert.Contains("profile_address [TextView]: 1507، شارع الثمامة، حي الصحافة، الرياض، 13315", screen);
                Assert.Contains("profile_shift_type [TextView]: نهاري", screen);
                Assert.Contains("profile_about_Me [TextView]: مصممة جرافيك بخبرة سنتين.", screen);
                Assert.DoesNotContain("profile_cardview_licenses", screen);
                // No licence card and no licence word appear anywhere for this account.
                Assert.DoesNotContain("رخصة", screen);
            }
        }

        [Fact]
        public void AManWithoutALicenceCategoryHasNoLicenceRows()
        {
            using (var app = new AppSession())
            {
                // His mobile number confirmed first, then home.
                app.SignIn("fahad");
                // This account must confirm a mobile number with a code before reaching home.
                app.EnterMobile("598765432");
                app.EnterCode();
                var screen = app.Run("tap hamburger", "menu mainMenuProfile", "tap profile_group_collapsebutton");
                Assert.Contains("profile_date_of_birth [TextView]: 05/02/2000", screen);
                Assert.Contains("profile_mobile [TextView]: +966598765432", screen);
                Assert.Contains("profile_email [TextView]: fahad@mail.example", screen);
                Assert.Contains("profile_teleworking [TextView]: نعم", screen);
                // Removing the indentation shows the licence details layout directly followed by
                // the training header, so it has no rows.
                Assert.Contains("profile_licenses_details [LinearLayout]\nprofile_training_header", screen.Replace("  ", ""));
            }
        }

        [Fact]
        public void EachSectionShowsItsRows()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuProfile");
                var screen = app.Run("tap profile_group_collapsebutton");
                // Each section's details layout is followed directly by its label and value rows.
                Assert.Contains("profile_education_details [LinearLayout]\n  [TextView]: المؤهل\n  [TextView]: بكالوريوس\n  [TextView]: التخصص\n  [TextView]: علوم الحاسب", screen);
                Assert.Contains("profile_experience_details [LinearLayout]\n  [TextView]: المسمى الوظيفي\n  [TextView]: مطور تطبيقات", screen);
                Assert.Contains("profile_skills_details [LinearLayout]\n  [TextView]: البرمجة بلغة سي شارب\n  [ProgressBar]: 90/100", screen);
                Assert.Contains("[TextView]: إدارة الوقت\n  [ProgressBar]: 60/100", screen);
                Assert.Contains("profile_training_details [LinearLayout]\n  [TextView]: الدورة\n  [TextView]: تطوير تطبيقات أندرويد", screen);
                Assert.Contains("profile_reference_details [LinearLayout]\n  [TextView]: الاسم\n  [TextView]: سعد القحطاني", screen);
            }
        }

        [Fact]
        public void CollapseAllExpandAllArrowsAndHeadingsToggleTheSectionsAndBackLeaves()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuProfile");
                var screen = app.Run("tap profile_group_collapsebutton");
                Assert.Contains("profile_group_collapsebutton [Button]: طي الكل", screen);
                // After Expand all, each arrow shows the pull-up icon and its details sit directly
                // under it.
                Assert.Contains("profile_training_arrow [ImageView]: {src=ic_profile_pullup}\nprofile_training_details", screen);

                screen = app.Run("tap profile_group_collapsebutton");
                Assert.Contains("profile_group_collapsebutton [Button]: توسيع الكل", screen);
                Assert.Contains("profile_training_arrow [ImageView]: {src=ic_profile_Pulldown}", screen);
                // After Collapse all, no details layout remains in the dump.
                Assert.DoesNotContain("_details", screen);

                screen = app.Run("tap profile_experience_header");
                // A single heading tap expands only that section, and its arrow uses arrow_down, a
                // different icon from the one Expand all uses.
                Assert.Contains("profile_experience_arrow [ImageView]: {src=arrow_down}\nprofile_experience_details", screen);
                screen = app.Run("tap profile_experience_arrow", "tap profile_skills_arrow");
                // The same section's arrow closes it again, while the skills arrow opens skills.
                Assert.DoesNotContain("profile_experience_details", screen);
                Assert.Contains("profile_skills_arrow [ImageView]: {src=arrow_down}\nprofile_skills_details", screen);

                // The back icon returns to the main screen.
                Assert.StartsWith("== MainActivity", app.Run("tap profile_back_iv"));
            }
        }
    }
}
