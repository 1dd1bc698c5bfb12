/*
 * Shows paged job search results in a list and builds each search query from the keyword field,
 * the location field and stored coordinates. On create, the activity runs a first query from the
 * keyword and location extras of its starting intent. It may then fill the location from the
 * device when no location came in. Later searches start from the keyboard search action, the place
 * picker, the filter screen or the details screen. ShowInformation takes each returned page,
 * appends it to the shared job list and rebuilds the adapter. It also decides whether scrolling
 * may request more pages, using resultCounter and isSearchFetching, which
 * initializeSearchForFreshLoad resets before every new search.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Location.Places.UI;
using Android.OS;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Common;
using CyreNia.Droid.Views.Filter;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Droid.Views.JobDetails;
using CyreNia.Models;
using CyreNia.Models.Search;
using CyreNia.Views.Search;
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace CyreNia.Droid.Views.SearchMain
{
    [Activity(Label = "SearchMainActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchMainActivity : BaseActivity, SearchView
    {
        #region Private Variables

        /// <summary>
        /// Attached to this view in OnCreate and again on every OnResume.
        /// </summary>
        public SearchPresenter searchPresenter = new SearchPresenter();
        private SearchRoot _searchRoot = new SearchRoot();
        /// <summary>
        /// Holds every page of the current search; the adapter is built over it, OnItemClick
        /// indexes into it by position, and initializeSearchForFreshLoad gives it a new empty
        /// result list.
        /// </summary>
        private AppliedJobListRoot jobList = new AppliedJobListRoot();

        /// <summary>
        /// Request code for the place picker, matched in OnActivityResult; the filter screen uses
        /// 200 and the job details screen 300.
        /// </summary>
        private static readonly int PLACE_PICKER_REQUEST = 1;
        /// <summary>
        /// The merged filter-screen query, passed on to the details screen as its searchFilter
        /// extra.
        /// </summary>
        private string filters = string.Empty;
        /// <summary>
        /// The raw filter-screen query; InitiateSearch appends it to every query, so later pages
        /// and new keyword searches keep the filter.
        /// </summary>
        private string initialFilter = string.Empty;

        private RecyclerView recyclerView;
        private LinearLayoutManager layoutManager;
        private SearchListAdapter resultsListAdapter;
        private TextView titleTextView;
        private ImageView backImageView;
        private ImageView filterImageView;
        private TextView empty_view;
        private EditText searchFieldEt;
        private EditText search_locationEditText;

        /// <summary>
        /// Set by the place picker, the device location or LoadSearchResults; makeQuery uses them
        /// only when both have values.
        /// </summary>
        private double? latitude;
        private double? longitude;
        /// <summary>
        /// Set true when the starting intent brings latitude, longitude and a location, so
        /// getGuestLocation leaves the location alone.
        /// </summary>
        private bool locationAvailable = false;
        /// <summary>
        /// Offset of the last page requested; each load-more adds 10, and a fresh search resets it
        /// to 0.
        /// </summary>
        private int resultCounter;
        private XamarinRecyclerViewOnScrollListener onScrollListener;
        /// <summary>
        /// Blocks load-more while true: set when a page is requested, cleared when ShowInformation
        /// handles a page, and set again there after a page of fewer than 10 results, which stops
        /// paging until a fresh search.
        /// </summary>
        private bool isSearchFetching;
        #endregion

        #region Activity Overrides
        protected async override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.activity_searchMain);

            this.Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            FindViews();

            searchPresenter.attachView(this);

            // Gives jobList an empty result list before the first page arrives, because
            // ShowInformation appends to that list.
            initializeSearchForFreshLoad();
            LoadSearchResults();

            // LoadSearchResults sets locationAvailable before its first await, so by this call the
            // flag already reflects the intent.
            getGuestLocation();

            // getGuestLocation may still be awaiting here, so the location text may still be
            // empty.
            ClearFocus();
        }

        protected async override void OnResume()
        {
            base.OnResume();

            SetTranslations();

            SetEvents();
            // Recreates the presenter if it was cleared, then attaches this view again.
            if (searchPresenter == null)
            {
                searchPresenter = new SearchPresenter();
            }
            searchPresenter.attachView(this);
        }

        protected override void OnPause()
        {
            base.OnPause();

            // Handlers are added again on every resume, so removing them here keeps each one
            // subscribed once.
            ReleaseEvents();
        }
     

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
        #endregion

        #region Custom Methods
        private void FindViews()
        {
            backImageView = FindViewById<ImageView>(Resource.Id.image_back_scearch_main);
            recyclerView = FindViewById<RecyclerView>(Resource.Id.search_job_recyclerView);

            // Shared with the scroll listener, which reads the first visible position from it.
            layoutManager = new LinearLayoutManager(this);

            titleTextView = FindViewById<TextView>(Resource.Id.title_place_searchmain);
            filterImageView = FindViewById<ImageView>(Resource.Id.image_filter_searchMain);
            empty_view = FindViewById<TextView>(Resource.Id.empty_view);
            searchFieldEt = FindViewById<EditText>(Resource.Id.et_search);
            search_locationEditText = FindViewById<EditText>(Resource.Id.et_search_location);
        }

        /// <summary>
        /// Runs only when the intent gave no location and NesIndividualID is "0". It expects the
        /// place text at index 0, the latitude at 1 and the longitude at 2, and it stores the
        /// coordinates only when both parse. It fills the field but starts no search.
        /// </summary>
        private async void getGuestLocation()
        {
            try
            {
                if (!locationAvailable && DebugDataSingleton.Instance.NesIndividualID == "0")
                {
                    var result = await CommonHelper.GetCurrentLocationWithCoordinates();
                    if (result != null && result.Count > 0)
                    {
                        search_locationEditText.Text = result[0];
                        double lat = 0.0,
                          lon = 0.0;

                        if (double.TryParse(result[1], out lat) && double.TryParse(result[2], out lon))
                        {
                            latitude = lat;
                            longitude = lon;
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }
        /// <summary>
        /// set localization
        /// </summary>
        private void SetTranslations()
        {
            titleTextView.Text = App.Translation.searchmain.title;
            searchFieldEt.Hint = App.Translation.global.seachkeywordhinttext;
            search_locationEditText.Hint = App.Translation.global.seachlocationhinttext;
        }

        private void SetEvents()
        {

            // The layout manager must be set before the scroll listener, which reads positions
            // from it.
            recyclerView.SetLayoutManager(layoutManager);

            backImageView.Click += BackImageView_Click;

            filterImageView.Click += FilterImageView_Click;
            searchFieldEt.EditorAction += SearchFieldEt_EditorAction;
            search_locationEditText.EditorAction += Search_LocationEditText_EditorAction;
            search_locationEditText.Touch += Search_LocationEditText_Touch;

            // A new listener is made on each resume; ReleaseEvents removes the one stored here.
            onScrollListener = new XamarinRecyclerViewOnScrollListener(layoutManager);
            // SetEvents runs on every OnResume; ReleaseEvents removes this listener and the
            // handlers again on pause.
            onScrollListener.LoadMoreEvent += async (sender, e) =>
            {
                // OnScrolled fires on every scroll step while the end is visible, so this flag
                // keeps one request in flight at a time.
                if (!isSearchFetching)
                {
                    isSearchFetching = true;
                    // The first load-more asks for offset 10, the next for 20; InitiateSearch uses
                    // only the offset argument.
                    resultCounter += 10;
                    await InitiateSearch(resultCounter, resultCounter);
                }
            };
            recyclerView.AddOnScrollListener(onScrollListener);

            recyclerView.SetLayoutManager(layoutManager);
        }

        private void Search_LocationEditText_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                // Reacting only to the finger lift opens the picker once per tap rather than on
                // both down and up.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    ShowLoading(true);
                    PlacePicker.IntentBuilder intentBuilder = new PlacePicker.IntentBuilder();
                    // StartActivityForResult returns at once, so the loading dialog closes right
                    // away. The chosen place arrives in OnActivityResult and goes on to
                    // GetPlaceFromPicker.
                    StartActivityForResult(intentBuilder.Build(this), PLACE_PICKER_REQUEST);
                    ShowLoading(false);
                }
            }
            catch (Exception ex)
            {
                ShowLoading(false);
                ex.HandleException();
            }
        }

        private void ClearFocus()
        {
            // Focus is cleared only when the location field is blank.
            if (search_locationEditText.Text.Trim() == "")
            {
                this.Window.DecorView.ClearFocus();
            }
        }

        /// <summary>
        /// Reads the picked place's coordinates; with no place or no LatLng both become null and
        /// nothing else runs. Otherwise the coordinates are turned into display text and a fresh
        /// search starts at offset 0. If the lookup returns nothing, the coordinates stay set but
        /// no search runs.
        /// </summary>
        private async void GetPlaceFromPicker(Intent data)
        {
            try
            {
                ShowLoading(true);
                var place = PlacePicker.GetPlace(this, data);
                this.latitude = place?.LatLng?.Latitude;
                this.longitude = place?.LatLng?.Longitude;
                if (latitude.HasValue && longitude.HasValue)
                {
                    var result = await CommonHelper.GetLocationWithCoordinates(latitude.Value, longitude.Value);
                    if (result != null && result.Count > 0)
                    {
                        search_locationEditText.Text = result[0];
                        initializeSearchForFreshLoad();
                        await InitiateSearch(10, 0);
                    }
                }
                ShowLoading(false);
            }
            catch (Exception exc)
            {
                ShowLoading(false);
                exc.HandleException();
            }
        }

        private void ReleaseEvents()
        {
            backImageView.Click -= BackImageView_Click;
            recyclerView.RemoveOnScrollListener(onScrollListener);
            filterImageView.Click -= FilterImageView_Click;
            searchFieldEt.EditorAction -= SearchFieldEt_EditorAction;
            search_locationEditText.EditorAction -= Search_LocationEditText_EditorAction;
            search_locationEditText.Touch -= Search_LocationEditText_Touch;
        }

        private void BackImageView_Click(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        private void FilterImageView_Click(object sender, EventArgs e)
        {
            var filterActivityIntent = new Intent(this, typeof(FilterActivity));
            // 200 marks the filter screen's result in OnActivityResult.
            StartActivityForResult(filterActivityIntent, 200);
        }

        private async void SearchFieldEt_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Only the Search action starts a search; other editor actions are ignored.
            if (e.ActionId == ImeAction.Search)
            {
                initializeSearchForFreshLoad();
                await InitiateSearch(10, 0);
            }
        }

        private async void Search_LocationEditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            // Runs for any editor action on the location field, before the Search check.
            ClearFocus();
            if (e.ActionId == ImeAction.Search)
            {
                initializeSearchForFreshLoad();
                await InitiateSearch(10, 0);
            }
        }

        private bool validateInput()
        {
            bool valid = false;
            // Both fields are trimmed, so text made only of spaces counts as blank.
            if (searchFieldEt.Text.Trim().Length == 0 && search_locationEditText.Text.Trim().Length == 0)
            {
                ShowValidation(App.Translation.global.nokeywordtyped);
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        /// <summary>
        /// This builds an OData-like filter: an optional keyword, then coordinates whenever the
        /// location field is non-empty. When neither the picker nor an intent has set coordinates,
        /// it falls back to the stored debug-profile position. User text is inserted between quotes
        /// with each quote in it doubled, as OData escapes it.
        /// </summary>
        private string makeQuery()
        {
            // The fields are read untrimmed, so a field holding only spaces counts as filled here.
            string search_keyword = searchFieldEt.Text;
            string search_location = search_locationEditText.Text;

            StringBuilder strBuilder = new StringBuilder();
            if (search_keyword != "")
            {
                strBuilder.Append($"Keyword eq '{search_keyword.Replace("'", "''")}'");
            }
            // With keyword nurse, a filled location field and coordinates 1.5 and 2.5 this gives
            // Keyword eq 'nurse' and geoLocationLatitude eq '1.5' and geoLocationLongitude eq
            // '2.5'.
            if (search_location != "" && search_keyword != "")
            {
                if (latitude.HasValue && longitude.HasValue)
                {
                    strBuilder.Append($" and geoLocationLatitude eq '{latitude.Value}' and geoLocationLongitude eq '{longitude.Value}'");
                }
                else
                {
                    strBuilder.Append($" and geoLocationLatitude eq '{ DebugDataSingleton.Instance.Latitude }' and geoLocationLongitude eq '{ DebugDataSingleton.Instance.Longitude }'");
                }
            }
            // Without a keyword, the location clause starts the query, so no leading " and " is
            // written.
            if (search_location != "" && search_keyword == "")
            {
                if (latitude.HasValue && longitude.HasValue)
                {
                    strBuilder.Append($"geoLocationLatitude eq '{latitude.Value}' and geoLocationLongitude eq '{longitude.Value}'");
                }
                else
                {
                    strBuilder.Append($"geoLocationLatitude eq '{ DebugDataSingleton.Instance.Latitude }' and geoLocationLongitude eq '{ DebugDataSingleton.Instance.Longitude }'");
                }
            }

            // Empty when both fields are empty.
            return strBuilder.ToString();
        }

        /// <summary>
        /// Builds the base query, then the job type and paging clause, then any filter-screen
        /// filter. The page size in the query is fixed at '10', and only resultOffSet reaches the
        /// string.
        /// </summary>
        public async Task InitiateSearch(int maxresultCount, int resultOffSet)
        {
            String search_query = makeQuery();
            // This clause is joined with " and " only to a base query, so with both fields empty
            // the query starts with it. The length check below is therefore always true.
            search_query += (search_query.Length > 0 ? " and " : "") + $"JobType eq '*' and maxResultCount eq '10' and resultOffset eq '{resultOffSet}'";

            // Keeps the filter chosen on the filter screen for every later page and search.
            if (!string.IsNullOrEmpty(initialFilter))
            {
                search_query = search_query + " and " + initialFilter;
            }
            if (search_query.Length > 0)
                await searchPresenter.GetSearchResultsWithQuery(Convert.ToString(search_query));
        }

        /// <summary>
        /// Builds the first query from the starting intent. Latitude and longitude fall back to the
        /// stored DebugDataSingleton values. The displayed location falls back to
        /// Employment_Pref_Location when NesIndividualID is not "0". The local latitude and
        /// longitude strings hide the fields of the same name; this.latitude refers to the fields.
        /// </summary>
        public async void LoadSearchResults()
        {
            try
            {
                string latitude = string.Empty;
                string longitude = string.Empty;
                string keyword = Intent.GetStringExtra("keyword");
                string location = Intent.GetStringExtra("location");
                string intentLat = Intent.GetStringExtra("latitude");
                string intentLong = Intent.GetStringExtra("longitude");

                if (!string.IsNullOrEmpty(intentLat) && !string.IsNullOrEmpty(intentLong) && !string.IsNullOrEmpty(location))
                {
                    locationAvailable = true;
                }
                if (!string.IsNullOrEmpty(intentLat))
                {
                    latitude = intentLat;
                }
                else
                {
                    latitude = DebugDataSingleton.Instance.Latitude;
                }

                if (!string.IsNullOrEmpty(intentLong))
                {
                    longitude = intentLong;
                }
                else
                {
                    longitude = DebugDataSingleton.Instance.Longitude;
                }

                if (!string.IsNullOrEmpty(location))
                {
                    search_locationEditText.Text = location;
                }
                else if (DebugDataSingleton.Instance.NesIndividualID != "0")
                {
                    location = DebugDataSingleton.Instance.Employment_Pref_Location;
                    search_locationEditText.Text = DebugDataSingleton.Instance.Employment_Pref_Location;
                }
                StringBuilder strBuilder = new StringBuilder();
                // GetStringExtra returns null when the extra is missing; a missing keyword counts
                // as an empty one, so the place alone is searched.
                if (!string.IsNullOrEmpty(keyword))
                {
                    strBuilder.Append($"Keyword eq '{keyword.Replace("'", "''")}'");
                    searchFieldEt.Text = keyword;
                }
                // The parsed values are stored in the fields so later makeQuery calls reuse them;
                // a value that fails to parse leaves its field unchanged.
                if (!string.IsNullOrEmpty(latitude) && !string.IsNullOrEmpty(longitude) && latitude.Trim().Length > 0 && longitude.Trim().Length > 0)
                {
                    double lat = 0;
                    if (double.TryParse(latitude, out lat))
                    {
                        this.latitude = lat;
                    }
                    double lon = 0;
                    if (double.TryParse(longitude, out lon))
                    {
                        this.longitude = lon;
                    }
                }
                // The query takes the coordinate strings as given, not the parsed doubles.
                if (!string.IsNullOrEmpty(location) && !string.IsNullOrEmpty(keyword))
                {
                    strBuilder.Append($" and geoLocationLatitude eq '{latitude}' and geoLocationLongitude eq '{longitude}'");
                    search_locationEditText.Text = location;
                }
                if (location != "" && string.IsNullOrEmpty(keyword))
                {
                    strBuilder.Append($"geoLocationLatitude eq '{latitude}' and geoLocationLongitude eq '{longitude}'");
                    search_locationEditText.Text = location;
                }

                // The paging clause is joined with " and " only to a keyword or location clause.
                strBuilder.Append((strBuilder.Length > 0 ? " and " : "") + "JobType eq '*' and maxResultCount eq '10' and resultOffset eq '0'");
                // No query is sent while the network is unavailable.
                if (strBuilder.Length > 0 && IsNetworkAvailable(true))
                    await searchPresenter.GetSearchResultsWithQuery(Convert.ToString(strBuilder));
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }

        /// <summary>
        /// Makes a new adapter over the whole job list after each page. ShowInformation then
        /// scrolls back near the point reached before the page was added.
        /// </summary>
        public void InitResultsListAdapter()
        {

            resultsListAdapter = new SearchListAdapter(jobList);
            resultsListAdapter.ItemClick += OnItemClick;
            recyclerView.SetAdapter(resultsListAdapter);
        }
        /// <summary>
        /// position indexes jobList in the same order the adapter shows it. The details screen is
        /// started with request code 300, so its OK result goes through SearchJobByFilters.
        /// </summary>
        void OnItemClick(object sender, int position)
        {
            try
            {
                var jobDetailActivity = new Intent(this, typeof(JobDetailsActivity));
                jobDetailActivity.PutExtra("ApplicationId", "");
                jobDetailActivity.PutExtra("JobPostId", jobList.AppliedJobListRootItem.Results[position].jobPostId);
                jobDetailActivity.PutExtra("employerId", jobList.AppliedJobListRootItem.Results[position].employerId);
              
                jobDetailActivity.PutExtra("postedOn", jobList.AppliedJobListRootItem.Results[position].PublicationStatus);
                // Application status is passed only when present; the watchlist extras only when
                // both status and id are present.
                if (jobList.AppliedJobListRootItem.Results[position].IndividualApplicationStatus != null) { 
                    jobDetailActivity.PutExtra("IndividualApplicationStatus", jobList.AppliedJobListRootItem.Results[position].IndividualApplicationStatus);
          }
                if (jobList.AppliedJobListRootItem.Results[position].IndividualWatchlistStatus != null && jobList.AppliedJobListRootItem.Results[position].WatchListID != null)
                {
                    jobDetailActivity.PutExtra("IndividualWatchlistStatus", jobList.AppliedJobListRootItem.Results[position].IndividualWatchlistStatus);
                    jobDetailActivity.PutExtra("WatchListID", jobList.AppliedJobListRootItem.Results[position].WatchListID);
                }
                // The filter is passed only after a filter-screen search has set it.
                if (filters != null && filters.Trim().Length > 0)
                {
                    jobDetailActivity.PutExtra("searchFilter", filters);
                }
                jobDetailActivity.PutExtra("fragment", "macthedJobs");
                StartActivityForResult(jobDetailActivity, 300);
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }

        /// <summary>
        /// Resets paging and swaps in a new empty result list, so the next page starts the list
        /// afresh.
        /// </summary>
        private void initializeSearchForFreshLoad()
        {
            resultCounter = 0;
            isSearchFetching = false;
            jobList.AppliedJobListRootItem = new AppliedJobList() { Results = new List<AppliedJob>() };
        }
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);
                // Results from the filter screen and from the details screen both reset the list
                // and search again; only OK results are handled.
                if (requestCode == 200 && resultCode == Result.Ok)
                {
                    initializeSearchForFreshLoad();
                    SearchJobByFilters(data, requestCode);
                }
                else if (requestCode == 300 && resultCode == Result.Ok)
                {
                    initializeSearchForFreshLoad();
                    SearchJobByFilters(data, requestCode);
                }
                else if (requestCode == PLACE_PICKER_REQUEST && resultCode == Result.Ok)
                {
                    GetPlaceFromPicker(data);
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }
        /// <summary>
        /// Reads the SearchFilter extra. When the fields give a base query, it gets only the paging
        /// clause, without the JobType clause. For example, filter X eq '1' and keyword nurse give
        /// X eq '1' and Keyword eq 'nurse' and maxResultCount eq '10' and resultOffset eq '0'.
        /// </summary>
        private async void SearchJobByFilters(Intent data, int requestCode)
        {
            try
            {
                string basicSearchquery = makeQuery();
                if (!string.IsNullOrEmpty(basicSearchquery))
                {
                    basicSearchquery += " and maxResultCount eq '10' and resultOffset eq '0'";
                }

                String search_query = data.GetStringExtra("SearchFilter");
                // The filter is kept for the later pages, and merged with the base query if any,
                // only when it comes from the filter screen (200). A result from the details
                // screen (300) sends its SearchFilter extra as it stands.
                if (search_query != string.Empty && requestCode == 200)
                {
                    initialFilter = search_query;
                    if (basicSearchquery != string.Empty)
                        search_query = search_query + " and " + basicSearchquery;
                    filters = search_query;
                }
                // When no usable filter came back, the first search from the starting intent is
                // run again.
                if (search_query != null && search_query.Trim().Length > 0)
                {
                    if (IsNetworkAvailable(true))
                        await searchPresenter.GetSearchResultsWithQuery(search_query);
                }
                else
                {
                    LoadSearchResults();
                }
            }
            catch (Exception ex)
            {
                ex.HandleException();
            }
        }

        /// <summary>
        /// This overload leaves the screen unchanged; job lists are shown by the AppliedJobListRoot
        /// overload.
        /// </summary>
        public void ShowInformation(SearchRoot searchRoot)
        {

        }

        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading);
        }

        /// <summary>
        /// A non-empty page is appended and the list rebuilt. An empty page shows the no-data
        /// message only when no earlier pages are held, so a short final fetch keeps the list on
        /// screen.
        /// </summary>
        public void ShowInformation(AppliedJobListRoot searchRoot)
        {
            try
            {
                if (searchRoot != null)
                {
                    if (searchRoot.AppliedJobListRootItem.Results.Count > 0)
                    {
                        recyclerView.Visibility = ViewStates.Visible;
                        empty_view.Visibility = ViewStates.Gone;
                        jobList.AppliedJobListRootItem.Results.AddRange(searchRoot.AppliedJobListRootItem.Results);
                        InitResultsListAdapter();
                    }
                    else if (jobList.AppliedJobListRootItem.Results.Count == 0)
                    {
                        ShowValidation(App.Translation.global.nojobdataavailable);
                    }
                }
                else
                {
                    ShowValidation(App.Translation.global.nojobdataavailable);
                }
                DialogsHelper.ShowLoading(this, false);
            }
            catch (Exception ex)
            {
                DialogsHelper.ShowLoading(this, false);
                ex.HandleException();
            }
            // Cleared after every page so scrolling can fetch again, unless the checks below block
            // it.
            isSearchFetching = false;
            if (jobList != null && jobList.AppliedJobListRootItem != null && jobList.AppliedJobListRootItem.Results != null)
            {
                // After a second full page the count is 20, so it scrolls to 20 - 10 - 1 = 9.
                // After a second page of 4 the count is 14, so it scrolls to 14 - 4 - 1 = 9. In
                // both cases that is the last item of the earlier pages.
                if (jobList.AppliedJobListRootItem.Results.Count > 10)
                {
                    int scrollToMove = 10;
                    if (searchRoot != null && searchRoot.AppliedJobListRootItem.Results.Count < 10)
                    {
                        scrollToMove = searchRoot.AppliedJobListRootItem.Results.Count;
                    }
                    recyclerView.ScrollToPosition(jobList.AppliedJobListRootItem.Results.Count - scrollToMove - 1);
                }
                // A page of fewer than 10 results is taken as the end, so load-more stays blocked
                // until initializeSearchForFreshLoad clears the flag.
                if (searchRoot != null && searchRoot.AppliedJobListRootItem.Results.Count < 10)
                {
                    isSearchFetching = true;
                }
            }
        }

        /// <summary>
        /// Hides the keyboard and shows the message in place of the list.
        /// </summary>
        void ShowValidation(string msg)
        {
            InputMethodManager imm = (InputMethodManager)GetSystemService(InputMethodService);
            imm.HideSoftInputFromWindow(searchFieldEt.WindowToken, HideSoftInputFlags.None);
            empty_view.Text = msg;
            recyclerView.Visibility = ViewStates.Gone;
            empty_view.Visibility = ViewStates.Visible;
        }
        #endregion
    }

    /// <summary>
    /// Raises LoadMoreEvent whenever a scroll leaves the last adapter item in view. It can fire
    /// many times while the end stays visible, so the subscriber guards against repeats.
    /// </summary>
    public class XamarinRecyclerViewOnScrollListener : RecyclerView.OnScrollListener
    {
        public delegate void LoadMoreEventHandler(object sender, EventArgs e);
        public event LoadMoreEventHandler LoadMoreEvent;

        private LinearLayoutManager LayoutManager;

        public XamarinRecyclerViewOnScrollListener(LinearLayoutManager layoutManager)
        {
            LayoutManager = layoutManager;
        }

        public override void OnScrolled(RecyclerView recyclerView, int dx, int dy)
        {
            base.OnScrolled(recyclerView, dx, dy);
            int visibleItemCount = recyclerView.ChildCount;
            int totalItemCount = recyclerView.GetAdapter().ItemCount;
            int pastVisiblesItems = LayoutManager.FindFirstVisibleItemPosition();

            // With 5 visible children, the first at position 15 and 20 items in total, 5 + 15 >=
            // 20 fires the event.
            if ((visibleItemCount + pastVisiblesItems) >= totalItemCount)
            {
                LoadMoreEvent(this, null);
            }
        }
    }
}
