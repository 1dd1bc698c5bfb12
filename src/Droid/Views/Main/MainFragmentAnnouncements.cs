/*
 * Shows announcements twice, as a paged carousel with a dot indicator and as a vertical list, both
 * built from the same AnnouncementsRoot. OnCreateView builds both from an initially empty root.
 * ShowInformation swaps in the new root and rebuilds both adapters, so the two views always show
 * the same data. Tapping a list item hands the chosen announcement to AnnouncementActivity through
 * TmpObject.
 */
using System;
using Android.OS;
using Android.Views;
using Plugin.CurrentActivity;
using CyreNia.Common;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Models;
using CyreNia.Views.Announcements;
using CyreNia.Droid.Views.Profile;
using Android.Support.V7.Widget;
using Android.Content;
using Android.Support.V4.View;

namespace CyreNia.Droid.Views.Main
{
    public class MainFragmentAnnouncements : Android.Support.V4.App.Fragment, AnnouncementsView
    {

        public AnnouncementsPresenter announcementsPresenter = new AnnouncementsPresenter();
        private Android.Support.V7.Widget.RecyclerView recyclerView;
        private RecyclerView.LayoutManager layoutManager;
        private AnnouncementListAdapter announcementListAdapter;
        private AnnouncementsRoot AnnouncementsRoot = new AnnouncementsRoot();
        private ViewPager carouselViewpager;
        private CirclePageIndicator mIndicator;
        private View view;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(Resource.Layout.main_fragment_announcements, container, false);
            carouselViewpager = view.FindViewById<ViewPager>(Resource.Id.carouselViewpager);
            carouselViewpager.SetClipToPadding(false);
            // With clipping off, the 7 dp left and 16 dp right padding leave space in which the
            // edges of neighbouring pages stay visible.
            carouselViewpager.SetPadding(PixelConverterHelper.ConvertDpToPixels(7, Resources.DisplayMetrics), 0, PixelConverterHelper.ConvertDpToPixels(16, Resources.DisplayMetrics), 0);
            mIndicator = view.FindViewById<CirclePageIndicator>(Resource.Id.carouselIndicator);
            InitCarousel();
            recyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);
            layoutManager = new LinearLayoutManager(view.Context);
            recyclerView.SetLayoutManager(layoutManager);
            InitAnnoucements();
            return view;
        }

        private void AnnouncementListAdapter_ItemClick(object sender, int e)
        {
            // The announcement is passed through the static TmpObject rather than intent extras.
            // The index is the tapped list position, valid because the list adapter was built from
            // this same root.
            TmpObject.Announcement = AnnouncementsRoot.Announcements.Data[e];
            var intent = new Intent(Activity.ApplicationContext, typeof(AnnouncementActivity));
            this.StartActivity(intent);
        }

        void InitCarousel()
        {
            // Returns early when called before OnCreateView has found the views, so an early
            // ShowInformation does not fail at this step.
            if (this.carouselViewpager == null || this.view == null)
            {
                return;
            }
            this.carouselViewpager.Adapter = new AnnouncementCarouselAdapter(view.Context, AnnouncementsRoot);
            this.mIndicator.SetViewPager(carouselViewpager);
            this.mIndicator.SetSnap(true);
        }
        void InitAnnoucements()
        {
            // As with the carousel, without the view the list waits for OnCreateView.
            if (this.recyclerView == null)
            {
                return;
            }
            this.announcementListAdapter = new AnnouncementListAdapter(AnnouncementsRoot);
            this.announcementListAdapter.ItemClick += AnnouncementListAdapter_ItemClick;
            this.recyclerView.SetAdapter(this.announcementListAdapter);
        }
        #region interface methods

        public void ShowInformation(AnnouncementsRoot announcementsRoot)
        {
            try
            {
                // The new root replaces the old one before both adapters are rebuilt from it.
                this.AnnouncementsRoot = announcementsRoot;
                InitAnnoucements();
                
                InitCarousel();
                ShowLoading(false);
            }
            catch (Exception ex)
            {
                ShowLoading(false);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(CrossCurrentActivity.Current.Activity, isLoading, "LoadingText");
        }
        #endregion
        protected override void Dispose(bool disposing)
        {
            // Base disposal runs first, and then the references, including the presenter and the
            // data root, are dropped.
            base.Dispose(disposing);

            announcementsPresenter = null;
            recyclerView = null;
            layoutManager = null;
            announcementListAdapter = null;
            AnnouncementsRoot = null;
            carouselViewpager = null;
            view = null;
        }

    }
}
