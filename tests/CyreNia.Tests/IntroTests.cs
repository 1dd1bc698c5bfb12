/*
 * Tests of the app's intro, each driving a fresh AppSession and asserting on the text dump of the
 * screen, where each line reads "id [Type]: text". Each session sits in a using block so it is
 * disposed even when an assertion fails. The maintenance test works differently. It copies the
 * app's output to a temporary folder, turns on the maintenance flag in that copy's fallback.json,
 * and boots the copy in its own collectible AssemblyLoadContext. The finally block then unloads
 * the context and deletes the folder.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Loader;
using Android.Device;
using CyreNia.Common;
using CyreNia.Droid.Views.Intro;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 5: the start, the carousel, maintenance and the "get started" page.
    /// </summary>
    public class IntroTests
    {
        [Fact]
        public void TheCarouselStartsOnTheWelcomePageAtTheRightWithItsIndicator()
        {
            using (var app = new AppSession())
            {
                var screen = app.Device.Screen();
                // This is checked first because the page order asserted below depends on
                // right-to-left layout: the welcome page is index 1 of 2 and is shown first.
                Assert.True(Constants.IsRtl);
                Assert.Contains("viewPager [ViewPager]: page 1 of 2", screen);
                Assert.Contains("titleTextView [TextView]: مرحبًا بك", screen);
                Assert.Contains("fragment1circle [View]", screen);
                Assert.DoesNotContain("fragment0circle", screen);
            }
        }

        [Fact]
        public void PagingMovesTheIndicatorToTheGetStartedPage()
        {
            using (var app = new AppSession())
            {
                // "page 0" moves to the other page, and the indicator follows. Only the current
                // page's circle appears in the dump, so each check pairs a Contains with a
                // DoesNotContain.
                var screen = app.Run("page 0");
                Assert.Contains("titleTextView [TextView]: لنبدأ", screen);
                Assert.Contains("fragment0circle [View]", screen);
                Assert.DoesNotContain("fragment1circle", screen);
                Assert.Contains("fragment1circle [View]", app.Run("page 1"));
            }
        }

        [Fact]
        public void TheAutoScrollMovesOnceAfterFiveSecondsAndStops()
        {
            using (var app = new AppSession())
            {
                // No command is sent here. WaitFor returns the first screen matching the
                // predicate, which is the one produced by the timed auto-scroll.
                var screen = app.WaitFor(s => s.Contains("viewPager [ViewPager]: page 0 of 2"));
                Assert.Contains("fragment0circle [View]", screen);
                // The move stopped the timer: no other follows.
                Assert.Null(typeof(IntroActivity).GetField("timer", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(app.Device.CurrentActivity));
            }
        }

        [Fact]
        public void TranslationsThatSayMaintenanceOpenTheMaintenanceScreen()
        {
            // A copy of the app's output whose fallback.json says so, loaded beside the running one.
            var output = Path.GetDirectoryName(typeof(CyreNia.Droid.App).Assembly.Location);
            // A fresh temporary folder keeps the copied files apart from the running output. It is
            // removed in the finally block whatever the outcome.
            var copy = Directory.CreateTempSubdirectory("cyrenia-maintenance").FullName;
            // The context is collectible (true) so Unload below can release the copied assembly.
            // Loading a separate copy lets the changed asset be read without touching the app
            // instance the other tests use.
            var context = new AssemblyLoadContext("maintenance", true);
            try
            {
                File.Copy(Path.Combine(output, "CyreNia.dll"), Path.Combine(copy, "CyreNia.dll"));
                // Resources are copied with their paths relative to the output folder, so the copy
                // keeps the same layout.
                foreach (var file in Directory.GetFiles(Path.Combine(output, "Resources"), "*", SearchOption.AllDirectories))
                {
                    var target = Path.Combine(copy, Path.GetRelativePath(output, file));
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    File.Copy(file, target);
                }
                Directory.CreateDirectory(Path.Combine(copy, "Assets"));
                var translations = File.ReadAllText(Path.Combine(output, "Assets", "fallback.json"));
                // This guards the Replace below. If the key were written differently, Replace
                // would silently change nothing and the copy would boot as a normal app.
                Assert.Contains("\"ismaintenance\": \"0\"", translations);
                File.WriteAllText(Path.Combine(copy, "Assets", "fallback.json"), translations.Replace("\"ismaintenance\": \"0\"", "\"ismaintenance\": \"1\""));

                var device = Device.Boot(context.LoadFromAssemblyPath(Path.Combine(copy, "CyreNia.dll")));
                var screen = device.Screen();
                // The device is shut down before the assertions, so a failing assertion does not
                // leave it running.
                device.Shutdown();
                Assert.StartsWith("== MaintenanceActivity", screen);
                Assert.Contains("maintenance_title [TextView]: التطبيق تحت الصيانة", screen);
                Assert.Contains("maintenance_info [TextView]: نعمل حاليًا على تحسين الخدمة", screen);
            }
            finally
            {
                // The context is unloaded before the folder is deleted, because the copied dll was
                // loaded from that folder.
                context.Unload();
                Directory.Delete(copy, true);
            }
        }

        [Fact]
        public void GetStartedOpensSignInAndSendsSignUpToTheBrowser()
        {
            using (var app = new AppSession())
            {
                // Sign up leaves the app through an external intent rather than a new screen.
                // Assert.Single requires exactly one such intent.
                app.Run("page 0", "tap signUpbutton");
                var intent = Assert.Single(app.Device.ExternalIntents);
                // The browser address is the session server's base address followed by "signup".
                Assert.Equal(app.Server.BaseAddress + "signup", intent.Data.ToString());
                var screen = app.Run("tap signInButton");
                Assert.StartsWith("== SignInActivity", screen);
                Assert.Contains("signin_titleTextView [TextView]: تسجيل الدخول", screen);
                Assert.Contains("signin_guestTextView [TextView]: المتابعة كزائر", screen);
            }
        }

        [Fact]
        public void OfflineContinueAsGuestDoesNothing()
        {
            using (var app = new AppSession())
            {
                // Offline, choosing to continue as a guest must change nothing. The screen stays
                // on the intro, and no BasicAuth is stored on the singleton.
                var screen = app.Run("offline", "tap skipTextView");
                Assert.StartsWith("== IntroActivity", screen);
                // Lines starting with "-- " mark overlays such as toasts and dialogs, so this also
                // proves no message was shown.
                Assert.DoesNotContain("-- ", screen);
                Assert.Null(CyreNia.Models.DebugDataSingleton.Instance.BasicAuth);
            }
        }
    }
}
