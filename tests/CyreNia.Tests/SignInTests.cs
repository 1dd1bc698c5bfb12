/*
 * Exercises sign-in, guest entry and password reset by driving an AppSession with text commands
 * such as tap, type, start, check, back, offline and dialog positive. Each Run or SignIn returns
 * the rendered screen as text: its first line names the current activity, and each widget has a
 * line of its own. The tests then check the session state held in DebugDataSingleton.Instance, the
 * codes the test server records in SentCodes, and the intents the device records. Each test builds
 * its own AppSession inside a using block, so it is disposed when the test ends.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using CyreNia.Common;
using CyreNia.Models;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 7: sign-in, guest entry and password reset.
    /// </summary>
    public class SignInTests
    {
        [Fact]
        public void ContinueAsGuestFromTheIntroSignsInWithTheSharedAccount()
        {
            // Skipping the intro needs no credentials: the guest lands on the search screen with
            // individual ID "0" and the Guest_Search mode.
            using (var app = new AppSession())
            {
                Assert.StartsWith("== SearchGuestActivity", app.Run("tap skipTextView"));
                Assert.Equal("0", DebugDataSingleton.Instance.NesIndividualID);
                Assert.Equal(EnumGlobal.LoginMode.Guest_Search, DebugDataSingleton.Instance.LoginMode);
            }
        }

        /// <summary>
        /// The other routes are the first steps of other tests: a member without IsHafiz to the
        /// home screen (HomeTests, ahmad), IsHafiz without IsPSORequired to the screen ProcessPSO
        /// picks (CodeAndTermsTests, sara and noura), an unverified mobile to the mobile number
        /// screen (CodeAndTermsTests, fahad).
        /// </summary>
        [Fact]
        public void AMemberWhoMustConfirmACodeIsKeptSignedInAndSentToTheCodeScreen()
        {
            using (var app = new AppSession())
            {
                // khalid is both IsHafiz and IsPSORequired, so sign-in stops at the code screen
                // instead of the home screen.
                Assert.StartsWith("== OtpActivity", app.SignIn("khalid"));
                var session = DebugDataSingleton.Instance;
                // BasicAuth holds the HTTP Basic credential, which is Base64 of "user:password".
                // For khalid that is the Base64 of "khalid:" followed by AppSession.Password.
                Assert.Equal(Convert.ToBase64String(Encoding.UTF8.GetBytes("khalid:" + AppSession.Password)), session.BasicAuth);
                Assert.Equal("1098765432", session.NesIndividualID);
                Assert.True(session.IsHafiz);
                Assert.True(session.IsPSORequired);
                Assert.Equal(EnumGlobal.LoginMode.Individual_Login, session.LoginMode);
                // Exactly one code is sent, and it goes to khalid's mobile number.
                Assert.Equal("+966502345678", Assert.Single(app.Server.SentCodes).To);
            }
        }

        [Fact]
        public void ABlankUserNameOrPasswordIsRequiredOnItsField()
        {
            using (var app = new AppSession())
            {
                // The quoted value is three spaces, so the user name is blank but not empty. Only
                // that field gets the error, and the password "x" does not.
                var screen = app.SignIn("\"   \"", "x");
                Assert.EndsWith("{error: هذا الحقل مطلوب.}", AppSession.Line(screen, "signin_userName"));
                Assert.DoesNotContain("error", AppSession.Line(screen, "signin_Password"));
                // Typing clears the field's error.
                Assert.EndsWith("[EditText]: ahmad", AppSession.Line(app.Run("type signin_userName ahmad"), "signin_userName"));
                // The password is a single quoted space, so a password of only whitespace is also
                // refused. The screen stays on sign-in and no credential is stored.
                screen = app.Run("type signin_Password \" \"", "tap signin_signInButton");
                Assert.StartsWith("== SignInActivity", screen);
                Assert.EndsWith("{error: هذا الحقل مطلوب.}", AppSession.Line(screen, "signin_Password"));
                Assert.Null(DebugDataSingleton.Instance.BasicAuth);
            }
        }

        [Theory]
        [InlineData("ahmad", "wrong", "اسم المستخدم أو كلمة المرور غير صحيحة.")]
        [InlineData("locked", AppSession.Password, "تم قفل حسابك. يرجى التواصل مع الدعم.")]
        public void ARefusedSignInShowsItsReason(string user, string password, string message)
        {
            using (var app = new AppSession())
            {
                // A wrong password and a locked account both come back as a dialog on the sign-in
                // screen, each with its own message.
                var screen = app.SignIn(user, password);
                Assert.StartsWith("== SignInActivity", screen);
                // Carriage returns are removed so that the "\n   " between the dialog header and
                // its message matches whatever line endings the screen text uses.
                Assert.Contains("-- dialog\n   " + message, screen.Replace("\r", ""));
            }
        }

        [Fact]
        public void AServerThatCantBeReachedOrNoConnectionIsSaidSo()
        {
            using (var app = new AppSession())
            {
                // Port 0 makes the system pick a free port. Stopping the listener right away
                // leaves a loopback address where nothing is listening, so connecting to it fails.
                var listener = new TcpListener(IPAddress.Loopback, 0);
                listener.Start();
                var closed = "http://127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port + "/";
                listener.Stop();
                // The service URL is read from this environment variable, so this sign-in is sent
                // to the closed port.
                Environment.SetEnvironmentVariable("CYRENIA_SERVICE_URL", closed);
                Assert.Contains("تعذّر تسجيل الدخول. يرجى المحاولة مرة أخرى.", app.SignIn("ahmad").Replace("\r", ""));
                // After the dialog is dismissed, the device goes offline, and the same button now
                // gives the no-connection message instead of the generic failure.
                var screen = app.Run("dialog positive", "offline", "tap signin_signInButton");
                Assert.Contains("الاتصال بالإنترنت غير متاح", screen);
            }
        }

        [Fact]
        public void TheEyeShowsAndHidesThePassword()
        {
            using (var app = new AppSession())
            {
                app.OpenSignIn();
                app.Run("type signin_Password secret");
                // The first tap shows the password as text and switches the icon to icon22. The
                // second tap masks it again and brings back icon.
                var screen = app.Run("tap eye");
                Assert.Contains("signin_Password [EditText]: secret", screen);
                Assert.Contains("eye [ImageView]: {src=icon22}", screen);
                screen = app.Run("tap eye");
                Assert.Contains("signin_Password [EditText]: ******", screen);
                Assert.Contains("eye [ImageView]: {src=icon}", screen);
            }
        }

        [Fact]
        public void SignInOffersGuestEntryAndSignUp()
        {
            using (var app = new AppSession())
            {
                app.OpenSignIn();
                app.Run("tap signin_signUpTextView");
                // Sign-up is not a screen in the app: it sends one external intent whose data is
                // the server's "signup" address.
                Assert.Equal(app.Server.BaseAddress + "signup", Assert.Single(app.Device.ExternalIntents).Data.ToString());
                Assert.StartsWith("== SearchGuestActivity", app.Run("tap signin_guestTextView"));
                Assert.Equal(EnumGlobal.LoginMode.Guest_Search, DebugDataSingleton.Instance.LoginMode);
            }
        }

        [Fact]
        public void ForgotPasswordResetsItAndOkLogsOutToSignIn()
        {
            using (var app = new AppSession())
            {
                app.OpenSignIn();
                var screen = app.Run("tap signin_forgotPasswordTextView");
                Assert.StartsWith("== ForgotPasswordActivity", screen);
                // Opening forgot-password already switches the session to the Guest_ForgotPassword
                // mode.
                Assert.Equal(EnumGlobal.LoginMode.Guest_ForgotPassword, DebugDataSingleton.Instance.LoginMode);
                screen = app.Run("type forgot_username_input ahmad", "tap resetButton");
                Assert.Contains("تم إرسال تعليمات إعادة تعيين كلمة المرور إلى بريدك الإلكتروني.", screen);
                // The reset is sent to ahmad's e-mail address, and confirming the dialog clears
                // the credentials and returns to sign-in.
                Assert.Equal("ahmad@mail.example", Assert.Single(app.Server.SentCodes).To);
                Assert.StartsWith("== SignInActivity", app.Run("dialog positive"));
                Assert.Null(DebugDataSingleton.Instance.BasicAuth);
            }
        }

        [Fact]
        public void ForgotPasswordChecksTheUserNameBeforeAndAfterAsking()
        {
            using (var app = new AppSession())
            {
                app.OpenSignIn();
                // Reset with an empty user name is caught on the field and never reaches the
                // server.
                var screen = app.Run("tap signin_forgotPasswordTextView", "tap resetButton");
                Assert.Contains("forgot_username_input [EditText]: {error: هذا الحقل مطلوب.}", screen);
                // A non-Latin user name is refused on the field itself, with no dialog. An unknown
                // Latin name is asked for, and the refusal comes back as a dialog.
                screen = app.Run("type forgot_username_input أحمد", "tap resetButton");
                Assert.Contains("{error: تعذّر إعادة تعيين كلمة المرور. تحقق من اسم المستخدم.}", screen);
                Assert.DoesNotContain("-- dialog", screen);
                screen = app.Run("type forgot_username_input nobody", "tap resetButton");
                Assert.Contains("-- dialog: نسيت كلمة المرور\n   تعذّر إعادة تعيين كلمة المرور.", screen.Replace("\r", ""));
                Assert.StartsWith("== ForgotPasswordActivity", app.Run("dialog positive"));
                // None of the three attempts sends anything.
                Assert.Empty(app.Server.SentCodes);
            }
        }

        [Fact]
        public void BackFromForgotPasswordLogsTheGuestOut()
        {
            using (var app = new AppSession())
            {
                app.OpenSignIn();
                app.Run("tap signin_forgotPasswordTextView");
                // Entering forgot-password stores a guest credential, and leaving with back clears
                // it.
                Assert.NotNull(DebugDataSingleton.Instance.BasicAuth);
                Assert.StartsWith("== SignInActivity", app.Run("back"));
                Assert.Null(DebugDataSingleton.Instance.BasicAuth);
            }
        }

        [Fact]
        public void TheSmsCodeChainOpensTheResetOnTheRightCodeOnly()
        {
            using (var app = new AppSession())
            {
                // In the SMS chain, khalid's reset sends a code to his mobile and opens the code
                // screen.
                var screen = app.Run("start ForgotPassword1Activity", "type forgot_username_input khalid", "tap resetButton");
                Assert.StartsWith("== ForgotPasswordOTPActivity", screen);
                var sent = Assert.Single(app.Server.SentCodes);
                Assert.Equal("+966502345678", sent.To);
                // The wrong code "0" stays on the code screen. Only the code the server actually
                // sent opens the reset screen.
                Assert.StartsWith("== ForgotPasswordOTPActivity", app.Run("type inputOtp 0", "tap resetButton"));
                Assert.StartsWith("== ForgotPasswordActivity", app.Run("type inputOtp " + sent.Code, "tap resetButton"));
                Assert.StartsWith("== SignInActivity", app.Run("back", "tap cancelButton"));
            }
        }

        [Fact]
        public void TheCodeScreenOpensOnlyOnceTheSmsCodeIsSent()
        {
            using (var app = new AppSession())
            {
                // An unknown user keeps the SMS chain on its first screen.
                Assert.StartsWith("== ForgotPassword1Activity", app.Run("start ForgotPassword1Activity", "type forgot_username_input nobody", "tap resetButton"));
                // With mail chosen, a known user still stays here and nothing is sent, because
                // only a sent SMS code opens the code screen.
                Assert.StartsWith("== ForgotPassword1Activity", app.Run("check radioMail", "type forgot_username_input khalid", "tap resetButton"));
                Assert.Empty(app.Server.SentCodes);
                // The server is gone while the phone still reports a connection.
                app.Server.Dispose();
                // Back on SMS, with the server gone, the send fails, so the screen stays.
                Assert.StartsWith("== ForgotPassword1Activity", app.Run("check radioSMS", "tap resetButton"));
                // Nor does the code screen check a code then.
                Assert.StartsWith("== ForgotPasswordOTPActivity", app.Run("start ForgotPasswordOTPActivity", "type inputOtp 1234", "tap resetButton"));
            }
        }

        [Fact]
        public void ResetPasswordGoesToSignInOrBack()
        {
            using (var app = new AppSession())
            {
                // From the reset screen, the back button leads to the intro, while the reset
                // button leads to sign-in.
                Assert.StartsWith("== IntroActivity", app.Run("start ResetPasswordActivity", "tap back_button"));
                Assert.StartsWith("== SignInActivity", app.Run("start ResetPasswordActivity", "tap resetButton"));
            }
        }
    }
}
