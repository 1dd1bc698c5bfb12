using System.Text.RegularExpressions;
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
                Assert.Contains("profile_first_second_name [TextView]: أحمد محمد\nprofile_last_name [TextView]: عبدالله الغامدي\n"
                    + "profile_user_name [TextView]: ahmad\nprofile_titles [TextView]: مطور برمجيات\nprofile_id_number [TextView]: 1087654321", screen);
                Assert.Contains("profile_percentage [TextView]: 80 %", screen);
                Assert.DoesNotContain("profile_personal_info_details", screen);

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
                var screen = app.Run("tap profile_licenses_arrow", "start SettingsActivity", "back");
                Assert.StartsWith("== ProfileActivity", screen);
                Assert.Contains("profile_licenses_details [LinearLayout]\n    [TextView]: رخصة القيادة\n    [TextView]: نعم\n    [TextView]: فئة رخصة القيادة\n"
                    + "    [TextView]: خاصة\n    [TextView]: نوع الرخصة\n    [TextView]: رخصة قيادة خاصة", screen);
                Assert.Single(Regex.Matches(screen, "رخصة قيادة خاصة"));
            }
        }

        [Fact]
        public void AWomansLicenceCardIsHidden()
        {
            using (var app = new AppSession())
            {
                // Her questionnaire first, then home.
                app.SignIn("sara");
                var screen = app.Run("tap terms_signInButton", "tap questionary_agreementButton", "tap 11", "tap questionary_continueButton",
                    "tap hamburger", "menu mainMenuProfile", "tap profile_group_collapsebutton");
                Assert.Contains("[TextView]: التمريض", screen);
                Assert.DoesNotContain("profile_cardview_licenses", screen);
                Assert.DoesNotContain("رخصة", screen);
            }
        }

        [Fact]
        public void EachSectionShowsItsRows()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuProfile");
                var screen = app.Run("tap profile_group_collapsebutton");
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
                Assert.Contains("profile_training_arrow [ImageView]: {src=ic_profile_pullup}\nprofile_training_details", screen);

                screen = app.Run("tap profile_group_collapsebutton");
                Assert.Contains("profile_group_collapsebutton [Button]: توسيع الكل", screen);
                Assert.Contains("profile_training_arrow [ImageView]: {src=ic_profile_Pulldown}", screen);
                Assert.DoesNotContain("_details", screen);

                screen = app.Run("tap profile_experience_header");
                Assert.Contains("profile_experience_arrow [ImageView]: {src=arrow_down}\nprofile_experience_details", screen);
                screen = app.Run("tap profile_experience_arrow", "tap profile_skills_arrow");
                Assert.DoesNotContain("profile_experience_details", screen);
                Assert.Contains("profile_skills_arrow [ImageView]: {src=arrow_down}\nprofile_skills_details", screen);

                Assert.StartsWith("== MainActivity", app.Run("tap profile_back_iv"));
            }
        }
    }
}
