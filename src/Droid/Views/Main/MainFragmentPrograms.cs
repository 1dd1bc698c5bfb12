/*
 * Lists the user's own programs. LoadPrograms asks programsPresenter for the MyProgram category,
 * and the result reaches ShowInformation, which stores it and rebuilds the adapter. Tapping an
 * item hands the program to ProgramActivity through TmpObject.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Support.V7.Widget;
using Android.Views;
using CyreNia.Common;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.Program;
using CyreNia.Models;
using CyreNia.Views.Programs;
using Plugin.CurrentActivity;

namespace CyreNia.Droid.Views.Main
{
    public class MainFragmentPrograms : Android.Support.V4.App.Fragment, ProgramsView
    {
        public ProgramsPresenter programsPresenter = new ProgramsPresenter();
        private Android.Support.V7.Widget.RecyclerView recyclerView;
        private RecyclerView.LayoutManager layoutManager;
        private ProgramListAdapter programListAdapter;
        /// <summary>
        /// Starts empty, and the list adapter is built only in ShowInformation, so nothing shows
        /// before the first result.
        /// </summary>
        private ProgramsRoot ProgramsRoot = new ProgramsRoot();

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = inflater.Inflate(Resource.Layout.main_fragment_programs, container, false);
            recyclerView = view.FindViewById<Android.Support.V7.Widget.RecyclerView>(Resource.Id.recyclerView);
            layoutManager = new LinearLayoutManager(view.Context);
            recyclerView.SetLayoutManager(layoutManager);
            return view;
        }

        public async void LoadPrograms()
        {
            // Async void, so callers cannot await this call; it only starts the request.
            await programsPresenter.GetPrograms(EnumGlobal.Program.MyProgram);
        }
        private void InitProgramList()
        {
            this.programListAdapter = new ProgramListAdapter(ProgramsRoot);
            this.programListAdapter.ItemClick += OnItemClick;
            this.recyclerView.SetAdapter(programListAdapter);
        }
        #region interface methods
        public void ShowInformation(ProgramsRoot programsRoot)
        {
            try
            {
                this.ProgramsRoot = programsRoot;
                // Each result builds a new adapter from the replaced root, with a fresh click
                // handler.
                InitProgramList();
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
        void OnItemClick(object sender, int position)
        {
            // The position indexes Programs of the root the current adapter was built from.
            // ProgramPreviousPage records MyProgram alongside the selected program.
            TmpObject.Program = ProgramsRoot.Programs[position];
            TmpObject.ProgramPreviousPage = EnumGlobal.Program.MyProgram;
            var intent = new Android.Content.Intent(Activity.ApplicationContext, typeof(ProgramActivity));
            this.StartActivity(intent);
        }
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            programsPresenter = null;
            recyclerView = null;
            layoutManager = null;
            programListAdapter = null;
            ProgramsRoot = null;
        }

    }
}
