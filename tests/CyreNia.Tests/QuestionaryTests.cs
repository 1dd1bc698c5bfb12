using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The questionnaire after sign-in: sara has one pending survey (3), khalid three (1 with every
    /// answer type, 2 without questions, 3).
    /// </summary>
    public class QuestionaryTests
    {
        /// <summary>
        /// The sign-in code, then the terms, must come before the first survey opens.
        /// </summary>
        static string OpenKhalidsSurveys(AppSession app)
        {
            app.SignIn("khalid");
            app.EnterCode();
            return app.Run("tap terms_signInButton");
        }

        /// <summary>
        /// A stored survey's answers, one "question=option" a line with the rank (#), importance
        /// (/), percentage (%) or text (') each type sends.
        /// </summary>
        static string Stored(AppSession app, string user, string survey)
        {
            // Fields at their defaults are left out: rank "0", importance "", percentage "-1" and
            // empty text. Lines are sorted so the order the answers are sent in does not matter.
            return string.Join("\n", app.Server.Account(user).SurveyAnswers[survey].Select(a => (string)a["questionId"] + "=" + (string)a["answerOptionId"]
                + ((string)a["rank"] != "0" ? "#" + a["rank"] : "") + ((string)a["importanceCode"] != "" ? "/" + a["importanceCode"] : "")
                + ((string)a["percentage"] != "-1" ? "%" + a["percentage"] : "") + (!string.IsNullOrEmpty((string)a["otherText"]) ? "'" + a["otherText"] : "")).OrderBy(a => a));
        }

        [Fact]
        public void TheFirstSurveyOpensFromTheTermsWithTheObligationsAndTheAgreeButton()
        {
            using (var app = new AppSession())
            {
                app.SignIn("sara");
                var screen = app.Run("tap terms_signInButton");
                Assert.StartsWith("== QuestionaryActivity", screen);
                Assert.Contains("[TextView]: هل أنت راضٍ عن الوظائف المقترحة لك؟", screen);
                Assert.Contains("11 [RadioButton]: [ ] نعم", screen);
                Assert.Contains("21 [EditText]", screen);
                Assert.Contains("questionary_Obligations [TextView]: تحديث بيانات البحث عن عمل كل ثلاثة أشهر", screen);
                Assert.Contains("questionary_agreementButton [Button]: أوافق", screen);
                Assert.Contains("questionary_continueButton [Button]: متابعة", screen);
            }
        }

        [Fact]
        public void EveryAnswerTypeIsAnsweredAndStoredThenTheEmptySurveyIsSkippedAndTheLastLeadsHome()
        {
            using (var app = new AppSession())
            {
                OpenKhalidsSurveys(app);
                // Rank 2 is picked twice, for 43 and 44. That shows a toast and resets 44 to 0.
                var screen = app.Run("tap questionary_agreementButton", "type 11 خبرة في المبيعات", "check 21", "check 23", "tap 31",
                    "select 42 1", "select 43 2", "select 44 2");
                Assert.Contains("لا يمكن اختيار الترتيب نفسه لأكثر من خيار.", app.Device.Toasts);
                Assert.Contains("44 [Spinner]: الترتيب (0/4)", screen);
                // Rank 3 fixes 44. The percentages 50 + 30 + 20 make 100.
                screen = app.Run("select 44 3", "tap 52", "tap 54", "tap 55", "slide 61 50", "slide 62 30", "slide 63 20",
                    "tap 72", "type 72 برنامج الحاسب", "tap 82", "tap 86", "check 92", "select 101 2", "select 101 3");
                Assert.Contains("61 [SeekBar]: 50/100\n  [TextView]: 50%", screen);
                Assert.Contains("73 [EditText]: (hint:  ) {disabled", screen);

                screen = app.Run("tap questionary_continueButton");
                // Question 11 is free text, so its option is 0. 14 carries ranks 1 to 3 and 16
                // percentages summing to 100.
                Assert.Equal("11=0'خبرة في المبيعات\n12=121\n12=123\n13=131\n14=141#1\n14=142#2\n14=143#3\n15=151/least\n15=152/most\n15=153/most\n"
                    + "16=161%50\n16=162%30\n16=163%20\n17=171'برنامج الحاسب\n181=1811\n182=1822\n191=1911\n20=203", Stored(app, "khalid", "1"));

                // Survey 2 has no questions: survey 3 follows, already agreed, without the obligations.
                Assert.StartsWith("== QuestionaryActivity", screen);
                Assert.Contains("[TextView]: هل أنت راضٍ عن الوظائف المقترحة لك؟", screen);
                Assert.DoesNotContain("questionary_agreementButton", screen);
                Assert.DoesNotContain("questionary_Obligations", screen);

                screen = app.Run("tap 12", "tap questionary_continueButton");
                Assert.StartsWith("== MainActivity", screen);
                Assert.Equal("31=312", Stored(app, "khalid", "3"));
                // The empty survey was skipped without an answer and keeps him pending no more,
                // and his obligation was accepted: home with no code (issue 26).
                Assert.Equal(new[] { "2" }, app.Server.Account("khalid").Surveys);
                // Signing in again goes straight home, so the single code is still the only one
                // sent.
                Assert.StartsWith("== MainActivity", app.SignInAgain("khalid"));
                Assert.Single(app.Server.SentCodes);
            }
        }

        [Fact]
        public void AConditionalAnswerKeepsItsTextWhenAnotherConditionalQuestionIsAnswered()
        {
            using (var app = new AppSession())
            {
                OpenKhalidsSurveys(app);
                // Answering another conditional question must not clear 72's typed text.
                var screen = app.Run("tap 72", "type 72 برنامج الحاسب", "tap 113");
                Assert.Contains("113 [RadioButton]: [x] لا", screen);
                Assert.Contains("72 [RadioButton]: [x] نعم", screen);
                Assert.Contains("72 [EditText]: برنامج الحاسب {bg=", screen);
            }
        }

        [Fact]
        public void LoggingOutOfTheFirstSurveyLeavesTheObligationsCodeForTheNextSignIn()
        {
            using (var app = new AppSession())
            {
                OpenKhalidsSurveys(app);
                // Logging out before agreeing leaves the obligations unaccepted, so the next
                // sign-in sends a second code.
                Assert.StartsWith("== SignInActivity", app.Run("back", "dialog positive"));
                Assert.StartsWith("== OtpActivity", app.EnterCredentials("khalid", AppSession.Password));
                Assert.Equal(2, app.Server.SentCodes.Count);
            }
        }

        [Fact]
        public void ContinueWaitsForTheAgreementThenListsTheMandatoryQuestionsLeftIncomplete()
        {
            using (var app = new AppSession())
            {
                OpenKhalidsSurveys(app);
                var screen = app.Run("check 21", "tap 31", "select 42 1", "select 43 2", "tap 52", "tap 54",
                    "slide 61 50", "slide 62 30", "slide 63 10", "tap 82", "tap 86", "check 92", "select 101 1", "tap questionary_continueButton");
                // Without the agreement, Continue does nothing and no alert opens.
                Assert.DoesNotContain("-- dialog", screen);

                screen = app.Run("tap questionary_agreementButton", "tap questionary_continueButton");
                // The percentages total 90 rather than 100, one importance and one rank are
                // missing, and text 11 is empty. All four are listed.
                Assert.Contains("-- dialog: تنبيه\n   يرجى الإجابة عن الأسئلة الإلزامية التالية: /  / 1. وزّع وقتك الأسبوعي بالنسبة المئوية. /  / "
                    + "2. ما الأهم والأقل أهمية لك في بيئة العمل؟ /  / 3. رتّب أولوياتك عند اختيار الوظيفة. /  / 4. صف خبرتك المهنية باختصار. /  / \n", screen);
                // A refused continue keeps survey 1 pending.
                Assert.Contains("1", app.Server.Account("khalid").Surveys);

                // Rank 3, the missing importance, 20 to reach 100, and the text complete the
                // survey.
                screen = app.Run("dialog positive", "select 44 3", "tap 55", "slide 63 20", "type 11 خبرة", "tap questionary_continueButton");
                Assert.Contains("[TextView]: هل أنت راضٍ عن الوظائف المقترحة لك؟", screen);
                // Survey 1 is stored and no longer pending, which leaves 2 and 3.
                Assert.Equal(new[] { "2", "3" }, app.Server.Account("khalid").Surveys);
            }
        }

        [Fact]
        public void ARefusedSubmitShowsTheAlertAndKeepsTheAnswers()
        {
            using (var app = new AppSession())
            {
                app.SignIn("sara");
                app.Run("tap terms_signInButton", "tap questionary_agreementButton", "tap 11");
                // Answered meanwhile from another device: the server refuses it as no longer pending.
                app.Server.Change("sara", sara => sara.Surveys.Clear());
                var screen = app.Run("tap questionary_continueButton");
                // The refusal shows the alert, keeps the checked answer and stores nothing.
                Assert.Contains("-- dialog\n   تعذّر تسجيل الدخول. يرجى المحاولة مرة أخرى.\n   [positive] OK", screen);
                Assert.Contains("11 [RadioButton]: [x] نعم", screen);
                Assert.Empty(app.Server.Account("sara").SurveyAnswers);
            }
        }

        [Fact]
        public void BackAsksToLogOutAndYesLeadsToSignIn()
        {
            using (var app = new AppSession())
            {
                app.SignIn("sara");
                var screen = app.Run("tap terms_signInButton", "back");
                Assert.Contains("-- dialog: تسجيل الخروج", screen);
                // Declining the logout stays on the questionnaire.
                screen = app.Run("dialog negative");
                Assert.StartsWith("== QuestionaryActivity", screen);
                screen = app.Run("back", "dialog positive");
                Assert.StartsWith("== SignInActivity", screen);
            }
        }
    }
}
