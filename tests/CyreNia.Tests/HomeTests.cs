/*
 * Exercises the member's home screen and the guest screen through scripted taps, tabs, drawer
 * items and dialogs. Each test checks the screen dump, the device's records and the session state.
 * Tab 0 holds the announcements in a carousel and a list, tab 1 the applied jobs, and tab 2 the
 * member's programmes. Logging out, from the drawer or with Back, goes through a confirm dialog
 * and ends the stored session. Other tests cut the connection or dispose the server to show how
 * screens behave when loading fails.
 */
using CyreNia.Droid;
using CyreNia.Models;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The home screen (issue 12): its tabs, announcements, drawer, search, logout and Back.
    /// </summary>
    public class HomeTests
    {
        /// <summary>
        /// Alert text shown when a tab is chosen while the device is offline.
        /// </summary>
        const string NoInternet = "الاتصال بالإنترنت غير متاح. تأكد من الاتصال ثم حاول مرة أخرى";

        [Fact]
        public void HomeOpensWithTranslatedTabsAndDrawerAndTheAnnouncementsInCarouselAndList()
        {
            using (var app = new AppSession())
            {
                var screen = app.SignIn("ahmad");
                Assert.StartsWith("== MainActivity", screen);
                Assert.Contains("mainSearchView [EditText]: (hint: ابحث عن وظيفة)", screen);
                // The selected tab is written in brackets, here the first one.
                Assert.Contains("tabLayout [TabLayout]: [الإعلانات] | الوظائف المتقدَّم لها | برامجي", screen);
                // Carousel pages count from zero: page 0 of 2 is the first of two.
                Assert.Contains("carouselViewpager [ViewPager]: page 0 of 2", screen);
                // Only the open brace is matched, so any bitmap passes; only its presence is
                // checked.
                Assert.Contains("imageView [ImageView]: {bitmap", screen);
                Assert.Contains("textView [TextView]: معرض التوظيف السنوي", screen);
                Assert.Contains("recyclerView [RecyclerView]: 2 rows", screen);
                Assert.Contains("titleTextView [TextView]: وظائف تمريض في الرياض", screen);

                // Pages the carousel and opens the drawer. The indicator is read from the live
                // view to check that it followed the page.
                screen = app.Run("page 1 carouselViewpager", "tap hamburger");
                Assert.Contains("textView [TextView]: تحديث برنامج دعم الباحثين عن عمل", screen);
                Assert.Equal(1, app.Device.Find<CirclePageIndicator>("carouselIndicator").CurrentPage);
                // Menu titles come from App.Translation, so the check follows whichever
                // translation is loaded.
                Assert.Contains("mainMenuJobs [MenuItem]: " + App.Translation.menu.menuJobs, screen);
                Assert.Contains("mainMenuLogout [MenuItem]: " + App.Translation.menu.menuLogout, screen);
            }
        }

        [Fact]
        public void ATappedAnnouncementOpensWithItsImageTitleAndDescription()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Row 1 of the announcement list opens the announcement's own screen.
                var screen = app.Run("item recyclerView 1");
                Assert.StartsWith("== AnnouncementActivity", screen);
                Assert.Contains("Annoucement_image [ImageView]: {bitmap", screen);
                Assert.Contains("annoucement_title [TextView]: دورة مجانية في كتابة السيرة الذاتية", screen);
                Assert.Contains("annoucement_description [TextView]: سجّل في الدورة عبر التطبيق قبل نهاية الشهر.", screen);
                Assert.StartsWith("== MainActivity", app.Run("tap btn_BackFromAnnoucement"));
            }
        }

        [Fact]
        public void AnAnnouncementWhoseImageCannotBeLoadedShowsItsTitleAndDescription()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The server is gone while the phone still reports a connection.
                app.Server.Dispose();
                // The image cannot load, but the title and description still show.
                var screen = app.Run("item recyclerView 1");
                Assert.StartsWith("== AnnouncementActivity", screen);
                Assert.Contains("annoucement_title [TextView]: دورة مجانية في كتابة السيرة الذاتية", screen);
                Assert.Contains("annoucement_description [TextView]: سجّل في الدورة عبر التطبيق قبل نهاية الشهر.", screen);
            }
        }

        /// <summary>
        /// A row opens its application: ApplicationDetailsTests.
        /// </summary>
        [Fact]
        public void AppliedJobsTabMergesCompaniesAndJobsAndALongPressOffersThePopup()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                var screen = app.Run("tab 1");
                // Each row shows the job title, its company and its status.
                Assert.Contains("recyclerView [RecyclerView]: 4 rows", screen);
                Assert.Contains("cardview_appliedjob_TitleTextView [TextView]: محاسب", screen);
                Assert.Contains("cardview_appliedjob_CompanyDetailsTextView [TextView]: مجموعة البحر للتجارة", screen);
                Assert.Contains("cardview_appliedjob_ApplicationStatusTextView [TextView]: مدعو للمقابلة", screen);

                // A long press on a row opens a popup whose details item appears in the dump.
                Assert.Contains("popup_job_details: عرض التفاصيل", app.Run("longtap recyclerView 3"));
            }
        }

        [Fact]
        public void MyProgrammesTabListsOnlyTheMembersProgrammesAndOpensOne()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                var screen = app.Run("tab 2");
                // Only the member's own programmes are listed, one row here.
                Assert.Contains("recyclerView [RecyclerView]: 1 rows", screen);
                Assert.Contains("cardview_program_titleTextview [TextView]: برنامج دعم الباحثين عن عمل", screen);
                Assert.StartsWith("== ProgramActivity", app.Run("item recyclerView 0"));
                // Opening a programme from this tab records it in TmpObject.ProgramPreviousPage.
                Assert.Equal(EnumGlobal.Program.MyProgram, TmpObject.ProgramPreviousPage);
            }
        }

        [Fact]
        public void AMemberWithoutApplicationsOrProgrammesSeesTheNoJobsTextAndAnEmptyList()
        {
            using (var app = new AppSession())
            {
                // This member has no applications or programmes: tab 1 shows the empty-view text
                // and tab 2 an empty list.
                app.SignIn("nasser");
                Assert.Contains("empty_view [TextView]: لا توجد وظائف لعرضها.", app.Run("tab 1"));
                Assert.Contains("recyclerView [RecyclerView]: 0 rows", app.Run("tab 2"));
            }
        }

        [Fact]
        public void TheSearchFieldsKeyboardActionOpensTheResultsWithTheKeyword()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The keyboard's action key on the search field opens the results and passes the
                // typed text as the keyword extra.
                var screen = app.Run("type mainSearchView صيدلي", "ime mainSearchView");
                Assert.StartsWith("== SearchMainActivity", screen);
                Assert.Equal("صيدلي", app.Extra("keyword"));
            }
        }

        [Fact]
        public void EachDrawerItemOpensItsScreen()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                foreach (var item in new[] { "mainMenuProfile ProfileActivity", "mainMenuPrograms ProgramsActivity", "mainMenuJobs JobsActivity", "mainMenuContactUs ContactActivity", "mainMenuSettings SettingsActivity" })
                {
                    // Each entry holds a menu id and the activity it must open, split on the
                    // space; back returns home after each one.
                    var parts = item.Split(' ');
                    Assert.StartsWith("== " + parts[1], app.Run("tap hamburger", "menu " + parts[0]));
                    Assert.StartsWith("== MainActivity", app.Run("back"));
                }
                var home = app.Device.CurrentActivity;
                Assert.StartsWith("== MainActivity", app.Run("tap hamburger", "menu mainMenuHome"));
                // Choosing Home from the drawer creates a new home screen rather than keeping the
                // current one.
                Assert.NotSame(home, app.Device.CurrentActivity);
            }
        }

        [Fact]
        public void TheGuestDrawerOpensItsScreens()
        {
            using (var app = new AppSession())
            {
                // Skipping sign-in enters guest mode.
                app.Run("tap skipTextView");
                foreach (var item in new[] { "side_menu_searchforjobs SearchMainActivity", "side_menu_new_activity ProgramsActivity", "side_avenue_activity ContactActivity", "side_ouraccomplishments SettingsActivity", "side_menu_home SearchGuestActivity" })
                {
                    var parts = item.Split(' ');
                    // Each guest item is checked the same way as the member drawer, with back
                    // after each one.
                    Assert.StartsWith("== " + parts[1], app.Run("tap guestsearch_hamburger_icon", "menu " + parts[0]));
                    app.Run("back");
                }
            }
        }

        [Fact]
        public void LogoutAsksAndYesEndsTheSessionAndOpensSignInWithTheScreensAboveClosed()
        {
            using (var app = new AppSession())
            {
                var screen = app.Open("ahmad", "mainMenuLogout");
                // Carriage returns are stripped so that the dialog text matches whatever line
                // ending is used.
                Assert.Contains("-- dialog: تسجيل الخروج\n   هل أنت متأكد؟\n   [positive] نعم  [negative] لا", screen.Replace("\r", ""));
                // Declining keeps the user on home.
                Assert.StartsWith("== MainActivity", app.Run("dialog negative"));

                // Confirming ends the session and opens sign-in.
                Assert.StartsWith("== SignInActivity", app.Run("menu mainMenuLogout", "dialog positive"));
                Assert.False(app.HasSession("ahmad"));
                // Back from sign-in reaches the intro, which shows the home screens above it were
                // closed.
                Assert.StartsWith("== IntroActivity", app.Run("back"));
            }
        }

        [Fact]
        public void BackAsksToLogOutAndYesOpensSignIn()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Back on home asks to log out instead of leaving.
                Assert.Contains("-- dialog: تسجيل الخروج", app.Run("back"));
                Assert.StartsWith("== MainActivity", app.Run("dialog negative"));
                app.Run("back");
                Assert.StartsWith("== SignInActivity", app.Run("dialog positive"));
                Assert.False(app.HasSession("ahmad"));
            }
        }

        [Fact]
        public void OfflineATabShowsTheConnectionAlertAndLoadsNothing()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // Offline, choosing a tab shows the alert and no list is drawn.
                var screen = app.Run("offline", "tab 1");
                Assert.Contains(NoInternet, screen);
                Assert.DoesNotContain("rows", screen);
                // Dismissing the alert, going online and switching away and back reloads the four
                // rows of tab 1.
                Assert.Contains("recyclerView [RecyclerView]: 4 rows", app.Run("dialog positive", "online", "tab 2", "tab 1"));
            }
        }
    }
}
