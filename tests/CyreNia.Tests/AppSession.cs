using System;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Reflection;
using System.Text;
using System.Threading;
using Android.Device;
using CyreNia.Models;
using CyreNia.Server;
using CyreNia.Views.Filter;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CyreNia.Tests
{
    /// <summary>
    /// The app as a user runs it: a fresh server in-process, the app's process-wide state as a new
    /// process has it, and the device booted at the launcher screen.
    /// </summary>
    public sealed class AppSession : IDisposable
    {
        public const string Password = "Test@1234";

        public AppSession()
        {
            Server = Serve();
            Device = Device.Boot(typeof(CyreNia.Droid.App).Assembly);
        }

        public ServerHost Server { get; }

        public Device Device { get; }

        /// <summary>
        /// A fresh server on a free port for the app's client, and the app's process-wide state
        /// as a new process has it.
        /// </summary>
        static ServerHost Serve()
        {
            var server = ServerHost.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("CYRENIA_SERVICE_URL", server.BaseAddress);
            foreach (var property in typeof(DebugDataSingleton).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                property.SetValue(DebugDataSingleton.Instance, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            foreach (var property in typeof(TmpObject).GetProperties(BindingFlags.Public | BindingFlags.Static))
                property.SetValue(null, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            foreach (var field in typeof(FilterOptionsHolder).GetFields(BindingFlags.Public | BindingFlags.Static))
                field.FieldType.GetMethod("Clear").Invoke(field.GetValue(null), null);
            return server;
        }

        /// <summary>
        /// Runs the commands in turn and answers the screen after the last.
        /// </summary>
        public string Run(params string[] commands)
        {
            string screen = Device.Screen();
            foreach (var command in commands)
                screen = Device.Run(command);
            return screen;
        }

        /// <summary>
        /// From the intro: the "get started" page, then the sign-in screen.
        /// </summary>
        public string OpenSignIn()
        {
            return Run("page 0", "tap signInButton");
        }

        public string SignIn(string user, string password = Password)
        {
            OpenSignIn();
            return EnterCredentials(user, password);
        }

        /// <summary>
        /// From the home screen: logs out through the drawer and signs in again.
        /// </summary>
        public string SignInAgain(string user)
        {
            Run("tap hamburger", "menu mainMenuLogout", "dialog positive");
            return EnterCredentials(user, Password);
        }

        public string EnterCredentials(string user, string password)
        {
            return Run("type signin_userName " + user, "type signin_Password " + password, "tap signin_signInButton");
        }

        /// <summary>
        /// Signs in and opens the home screen's drawer item.
        /// </summary>
        public string Open(string user, string menuId)
        {
            SignIn(user);
            return Run("tap hamburger", "menu " + menuId);
        }

        public string EnterMobile(string number)
        {
            return Run("type mobile_number_new_edittext " + number, "tap mobile_number_submitButton");
        }

        /// <summary>
        /// Types the last code the server sent and submits it.
        /// </summary>
        public string EnterCode()
        {
            return Run("type otpEditText " + Server.SentCodes.Last().Code, "tap otp_submitButton");
        }

        /// <summary>
        /// The screen once it meets the condition, read again until a generous deadline (CI
        /// machines are shared and busy); past the deadline the test fails with the last one read.
        /// </summary>
        public string WaitFor(Func<string, bool> condition)
        {
            var deadline = DateTime.UtcNow.AddSeconds(60);
            string screen;
            while (!condition(screen = Device.Screen()) && DateTime.UtcNow < deadline)
                Thread.Sleep(50);
            Assert.True(condition(screen), screen);
            return screen;
        }

        /// <summary>
        /// A locale with a decimal comma and a grouping point, as some phones have.
        /// </summary>
        public static CultureInfo DecimalComma()
        {
            var culture = (CultureInfo)CultureInfo.InvariantCulture.Clone();
            culture.NumberFormat.NumberDecimalSeparator = ",";
            culture.NumberFormat.NumberGroupSeparator = ".";
            return culture;
        }

        /// <summary>
        /// Runs the commands under DecimalComma and answers the screen after the last.
        /// </summary>
        public string RunWithDecimalComma(params string[] commands)
        {
            CultureInfo.DefaultThreadCurrentCulture = DecimalComma();
            try
            {
                return Run(commands);
            }
            finally
            {
                CultureInfo.DefaultThreadCurrentCulture = null;
            }
        }

        public string Extra(string name)
        {
            return Device.CurrentActivity.Intent.GetStringExtra(name);
        }

        /// <summary>
        /// Whether the server still holds a session for the user (it answers a call with his
        /// credentials other than 401).
        /// </summary>
        public bool HasSession(string user, string password = Password)
        {
            using (var http = new HttpClient())
            {
                http.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password)));
                return http.GetAsync(Server.BaseAddress + "api/announcements").GetAwaiter().GetResult().StatusCode != HttpStatusCode.Unauthorized;
            }
        }

        /// <summary>
        /// The screen's line of the view with this id name.
        /// </summary>
        public static string Line(string screen, string id)
        {
            return screen.Replace("\r", "").Split('\n').First(line => line.TrimStart().StartsWith(id + " ["));
        }

        public void Dispose()
        {
            Device.Shutdown();
            Server.Dispose();
        }
    }
}
