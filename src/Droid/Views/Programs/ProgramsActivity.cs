/*
 * Lists the programs from the presenter in a RecyclerView ordered by ProgramId. Tapping a row
 * stores that program in TmpObject and opens ProgramActivity. OnCreate binds the views, attaches
 * the presenter, reads the "Applied" extra and requests the list. ShowInformation later receives
 * the data, keeps it in ProgramsRoot and builds the adapter. When the screen is opened with
 * Applied set to ok, both back routes start MainActivity.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Widget;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Program;
using CyreNia.Droid.Views.Main;
using CyreNia.Models;
using System;
using System.Linq;
using CyreNia.Views.Programs;
using CyreNia.Droid.Views.Helpers;
using Plugin.Connectivity;

namespace CyreNia.Droid.Views.Programs
{
    [Activity(Label = "ProgramsActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProgramsActivity : BaseActivity, ProgramsView
    {

        RecyclerView recyclerView;
        RecyclerView.LayoutManager layoutManager;
        ProgramListAdapter programsListAdapter;
        ImageView backImageView;
        TextView titleTextView;
        public ProgramsPresenter programsPresenter = new ProgramsPresenter();
        ProgramsRoot ProgramsRoot = new ProgramsRoot();
        /// <summary>
        /// True only when the "Applied" extra equals "ok", ignoring case.
        /// </summary>
        bool fromApplied;
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Programs);
            FindViews();
            SetTranslations();
            SetEvents();
            programsPresenter.attachView(this);

            // A missing extra leaves fromApplied at its default of false.
            if (Intent.GetStringExtra("Applied") != null)
            {
                if (Intent.GetStringExtra("Applied").ToString().ToLower() == "ok")
                {
                    fromApplied = true;
                }
                else
                {
                    fromApplied = false;
                }
            }

            GetPrograms();
        }

        void FindViews()
        {
            recyclerView = FindViewById<RecyclerView>(Resource.Id.programLayout);
            backImageView = FindViewById<ImageView>(Resource.Id.programsimageView);
            titleTextView = FindViewById<TextView>(Resource.Id.programstitleTextView);
        }

        void SetTranslations()
        {
            titleTextView.Text = App.Translation.program.title;
        }

        void SetEvents()
        {
            // The layout manager is set here, before ShowInformation attaches an adapter.
            layoutManager = new LinearLayoutManager(this);
            recyclerView.SetLayoutManager(layoutManager);
            backImageView.Click += BackImage_OnBackPressed;
        }

        /// <summary>
        /// When fromApplied is true, the back image starts MainActivity but does not call
        /// base.OnBackPressed, so this activity is not finished.
        /// </summary>
        private void BackImage_OnBackPressed(object sender, EventArgs e)
        {
            if (!fromApplied)
            {
                base.OnBackPressed();
            }
            else
            {
                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
            }
        }

        public override void OnBackPressed()
        {
            if (!fromApplied)
            {
                base.OnBackPressed();
            }
            else
            {
                // The hardware back key starts MainActivity and then calls base.OnBackPressed,
                // which finishes this activity.
                Intent intent = new Intent(this, typeof(MainActivity));
                StartActivity(intent);
                base.OnBackPressed();
            }
        }

        /// <summary>
        /// The list is requested only when a network is available. As an async void method, it
        /// relies on its catch to handle failures.
        /// </summary>
        public async void GetPrograms()
        {
            try
            {
                if (IsNetworkAvailable(true))
                {
                    await programsPresenter.GetPrograms(EnumGlobal.Program.ProgramList);
                }

            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }

        }

        void OnItemClick(object sender, int position)
        {
            try
            {
                // The position indexes the sorted list held in ProgramsRoot, the same list the
                // adapter was built from.
                TmpObject.Program = ProgramsRoot.Programs[position];
                // ProgramList is not MyProgram, so ProgramActivity takes the path that shows the
                // attend button and runs the apply check.
                TmpObject.ProgramPreviousPage = EnumGlobal.Program.ProgramList;
                Intent intent = new Intent(this, typeof(ProgramActivity));
                StartActivity(intent);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        public void ShowInformation(ProgramsRoot programsRoot)
        {
            try
            {
                // After this assignment, the field and the parameter are the same object, so the
                // sort on the next line also changes the list OnItemClick reads.
                ProgramsRoot = programsRoot;
                programsRoot.Programs = ProgramsRoot.Programs.OrderBy(a => a.ProgramId).ToList();
                programsListAdapter = new ProgramListAdapter(programsRoot);
                programsListAdapter.ItemClick += OnItemClick;
                recyclerView.SetAdapter(programsListAdapter);
                // The loading indicator is hidden once the adapter is attached.
                ShowLoading(false);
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
