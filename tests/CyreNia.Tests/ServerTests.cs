using System.Linq;
using System.Threading.Tasks;
using CyreNia.Models;
using CyreNia.Signin.Login;
using CyreNia.Web;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// The app's presenters and web client against the server started in-process on a free port.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public async Task ABatchIsAnsweredPartByPartIntoItsContainer()
        {
            using (AppSession.Serve())
            {
                Assert.Null((await SignIn("sara", AppSession.Password)).Error);
                var survey = await AWWebClient.Instance.GetSurveyBatch(3);
                Assert.Equal(new[] { "31", "32" }, survey.SurveyQuestionResultListRoot.SurveyQuestionResultList.SurveyQuestionResult.Select(q => q.questionId));
                Assert.Equal(new[] { "نعم", "لا" }, survey.SurveyAnswerResultRoot.SurveyAnswerResultList.SurveyAnswerResult.Select(a => a.answerOption));
            }
        }

        [Fact]
        public async Task ARefusedSignInReachesThePresentersErrorPath()
        {
            using (AppSession.Serve())
            {
                var login = await SignIn("ahmad", "wrong");
                Assert.Equal("401", login.Error);
                Assert.False(login.Routed);
            }
        }

        static async Task<LoginScreen> SignIn(string user, string password)
        {
            var login = new LoginScreen();
            var presenter = new LogInPresenter();
            presenter.attachView(login);
            await presenter.Login(user, password, false, EnumGlobal.LoginMode.Individual_Login);
            return login;
        }

        class LoginScreen : LoginView
        {
            public string Error;
            public bool Routed;

            public void ShowError(string errorMessage)
            {
                Error = errorMessage;
            }

            public void ShowOnBoarding(bool isHafiz, bool isGuest, EnumGlobal.LoginMode loginMode)
            {
                Routed = true;
            }

            public void FocusPasswordInput()
            {
            }

            public void HideKeyboard()
            {
            }

            public void ShowLoading(bool isLoading)
            {
            }

            public void Dispose()
            {
            }
        }
    }
}
