/*
 * Runs the guest job-search screen: the user types a keyword and a location, and the search starts
 * SearchMainActivity with keyword, location, latitude and longitude extras. The location is filled
 * either from the device position on start or from a place picker opened by touching the location
 * field, and both paths write the shared latitude and longitude fields that Search later reads.
 * OnCreate looks up the views, applies translated texts and clears focus, in that order. Click
 * handlers are attached in OnResume and detached in OnPause. Sign-in, the close icon and Back all
 * go through NavigationHelper.LogoutApp.
 */
using System;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Views;
using Android.Widget;
using CyreNia.Droid.Views.Helpers;
using Android.Content.Res;
using Android.Gms.Location.Places;
using Android.Gms.Location.Places.UI;
using CyreNia.Models;
using Plugin.Permissions;
using System.Threading.Tasks;
using Android.Support.V4.Widget;
using Android.Support.Design.Widget;
using CyreNia.Droid.Views.SearchMain;
using CyreNia.Droid.Views.SignIn;

namespace CyreNia.Droid.Views.SearchGuest
{
    [Activity(Label = "SearchGuestActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class SearchGuestActivity : BaseActivity
    {
        /// <summary>
        /// Request code that OnActivityResult matches to tell the place picker's result apart from
        /// any other activity result.
        /// </summary>
        static readonly int PLACE_PICKER_REQUEST = 1;

        private EditText keywordEditText;
        private EditText locationEditText;
        private Button searchButton;
        private TextView signInTextView;
        private TextView descriptionTextView;
        /// <summary>
        /// Coordinates kept as strings exactly as they are passed in the search intent; they stay
        /// null until a current-location lookup or a picker choice succeeds, and null is then what
        /// Search sends.
        /// </summary>
        private string latitude;
        private string longitude;

        private ImageView hamburger;
        private DrawerLayout drawerLayout;
        private NavigationView navigationView;
        ImageView public_search_close;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.SearchGuestLayout);
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // FindViews is async void, but every FindViewById runs before its first await, so the
            // fields are set by the time SetTranslations and ClearFocus dereference them; only the
            // location lookup finishes later.
            FindViews();
            SetTranslations();
            ClearFocus();
        }

        protected override void OnResume()
        {
            base.OnResume();
            // Attaching here and detaching in OnPause keeps each handler attached once per visible
            // period; attaching on every resume without the matching removal would make each click
            // fire its handler several times.
            SetEvents();
        }

        protected override void OnPause()
        {
            base.OnPause();
            ReleaseEvents();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the managed wrappers of the views and drops the references, after the base
            // class has done its own disposal.
            base.Dispose(disposing);

            this.keywordEditText.Dispose();
            this.keywordEditText = null;

            this.locationEditText.Dispose();
            this.locationEditText = null;

            this.searchButton.Dispose();
            this.searchButton = null;

            this.signInTextView.Dispose();
            this.signInTextView = null;

            this.descriptionTextView.Dispose();
            this.descriptionTextView = null;

            this.latitude = null;

            this.longitude = null;

            this.hamburger.Dispose();
            this.hamburger = null;

            this.drawerLayout.Dispose();
            this.drawerLayout = null;

            this.navigationView.Dispose();
            this.navigationView = null;

            this.public_search_close.Dispose();
            this.public_search_close = null;
        }

        private async void FindViews()
        {
            keywordEditText = FindViewById<EditText>(Resource.Id.guest_search_keyword_EditText);
            locationEditText = FindViewById<EditText>(Resource.Id.guest_search_location_EditText);
            searchButton = FindViewById<Button>(Resource.Id.guest_search_button);
            signInTextView = FindViewById<TextView>(Resource.Id.guest_search_sign_in_TextView);
            descriptionTextView = FindViewById<TextView>(Resource.Id.guestsearch_description_TextView);

            hamburger = FindViewById<ImageView>(Resource.Id.guestsearch_hamburger_icon);
            navigationView = FindViewById<NavigationView>(Resource.Id.guestsearch_navigationView);
            drawerLayout = FindViewById<DrawerLayout>(Resource.Id.guestsearch_drawerLayout);

            public_search_close = FindViewById<ImageView>(Resource.Id.public_search_close_id);

            // From API 23 location permission is granted at run time, so it is checked first; a
            // request is not awaited here, and the user's answer comes back through
            // OnRequestPermissionsResult. Below 23 the permission comes with installation and the
            // lookup runs directly.
            if ((int)Android.OS.Build.VERSION.SdkInt >= 23)
            {
                var status = await CrossPermissions.Current.CheckPermissionStatusAsync(Plugin.Permissions.Abstractions.Permission.Location);

                if (status == Plugin.Permissions.Abstractions.PermissionStatus.Granted)
                {
                    await GetCurrentLocation();
                }
                else
                {
                    CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Location);
                }
            }
            else
            {
                await GetCurrentLocation();
            }
        }

