// Stand-in for the Calligraphy font library binding (UK.CO.Chrisjenx.Calligraphy): the default
// font is recorded and contexts are wrapped; fonts are not drawn here.
using Android.Content;

namespace UK.CO.Chrisjenx.Calligraphy
{
    public sealed class CalligraphyConfig : Java.Lang.Object
    {
        CalligraphyConfig(string fontPath)
        {
            FontPath = fontPath;
        }

        internal static CalligraphyConfig Default { get; private set; }

        internal string FontPath { get; }

        public static void InitDefault(CalligraphyConfig config)
        {
            Default = config;
        }

        public sealed class Builder : Java.Lang.Object
        {
            string fontPath;

            public Builder SetDefaultFontPath(string defaultFontAssetPath)
            {
                fontPath = defaultFontAssetPath;
                return this;
            }

            public Builder SetFontAttrId(int fontAssetAttrId)
            {
                return this;
            }

            public CalligraphyConfig Build()
            {
                return new CalligraphyConfig(fontPath);
            }
        }
    }

    public sealed class CalligraphyContextWrapper : ContextWrapper
    {
        CalligraphyContextWrapper(Context @base) : base(@base)
        {
        }

        public static ContextWrapper Wrap(Context @base)
        {
            return new CalligraphyContextWrapper(@base);
        }
    }
}
