using System;
using System.Collections;
using System.Reflection;
using Android.Device;
using CyreNia.Models;
using CyreNia.Server;
using CyreNia.Views.Filter;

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
            Server = ServerHost.Start("http://127.0.0.1:0");
            Environment.SetEnvironmentVariable("CYRENIA_SERVICE_URL", Server.BaseAddress);
            foreach (var property in typeof(DebugDataSingleton).GetProperties(BindingFlags.Public | BindingFlags.Instance))
                property.SetValue(DebugDataSingleton.Instance, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            foreach (var property in typeof(TmpObject).GetProperties(BindingFlags.Public | BindingFlags.Static))
                property.SetValue(null, property.PropertyType.IsValueType ? Activator.CreateInstance(property.PropertyType) : null);
            foreach (var field in typeof(FilterOptionsHolder).GetFields(BindingFlags.Public | BindingFlags.Static))
                field.FieldType.GetMethod("Clear").Invoke(field.GetValue(null), null);
            Device = Device.Boot(typeof(CyreNia.Droid.App).Assembly);
        }

        public ServerHost Server { get; }

        public Device Device { get; }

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
        /// From the intro: the "get started" page, then the sign-in screen with these credentials.
        /// </summary>
        public string SignIn(string user, string password = Password)
        {
            return Run("page 0", "tap signInButton", "type signin_userName " + user, "type signin_Password " + password, "tap signin_signInButton");
        }

        public void Dispose()
        {
            Device.Shutdown();
            Server.Dispose();
        }
    }
}
