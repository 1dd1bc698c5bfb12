// Stand-in for Android's own resources (Android.Resource): the framework ids the screens pass.
namespace Android
{
    public static class Resource
    {
        public static class Attribute
        {
            public const int ProgressBarStyleHorizontal = 16842872;
        }

        public static class Color
        {
            public const int Transparent = 17170445;
        }

        public static class Layout
        {
            public const int SimpleSpinnerItem = 17367048;
        }
    }
}
