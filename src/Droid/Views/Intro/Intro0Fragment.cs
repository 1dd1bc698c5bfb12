/*
 * First intro page, which inflates its layout and fills the title and description with the
 * translated welcome text. It implements the Intro1View callbacks as empty methods. It attaches
 * itself to its own presenter in OnCreate and detaches in OnDestroy.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Intro;
using AndroidResource = CyreNia.Droid.Resource;

namespace CyreNia.Droid.Views.Intro
{
    public class Intro0Fragment : Fragment, Intro1View
    {
        private Intro1Presenter presenter = new Intro1Presenter();

        private TextView titleTextView;
        private TextView descriptionTextView;

        /// <summary>
        /// The inflated root is kept so FindViews can look up child views inside it.
        /// </summary>
        private View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            presenter.attachView(this);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            // The root is not attached to the container here because the pager adds the returned
            // view itself.
            view = inflater.Inflate(AndroidResource.Layout.fragment_intro0, container, false);
            // Views must be found before SetTranslations, which writes to those fields.
            FindViews();
            SetTranslations();

            return view;
        }

        private void FindViews()
        {
            titleTextView = view.FindViewById<TextView>(AndroidResource.Id.titleTextView);
            descriptionTextView = view.FindViewById<TextView>(AndroidResource.Id.descriptionTextView);
        }

        private void SetTranslations()
        {
            titleTextView.Text = App.Translation.intro.welcome;
            descriptionTextView.Text = App.Translation.intro.welcomeSubTitle;
        }

        /// <summary>
        /// Factory used by IntroFragmentAdapter for the welcome page.
        /// </summary>
        public static Fragment NewInstance()
        {
            return new Intro0Fragment();
        }

        public void ShowLoading(bool isLoading)
        {
        }

        public void SkipIntro()
        {
        }

        public override void OnDestroy()
        {
            base.OnDestroy();
            // The null-conditional call skips detaching if the presenter field has been cleared.
            presenter?.detachView();
        }
    }
}
