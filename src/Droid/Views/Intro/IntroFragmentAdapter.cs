/*
 * Supplies the two intro pages to the pager and reverses their order when rtl is set, so the
 * welcome page sits at position 1 and the sign-in page at position 0. Any other position falls
 * back to the welcome page.
 */
using Android.Support.V4.App;

namespace CyreNia.Droid.Views.Intro
{
    class IntroFragmentAdapter : FragmentPagerAdapter
    {
        bool rtl;

        public IntroFragmentAdapter(FragmentManager fm, bool rtl) : base(fm)
        {
            this.rtl = rtl;
        }

        public override int Count
        {
            get
            {
                return 2;
            }
        }

        public override Fragment GetItem(int position)
        {
            switch (position)
            {
                case 0:
                    return rtl ? Intro1Fragment.NewInstance() : Intro0Fragment.NewInstance();

                case 1:
                    return rtl ? Intro0Fragment.NewInstance() : Intro1Fragment.NewInstance();

                default:
                    return Intro0Fragment.NewInstance();
            }
        }
    }
}
