// Stand-in for the Calligraphy font library binding (UK.CO.Chrisjenx.Calligraphy): the
// configuration is accepted and contexts are wrapped; fonts are not drawn here.
using Android.Content;

namespace UK.CO.Chrisjenx.Calligraphy
{
    public sealed class CalligraphyConfig : Java.Lang.Object
    {
        CalligraphyConfig()
        {
        }

        /// <summary>
        /// Keeps nothing, unlike Calligraphy, which makes this config the default its wrapped
        /// contexts use.
        /// </summary>
        public static void InitDefault(CalligraphyConfig config)
        {
        }

        public sealed class Builder : Java.Lang.Object
        {
            public Builder SetDefaultFontPath(string defaultFontAssetPath)
            {
                return this;
            }

            public Builder SetFontAttrId(int fontAssetAttrId)
            {
                return this;
            }

            public CalligraphyConfig Build()
            {
                return new CalligraphyConfig();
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
