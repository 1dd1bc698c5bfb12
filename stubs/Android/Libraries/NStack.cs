// Stand-in for NStackPortable (the translation service client): Load reads Assets/<file> next
// to the app and deserializes it with Newtonsoft.Json; the live AppOpenProvider.Update answers
// with no translation, as there is no translation service here.
using System;
using System.IO;
using System.Threading.Tasks;
using NStackPortable.Models.AppOpen;
using Newtonsoft.Json;

namespace NStackPortable
{
    public interface IAppOpenProvider
    {
    }

    public sealed class AppOpenProvider<T>
    {
        public Task<AppOpen<T>> Update(string language)
        {
            return Task.FromResult(new AppOpen<T> { Data = new AppOpenData<T>() });
        }
    }

    public sealed class NStack<T>
    {
        static NStack<T> instance;

        NStack()
        {
        }

        public AppOpenProvider<T> AppOpenProvider { get; } = new AppOpenProvider<T>();

        public static void Init(string appId, string restKey)
        {
            instance = new NStack<T>();
        }

        public static NStack<T> Instance()
        {
            return instance ?? throw new InvalidOperationException("NStack is not initialised: call Init first");
        }

        public Task<AppOpen<T>> Load(string file)
        {
            var path = Android.Device.Device.Running.Table.AssetPath(file);
            return Task.FromResult(JsonConvert.DeserializeObject<AppOpen<T>>(File.ReadAllText(path)));
        }
    }
}

namespace NStackPortable.Models.AppOpen
{
    public class AppOpen<T>
    {
        public AppOpenData<T> Data { get; set; }
    }

    public class AppOpenData<T>
    {
        public T Translate { get; set; }
    }
}
