/*
 * Walks a session through mobile number entry, the one-time code screen, the terms screen and the
 * survey that can follow. It checks rendered text, the fake server's records and the login state
 * kept in DebugDataSingleton. Each seeded member starts in a different place, so signing in leads
 * to the mobile number, code or terms screen depending on what the account still needs.
 * app.Server.SentCodes records every code sent, which lets tests prove nothing extra went out.
 * Line, imported from AppSession, picks one view's line out of the dump so that error text can be
 * matched at its end.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Timers;
using Android.App;
using Android.OS;
using CyreNia.Common;
using CyreNia.Droid.Views.Main;
using CyreNia.Droid.Views.Otp;
using CyreNia.Models;
using Xunit;
using static CyreNia.Tests.AppSession;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 8: the mobile number, the one-time code screen and the terms.
    /// </summary>
    public class CodeAndTermsTests
    {
        /// <summary>
        /// Error suffix the dump appends to a required field left empty on submit.
        /// </summary>
        const string Required = "{error: هذا الحقل مطلوب.}";

        /// <summary>
        /// Counts the home screens the app creates.
        /// </summary>
        sealed class HomeScreens : Java.Lang.Object, Application.IActivityLifecycleCallbacks
        {
            /// <summary>
            /// Incremented only when the created activity is a MainActivity; any other activity
            /// adds zero.
            /// </summary>
            public int Created;

            public void OnActivityCreated(Activity activity, Bundle savedInstanceState)
            {
                Created += activity is MainActivity ? 1 : 0;
            }

            /// <summary>
            /// This and the remaining callbacks are required by
            /// Application.IActivityLifecycleCallbacks and do nothing here.
            /// </summary>
            public void OnActivityDestroyed(Activity activity)
            {
            }

            public void OnActivityPaused(Activity activity)
            {
            }

            public void OnActivityResumed(Activity activity)
            {
            }

            public void OnActivitySaveInstanceState(Activity activity, Bundle outState)
            {
            }

            public void OnActivityStarted(Activity activity)
            {
            }

            public void OnActivityStopped(Activity activity)
            {
            }
        }

        /// <summary>
        /// A member whose mobile is not verified signs in to the mobile number screen (issue 7).
        /// </summary>
        [Fact]
        public void AValidMobileNumberIsSentAndOpensTheCodeScreen()
        {
            using (var app = new AppSession())
            {
                // An unverified mobile lands on the mobile number screen, and the login mode
                // records that the session is at the mobile step.
                Assert.StartsWith("== MobileNumberActivity", app.SignIn("fahad"));
                Assert.Equal(EnumGlobal.LoginMode.Individual_Mobile, DebugDataSingleton.Instance.LoginMode);
                // EnterMobile takes the nine local digits, and the app adds the country code
                // before storing and sending: 512345678 becomes +966512345678.
                var screen = app.EnterMobile("512345678");
                Assert.StartsWith("== OtpActivity", screen);
                Assert.Equal("+966512345678", DebugDataSingleton.Instance.UserMobileNumber);
                // Assert.Single also proves exactly one code went out.
                Assert.Equal("+966512345678", Assert.Single(app.Server.SentCodes).To);
                Assert.Contains("otp_header [TextView]: التحقق من رقم الجوال", screen);
                // The phone message line ends with the full international number the code went to.
                Assert.EndsWith("+966512345678", Line(screen, "phoneMessage"));
            }
        }

        [Fact]
        public void TheMobileNumberIsCheckedHereAndByTheServerAndCancelClosesIt()
        {
            using (var app = new AppSession())
            {
                app.SignIn("fahad");
                // Submitting an empty field fails on the device first.
                var screen = app.Run("tap mobile_number_submitButton");
                Assert.EndsWith("{error: رقم الجوال مطلوب.}", Line(screen, "mobile_number_new_edittext"));
                // Seven digits fail the length rule, which asks for exactly nine.
                screen = app.EnterMobile("5012345");
                Assert.EndsWith("{error: يجب أن يتكون رقم الجوال من 9 أرقام.}", Line(screen, "mobile_number_new_edittext"));
                // Another member's verified number.
                screen = app.EnterMobile("501234567");
                Assert.EndsWith("{error: تعذّر التحقق من رقم الجوال.}", Line(screen, "mobile_number_new_edittext"));
                // None of the three failures sent a code: the local checks stop before the server,
                // and the server's refusal sends nothing.
                Assert.Empty(app.Server.SentCodes);
                // Cancel returns to the sign-in screen.
                Assert.StartsWith("== SignInActivity", app.Run("tap mobile_number_cancelButton"));
            }
        }

        [Fact]
        public void TheCountdownRunsAndResendWaitsForItsEnd()
        {
            using (var app = new AppSession())
            {
                // This member signs in straight to the code screen, with one code already sent.
                var screen = app.SignIn("khalid");
                Assert.Contains("otp_header [TextView]: رمز التحقق", screen);
                Assert.EndsWith("+966502345678", Line(screen, "phoneMessage"));
                // Resend is refused while the countdown runs, and the count of sent codes stays at
                // one.
                screen = app.Run("tap resendButton");
                Assert.Contains("otp_resendErrorTextView [TextView]: يرجى الانتظار حتى انتهاء الوقت قبل طلب رمز جديد.", screen);
                Assert.Single(app.Server.SentCodes);

                // Two seconds left, so the screen's own ticks end the countdown. The time is
                // shortened on the timer's own thread right after one of its ticks, so the write
                // can't race a tick.
                var otp = app.Device.CurrentActivity;
                // The countdown's System.Timers.Timer and its remaining time are private fields of
                // OtpActivity, reached by reflection through Field.
                var timer = (Timer)Field("timer").GetValue(otp);
                // The handler is declared as null first so the lambda can refer to itself and
                // unsubscribe on its first call, which makes the change run once.
                ElapsedEventHandler shorten = null;
                shorten = (sender, e) =>
                {
                    timer.Elapsed -= shorten;
                    Field("timeSpanStartTime").SetValue(otp, TimeSpan.FromSeconds(2));
                };
                timer.Elapsed += shorten;
                // WaitFor returns once the screen dump satisfies the predicate, here the countdown
                // reaching 00:00.
                app.WaitFor(s => s.Contains("otp_time_CountDown [TextView]: 00:00"));
                // Once the countdown has ended, resend is accepted: no error is shown and a second
                // code goes out.
                screen = app.Run("tap resendButton");
                Assert.DoesNotContain("otp_resendErrorTextView", screen);
                Assert.Equal(2, app.Server.SentCodes.Count);
                // The countdown restarts. The regex accepts 02:50 to 02:59, so a few ticks
                // elapsing before the check do not fail it.
                app.WaitFor(new Regex(@"otp_time_CountDown \[TextView\]: 02:5[0-9]").IsMatch);
            }
        }

        static FieldInfo Field(string name)
        {
            // GetField returns null for an unknown name, and the cast or SetValue that uses the
            // result would then throw.
            return typeof(OtpActivity).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        }

        [Fact]
        public void TheCodeIsRequiredAndAWrongOneShowsTheServersMessage()
        {
            using (var app = new AppSession())
            {
                app.SignIn("khalid");
                // An empty code shows the required error on the code field and stays on the
                // screen.
                Assert.EndsWith(Required, Line(app.Run("tap otp_submitButton"), "otpEditText"));
                // A wrong code also stays on the code screen and puts the server's message on the
                // field.
                var screen = app.Run("type otpEditText 0", "tap otp_submitButton");
                Assert.StartsWith("== OtpActivity", screen);
                Assert.EndsWith("{error: رمز التحقق غير صحيح أو انتهت صلاحيته.}", Line(screen, "otpEditText"));
            }
        }

        [Fact]
        public void TheRightCodeConfirmsTheNumberAndGoesOn()
        {
            using (var app = new AppSession())
            {
                app.SignIn("fahad");
                app.EnterMobile("598765432");
                // After a new number and its code, the account is marked verified with that number
                // and the login mode moves on to the normal login.
                Assert.StartsWith("== MainActivity", app.EnterCode());
                Assert.Equal(EnumGlobal.LoginMode.Individual_Login, DebugDataSingleton.Instance.LoginMode);
                var fahad = app.Server.Account("fahad");
                Assert.True(fahad.MobileVerified);
                Assert.Equal("+966598765432", fahad.MobileNumber);
            }
        }

        [Fact]
        public void AConfirmedNumberThatNeedsTheObligationsCodeGoesThroughASecondCodeScreen()
        {
            using (var app = new AppSession())
            {
                app.SignIn("omar");
                app.EnterMobile("598765430");
                // Confirming this member's number opens a second code screen, and a second code
                // goes out.
                var screen = app.EnterCode();
                Assert.StartsWith("== OtpActivity", screen);
                Assert.Contains("otp_header [TextView]: رمز التحقق", screen);
                Assert.Equal(2, app.Server.SentCodes.Count);
                // The second code opens the terms, with the obligations loaded into
                // TmpObject.ObligationContainer.
                Assert.StartsWith("== TermsActivity", app.EnterCode());
                Assert.NotNull(TmpObject.ObligationContainer);
                // His obligation comes with its survey; once answered, his next sign-in goes home
                // with no code (issue 26).
                Assert.Contains("[TextView]: هل أنت راضٍ عن الوظائف المقترحة لك؟", app.Run("tap terms_signInButton"));
                // Agreeing, answering and continuing submits the survey and goes home.
                Assert.StartsWith("== MainActivity", app.Run("tap questionary_agreementButton", "tap 11", "tap questionary_continueButton"));
                Assert.StartsWith("== MainActivity", app.SignInAgain("omar"));
                // No further code was sent for the second sign-in.
                Assert.Equal(2, app.Server.SentCodes.Count);
            }
        }

        [Fact]
        public void TheTermsShowWhatIsPendingAndTakeTheAgreementAsGiven()
        {
            using (var app = new AppSession())
            {
                // Sign-in goes straight to the terms, which greet the user by name and list the
                // data declaration and the programme's terms.
                var screen = app.SignIn("sara");
                Assert.StartsWith("== TermsActivity", screen);
                Assert.Contains("terms_welcomeTextView [TextView]: مرحبًا sara", screen);
                Assert.Contains("terms_termsDescriptionTextView [TextView]: أقر بصحة البيانات المدخلة", screen);
                Assert.Contains("program_terms_subTitle [TextView]: شروط البرامج: برنامج دعم الباحثين عن عمل", screen);
                Assert.Contains("terms_infoDescriptionTextView [TextView]: يُصرف الدعم الشهري", screen);
                // Obligations and surveys are both pending: agreement is taken as given (the
                // questionnaire that follows: QuestionaryTests).
                Assert.DoesNotContain("terms_agreementButton", screen);
            }
        }

        [Fact]
        public void TheTermsOfAProgrammeNoLongerListedShowWithoutItsName()
        {
            using (var app = new AppSession())
            {
                // Server.Change edits the seeded account before sign-in. After this status change,
                // the programme subtitle prints with an empty name, followed by the generic
                // description line.
                app.Server.Change("noura", noura => noura.ProgramStatuses["9"] = "2");
                var screen = app.SignIn("noura");
                Assert.Contains("program_terms_subTitle [TextView]: شروط البرامج: \n", screen);
                Assert.Contains("program_terms_Description [TextView]: ألتزم بشروط برنامج لم يعد متاحًا للتسجيل.", screen);
                Assert.Contains("terms_welcomeTextView [TextView]: مرحبًا noura", screen);
                Assert.Contains("terms_signInButton [Button]", screen);
            }
        }

        /// <summary>
        /// noura has only the website terms pending; once accepted, nothing is (issue 20).
        /// </summary>
        [Fact]
        public void ContinueWaitsForTheAgreementThenSendsItAndHomeOpensNowAndAtTheNextSignIn()
        {
            using (var app = new AppSession())
            {
                var screen = app.SignIn("noura");
                Assert.StartsWith("== TermsActivity", screen);
                // Only the website terms are pending, so no programme subtitle is shown.
                Assert.DoesNotContain("program_terms_subTitle", screen);
                // Continue stays on the terms until the agreement is ticked.
                Assert.StartsWith("== TermsActivity", app.Run("tap terms_signInButton"));
                // Ticking the agreement swaps the backgrounds: continue turns green and the
                // agreement button grey.
                screen = app.Run("tap terms_agreementButton");
                Assert.EndsWith("{bg=roundgreen_background}", Line(screen, "terms_signInButton"));
                Assert.EndsWith("{bg=roundgray_background}", Line(screen, "terms_agreementButton"));
                // Unticking and then continuing stays on the terms, with continue grey again.
                screen = app.Run("tap terms_agreementButton", "tap terms_signInButton");
                Assert.StartsWith("== TermsActivity", screen);
                Assert.EndsWith("{bg=roundgray_background}", Line(screen, "terms_signInButton"));
                // The watcher is registered on the Application object just before the final
                // continue, so it counts only the home screens that tap creates.
                var home = new HomeScreens();
                ((Application)app.Device.CurrentActivity.ApplicationContext).RegisterActivityLifecycleCallbacks(home);
                Assert.StartsWith("== MainActivity", app.Run("tap terms_agreementButton", "tap terms_signInButton"));
                // Exactly one home screen is created by the single continue.
                Assert.Equal(1, home.Created);
                // The server stored the accepted terms id for the account.
                Assert.Equal(new[] { "TNC-3" }, app.Server.Account("noura").AcceptedTerms);
                // Nothing is pending at the next sign-in, so home opens directly.
                Assert.StartsWith("== MainActivity", app.SignInAgain("noura"));
            }
        }

        /// <summary>
        /// majed's obligation leads through its survey, after which nothing is pending (issue 20).
        /// </summary>
        [Fact]
        public void AnObligationIsAcceptedWithItsSurveysAnswersAndNotAskedAgain()
        {
            using (var app = new AppSession())
            {
                app.SignIn("majed");
                app.EnterMobile("598765431");
                // This member goes through the number and code steps before reaching the terms.
                var screen = app.EnterCode();
                Assert.StartsWith("== TermsActivity", screen);
                // With an obligation pending there is no agreement button, and continue leads to
                // the questionnaire.
                Assert.DoesNotContain("terms_agreementButton", screen);
                screen = app.Run("tap terms_signInButton");
                Assert.StartsWith("== QuestionaryActivity", screen);
                Assert.Contains("questionary_Obligations [TextView]: تحديث بيانات البحث عن عمل كل ثلاثة أشهر", screen);
                Assert.StartsWith("== MainActivity", app.Run("tap questionary_agreementButton", "tap 11", "tap questionary_continueButton"));
                var majed = app.Server.Account("majed");
                // Once the survey is answered, the server holds no obligations or surveys for the
                // account.
                Assert.Empty(majed.Obligations);
                Assert.Empty(majed.Surveys);
                Assert.StartsWith("== MainActivity", app.SignInAgain("majed"));
            }
        }

        [Fact]
        public void BackOnTheTermsAsksAndLogsOut()
        {
            using (var app = new AppSession())
            {
                app.SignIn("sara");
                // Back on the terms asks to log out, and declining keeps the screen.
                var screen = app.Run("back");
                Assert.Contains("-- dialog: تسجيل الخروج", screen);
                Assert.StartsWith("== TermsActivity", app.Run("dialog negative"));
                // Confirming logs out, returns to sign-in and clears the stored basic auth.
                Assert.StartsWith("== SignInActivity", app.Run("back", "dialog positive"));
                Assert.Null(DebugDataSingleton.Instance.BasicAuth);
            }
        }
    }
}
