/*
 * A support-library fragment base with only a parameterless constructor.
 */
using Android.Support.V4.App;

namespace CyreNia.Droid
{
    public class BaseFragment : Fragment
    {
        public BaseFragment() : base()
        {
        }
    }
}