        /// <summary>
        /// Only the first grant result is read and requestCode is not checked; an empty array, as
        /// on a cancelled request, does nothing.
        /// </summary>
        public override async void OnRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            if (grantResults.Length > 0)
            {
                if (grantResults[0] == Permission.Granted)
                {
                    await GetCurrentLocation();
                }
                else if (await CrossPermissions.Current.ShouldShowRequestPermissionRationaleAsync(Plugin.Permissions.Abstractions.Permission.Location))
                {
                    // A refusal asks again at once, unless the user chose never to be asked
                    // again (asking then would be refused at once, again and again).
                    CrossPermissions.Current.RequestPermissionsAsync(Plugin.Permissions.Abstractions.Permission.Location);
                }
            }
        }

        /// <summary>
        /// The helper's list is read by position: element 0 goes into the location field as display
        /// text, elements 1 and 2 become latitude and longitude; a null or empty list leaves all
        /// three as they were.
        /// </summary>
        private async Task GetCurrentLocation()
        {
            var locationData = await CommonHelper.GetCurrentLocationWithCoordinates();

            if (locationData != null && locationData.Count > 0)
            {
                locationEditText.Text = locationData[0];
                latitude = locationData[1];
                longitude = locationData[2];
            }
        }

        private void SetTranslations()
        {
            this.keywordEditText.Hint = App.Translation.searchguest.searchJobName;
            locationEditText.Hint = App.Translation.searchguest.searchLocation;
            searchButton.Text = App.Translation.searchguest.searchButton;
            signInTextView.Text = App.Translation.searchguest.haveAccount;
            descriptionTextView.Text = App.Translation.searchguest.searchDescription;

            // Subscribed once in OnCreate rather than in SetEvents, so it stays attached across
            // pause and resume; the keyboard's Search action runs the same Search as the button.
            locationEditText.EditorAction += (sender, e) =>
            {
                if (e.ActionId.Equals(Android.Views.InputMethods.ImeAction.Search))
                {
                    Search();
                }
            };

            // Replaces each side-menu title according to its item id; items whose ids are not
            // listed keep the titles from the menu layout.
            for (int i = 0; i < this.navigationView.Menu.Size(); i++)
            {
                var item = navigationView.Menu.GetItem(i);

                switch (item.ItemId)
                {
                    case Resource.Id.side_menu_sign_in: { item.SetTitle(App.Translation.signin.signinButton); break; }
                    case Resource.Id.side_menu_home: { item.SetTitle(App.Translation.menu.menuHome); break; }
                    case Resource.Id.side_menu_searchforjobs: { item.SetTitle(App.Translation.@global.searchForJobs); break; }
                    case Resource.Id.side_menu_new_activity: { item.SetTitle(App.Translation.menu.menuPrograms); break; }
                    case Resource.Id.side_avenue_activity: { item.SetTitle(App.Translation.menu.menuContactUs); break; }
                    case Resource.Id.side_ouraccomplishments: { item.SetTitle(App.Translation.menu.menuSettings); break; }
                }
            }
        }

        private void SetEvents()
        {
            hamburger.Click += Hamburger_Click;
            navigationView.NavigationItemSelected += NavigationView_NavigationItemSelected;

            searchButton.Click += SearchButton_Click;

            //To navigate to the SignIn Activity manually
            signInTextView.Click += SignInTextView_Click;

            public_search_close.Click += Public_search_close_OnBackPressed;
            locationEditText.Touch += Search_LocationEditText_Touch;
        }

        private void ReleaseEvents()
        {
            hamburger.Click -= Hamburger_Click;
            navigationView.NavigationItemSelected -= NavigationView_NavigationItemSelected;
            searchButton.Click -= SearchButton_Click;
            signInTextView.Click -= SignInTextView_Click;
            public_search_close.Click -= Public_search_close_OnBackPressed;
            locationEditText.Touch -= Search_LocationEditText_Touch;
        }

        private void SignInTextView_Click(object sender, EventArgs e)
        {
            this.StartActivity(new Intent(this, typeof(SignInActivity)));
        }

        private void Search_LocationEditText_Touch(object sender, View.TouchEventArgs e)
        {
            try
            {
                // A single tap delivers Down and Up events; reacting only to Up opens the picker
                // once per tap instead of once per event.
                if (e.Event.Action == MotionEventActions.Up)
                {
                    // StartActivityForResult returns as soon as the picker is launched, so the
                    // loading indicator shows only briefly; the catch also hides it if building or
                    // starting the picker throws.
                    this.ShowLoading(true);
                    var builder = new PlacePicker.IntentBuilder();
                    this.StartActivityForResult(builder.Build(this), PLACE_PICKER_REQUEST);
                    this.ShowLoading(false);
                }
            }
            catch (Exception ex)
            {
                this.ShowLoading(false);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs after the picker returns Ok; it reverse-looks-up a display text for the chosen
        /// coordinates, and both the coordinate fields and the text change only when that lookup
        /// returns a non-empty list, so the two stay in step.
        /// </summary>
        private async void GetPlaceFromPicker(Intent data)
        {
            try
            {
                this.ShowLoading(true);
                var place = PlacePicker.GetPlace(this, data);
                var dlatitude = place?.LatLng?.Latitude;
                var dlongitude = place?.LatLng?.Longitude;

                if (dlatitude != null && dlongitude != null)
                {
                    var locationData = await CommonHelper.GetLocationWithCoordinates(dlatitude.Value, dlongitude.Value);

                    if (locationData != null && locationData.Count > 0)
                    {
                        // double.ToString uses the current culture, so the decimal separator in
                        // these strings follows the device locale (for example 33.5 can become
                        // "33,5").
                        latitude = dlatitude.Value.ToString();
                        longitude = dlongitude.Value.ToString();
                        locationEditText.Text = locationData[0];
                    }
                }
                this.ShowLoading(false);
            }
            catch (Exception ex)
            {
                this.ShowLoading(false);
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        protected override void OnActivityResult(int requestCode, Result resultCode, Intent data)
        {
            try
            {
                base.OnActivityResult(requestCode, resultCode, data);

                // A cancelled picker (any result other than Ok) leaves the earlier location and
                // coordinates in place.
                if (requestCode == PLACE_PICKER_REQUEST && resultCode == Result.Ok)
                {
                    GetPlaceFromPicker(data);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private async void Public_search_close_OnBackPressed(object sender, EventArgs e)
        {
            try
            {
                await NavigationHelper.LogoutApp(this);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void Hamburger_Click(object sender, EventArgs e)
        {
            //Open the side navigation drawer
            drawerLayout.OpenDrawer((int)GravityFlags.Start);
        }

        private void NavigationView_NavigationItemSelected(object sender, NavigationView.NavigationItemSelectedEventArgs e)
        {
            // Sign-in is handled before NavigateGuest and goes through SignIn, which calls
            // LogoutApp like the close icon and Back.
            if (e.MenuItem.ItemId == Resource.Id.side_menu_sign_in) { this.SignIn(); return; }

            var intent = NavigationHelper.NavigateGuest(this, e);

            // A null intent from NavigateGuest means this selection leads to no new screen, so
            // nothing is started.
            if (intent == null) { return; }

            // Keeps the tapped item from staying highlighted when the user returns to this drawer.
            e.MenuItem.SetCheckable(false);

            this.StartActivity(intent);
        }

        private async void SignIn()
        {
            try
            {
                await NavigationHelper.LogoutApp(this);
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        private void ClearFocus()
        {
            // Clears focus only when the keyword field is blank after trimming, so the field does
            // not start focused on an empty form.
            if (this.keywordEditText.Text.Trim() == "")
            {
                this.Window.DecorView.ClearFocus();
            }
        }

        private void Search()
        {
            // The extras are built before validation, but the intent is started only if at least
            // one of keyword or location is non-empty; for example, keyword "" and location
            // "Paris" proceeds. A keyword of only spaces counts as given, because IsNullOrEmpty
            // does not trim.
            var intent = new Intent(this, typeof(SearchMainActivity));
            intent.PutExtra("keyword", this.keywordEditText.Text);
            intent.PutExtra("location", this.locationEditText.Text);
            intent.PutExtra("latitude", this.latitude);
            intent.PutExtra("longitude", this.longitude);

            if (string.IsNullOrEmpty(this.keywordEditText.Text) && string.IsNullOrEmpty(this.locationEditText.Text))
            {
                ShowErrorMessage();

                return;
            }

            StartActivity(intent);
        }

        private void SearchButton_Click(object sender, EventArgs e)
        {
            this.Search();
        }

        private void ShowErrorMessage()
        {
            // The dialog cannot be cancelled, so only OK closes it and the user stays on this
            // screen.
            var builder = new AlertDialog.Builder(this, Resource.Style.DialogStyle);
            builder.SetTitle(App.Translation.@global.guestsearcherrortitle);
            builder.SetMessage(App.Translation.@global.guestsearcherrormsg);
            builder.SetPositiveButton(App.Translation.@global.ok, delegate
            {
                return;
            });
            builder.SetCancelable(false);
            builder.Show();
        }

        public override void OnBackPressed()
        {
            // SignIn is async void, so LogoutApp starts and the base call then finishes this
            // activity without waiting for it.
            this.SignIn();

            base.OnBackPressed();
        }
    }
}
