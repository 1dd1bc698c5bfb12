/*
 * Screen that lists complaints and switches all cards between collapsed and expanded. OnCreate
 * binds the layout and sets the translated texts once. Each OnResume attaches the activity to
 * ComplaintsPresenter, installs a layout manager, subscribes the back and collapse buttons, and
 * requests the complaints; OnPause unsubscribes the same handlers. Results arrive through
 * ShowInformation, which replaces the adapter. The collapse button flips the shared
 * ComplaintsSectionCollapsed flag and reloads, so newly built cards pick up the new state.
 */
using System;
using Android.Widget;
using Android.OS;
using Android.App;
using Android.Content.PM;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Extensions;
using CyreNia.Droid.Views.Complains;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Helpers;
using CyreNia.Models;
using CyreNia.Views.Complaints;

namespace CyreNia.Droid.Views.Complaints
{
    [Activity(Label = "ComplaintsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ComplaintsActivity : BaseActivity, ComplaintsView
    {
        private ComplainsListAdapter complainsListAdapter;
        private RecyclerView recyclerView;
        RecyclerView.LayoutManager layoutManager;
        ComplaintsListRoot ComplaintsListRoot = new ComplaintsListRoot();
        ImageView backImageView;
        TextView complaints_header;
        Button complaints_collapseButton;
        ComplaintsPresenter complaintsPresenter = new ComplaintsPresenter();

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.cardactivity_complaints);
            FindViews();
            SetTranslations();
        }


        protected override void OnResume()
        {
            // SetEvents attaches this view to the presenter, and it runs before LoadComplaints so
            // the attach has already happened when GetComplaints is awaited.
            SetEvents();
            LoadComplaints();
            base.OnResume();
        }

        protected override void OnPause()
        {
            // Handlers added in OnResume are removed here, so each pause and resume cycle leaves
            // exactly one subscription on each button.
            ReleaseEvents();
            base.OnPause();
        }

        protected override void Dispose(bool disposing)
        {
            complainsListAdapter = null;
            recyclerView = null;
            ComplaintsListRoot = null;
            layoutManager = null;
            backImageView = null;
            complaintsPresenter = null;
            base.Dispose(disposing);
        }


        private void SetTranslations()
        {
            complaints_header.Text = App.Translation.settings.complaints;
            // The label names what the next press does to the cards, which follow the shared flag.
            complaints_collapseButton.Text = DebugDataSingleton.Instance.ComplaintsSectionCollapsed ? App.Translation.global.cardviewExpandAll : App.Translation.global.cardviewCollapseAll;
        }


        private void FindViews()
        {
            recyclerView = FindViewById<RecyclerView>(Resource.Id.FavoritesCardrecyclerView);
            backImageView = FindViewById<ImageView>(Resource.Id.complaint_back);
            complaints_header = FindViewById<TextView>(Resource.Id.complaint_Header);
            complaints_collapseButton = FindViewById<Button>(Resource.Id.complaints_collapseButton);
        }

        private void SetEvents()
        {
            complaintsPresenter.attachView(this);
            layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);

            backImageView.Click += BackImage_OnBackPressed;
            complaints_collapseButton.Click += Complaints_CollapseButton_Click;
        }

        private void ReleaseEvents()
        {
            backImageView.Click -= BackImage_OnBackPressed;
            complaints_collapseButton.Click -= Complaints_CollapseButton_Click;
        }

        private void Complaints_CollapseButton_Click(object sender, EventArgs e)
        {
            // The flag and the label change together: collapsed shows the expand-all text and
            // expanded shows the collapse-all text, matching SetTranslations.
            if(DebugDataSingleton.Instance.ComplaintsSectionCollapsed == false)
            {
                DebugDataSingleton.Instance.ComplaintsSectionCollapsed = true;
                complaints_collapseButton.Text = App.Translation.global.cardviewExpandAll;
            }
            else
            {
                DebugDataSingleton.Instance.ComplaintsSectionCollapsed = false;
                complaints_collapseButton.Text = App.Translation.global.cardviewCollapseAll;
            }
            // Reloading is what applies the new flag, because holders read it only when they are
            // created. When no request is made, the cards on screen keep their old state.
            LoadComplaints();
        }


        /// <summary>
        /// Async void runs unobserved, so a failed load is handed to the exception helper here and
        /// the list keeps its previous contents.
        /// </summary>
        public async void LoadComplaints()
        {
            try
            {
                // No request is made when IsNetworkAvailable returns false.
                if (IsNetworkAvailable(true))
                    await complaintsPresenter.GetComplaints();

            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void BackImage_OnBackPressed(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        public void ShowInformation(ComplaintsListRoot complaintsListRoot)
        {
            try
            {
                // Each result replaces the stored root and installs a new adapter instead of
                // notifying the old one, so every card is rebuilt from the new data.
                ComplaintsListRoot = complaintsListRoot;
                complainsListAdapter = new ComplainsListAdapter(ComplaintsListRoot);
                recyclerView.SetAdapter(complainsListAdapter);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }
    }
}
