// Stand-in for Mono.Android's Android.Runtime resource plumbing: the app's Resource class is named
// by [assembly: ResourceDesigner] and its UpdateIdValues() is called once, as Xamarin does.
using System;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
    [AttributeUsage(AttributeTargets.Assembly)]
    public sealed class ResourceDesignerAttribute : Attribute
    {
        public ResourceDesignerAttribute(string fullName)
        {
            FullName = fullName;
        }

        public string FullName { get; }

        public bool IsApplication { get; set; }
    }

    public static class ResourceIdManager
    {
        static bool idsUpdated;

        public static void UpdateIdValues()
        {
            if (idsUpdated)
                return;
            idsUpdated = true;
            foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                var designer = assembly.GetCustomAttribute<ResourceDesignerAttribute>();
                if (designer == null || !designer.IsApplication)
                    continue;
                assembly.GetType(designer.FullName, true)
                    .GetMethod("UpdateIdValues", BindingFlags.Public | BindingFlags.Static)
                    .Invoke(null, null);
            }
        }
    }
}
