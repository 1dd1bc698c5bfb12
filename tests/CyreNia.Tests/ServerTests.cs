using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyreNia.Models;
using CyreNia.Models.Search;
using CyreNia.Server;
using CyreNia.Signin.Login;
using CyreNia.Views.Search;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyreNia.Tests
{
    /// <summary>
    /// The app's presenters and web client against the server started in-process on a free port.
    /// </summary>
    public class ServerTests
    {
        [Fact]
        public async Task GuestSearchPagesTheJobsNearAPlaceAndNamesTheirCompaniesFromTheBatch()
        {
            using (var server = Serve())
            {
                var login = new LoginScreen();
                var presenter = new LogInPresenter();
                presenter.attachView(login);
                await presenter.Login("mobileuser", "mobileuser", true, EnumGlobal.LoginMode.Guest_Search);
                Assert.Equal(EnumGlobal.LoginMode.Guest_Search, login.Mode);

                var results = new SearchScreen();
                var search = new SearchPresenter();
                search.attachView(results);
                var riyadh = " and geoLocationLatitude eq '24.7136' and geoLocationLongitude eq '46.6753' and JobType eq '*' and maxResultCount eq '10' and resultOffset eq '{0}'";
                await search.GetSearchResultsWithQuery("Keyword eq ''" + string.Format(riyadh, 0));
                Assert.Equal(10, results.Jobs.Count);
                await search.GetSearchResultsWithQuery("Keyword eq ''" + string.Format(riyadh, 10));
                Assert.Equal(new[] { "112", "106" }, results.Jobs.Select(j => j.jobPostId));
                Assert.Equal(new[] { "مستشفى الرعاية التخصصي", "شركة الحلول الرقمية" }, results.Jobs.Select(j => j.CompanyDetails.EstablishmentName));

                await search.GetSearchResultsWithQuery("Keyword eq 'ممرضة' and Gender eq 'M' and maxResultCount eq '10' and resultOffset eq '0'");
                Assert.Empty(results.Jobs);
            }
        }

        [Theory]
        [InlineData("ahmad", "wrong", "401")]
        [InlineData("locked", "Test@1234", "LOCKED")]
        public async Task ARefusedSignInReachesTheScreenAsItsErrorCode(string user, string password, string error)
        {
            using (var server = Serve())
            {
                var login = new LoginScreen();
                var presenter = new LogInPresenter();
                presenter.attachView(login);
                await presenter.Login(user, password, false, EnumGlobal.LoginMode.Individual_Login);
                Assert.Equal(error, login.Error);
                Assert.Null(login.Mode);
            }
        }

        static ServerHost Serve()
        {
            var server = ServerHost.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("CYRENIA_SERVICE_URL", server.BaseAddress);
            DebugDataSingleton.Instance.BasicAuth = null;
            return server;
        }

        class LoginScreen : LoginView
        {
            public string Error;
            public EnumGlobal.LoginMode? Mode;

            public void ShowError(string errorMessage)
            {
                Error = errorMessage;
            }

            public void ShowOnBoarding(bool isHafiz, bool isGuest, EnumGlobal.LoginMode loginMode)
            {
                Mode = loginMode;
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

        class SearchScreen : SearchView
        {
            public List<AppliedJob> Jobs;

            public void ShowInformation(AppliedJobListRoot searchRoot)
            {
                Jobs = searchRoot.AppliedJobListRootItem.Results;
            }

            public void ShowInformation(SearchRoot searchRoot)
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
