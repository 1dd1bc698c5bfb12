// Stand-in for the Xamarin plugins: Plugin.Connectivity (connected unless the device is told
// `offline`), Plugin.CurrentActivity (the activity the app's lifecycle callbacks record) and
// Plugin.Permissions (every permission is granted on this device).
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;

namespace Plugin.Connectivity
{
    public static class CrossConnectivity
    {
        public static Connectivity Current { get; } = new Connectivity();
    }

    public sealed class Connectivity
    {
        public bool IsConnected
        {
            get { return Android.Device.Device.Running.Connected; }
        }
    }
}

namespace Plugin.CurrentActivity
{
    public static class CrossCurrentActivity
    {
        public static CurrentActivity Current { get; } = new CurrentActivity();
    }

    public sealed class CurrentActivity
    {
        public Activity Activity { get; set; }
    }
}

namespace Plugin.Permissions.Abstractions
{
    public enum Permission
    {
        Location
    }

    public enum PermissionStatus
    {
        Granted
    }
}

namespace Plugin.Permissions
{
    using Plugin.Permissions.Abstractions;

    public static class CrossPermissions
    {
        public static Permissions Current { get; } = new Permissions();
    }

    /// <summary>
    /// Unlike Plugin.Permissions, which reports the state Android holds and asks the user, this
    /// stub answers Granted to every check and request and never asks for a rationale.
    /// </summary>
    public sealed class Permissions
    {
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission)
        {
            return Task.FromResult(PermissionStatus.Granted);
        }

        public Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            return Task.FromResult(permissions.ToDictionary(p => p, p => PermissionStatus.Granted));
        }

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission)
        {
            return Task.FromResult(false);
        }
    }
}
