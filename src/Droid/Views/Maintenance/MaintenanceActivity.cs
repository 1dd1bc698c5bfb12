/*
 * Shows a portrait-only maintenance screen with a title and a message. OnCreate inflates the
 * maintenance layout, looks up its two text views, then fills them from the app settings strings
 * in App.Translation. The lookup must run before the text is set, since SetTranslations writes
 * through the fields that FindViews assigns. The resume, pause and dispose overrides only call the
 * base class.
 */
using Android.App;
using Android.Content.PM;
using Android.OS;
using Android.Widget;

namespace CyreNia.Droid.Views.Maintenance
{
	[Activity(Label = "MaintenanceActivity", ScreenOrientation = ScreenOrientation.Portrait)]
	public class MaintenanceActivity : BaseActivity
	{
		#region FIELDS
		private TextView maintenance_title;
		private TextView maintenance_info;
		#endregion

		#region EVENTS
		#region Activity
		protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			// The layout must be set first, or FindViewById finds no views and both fields stay
			// null.
			SetContentView(Resource.Layout.maintenance);
			FindViews();
			SetTranslations();
		}

		protected override void OnResume()
		{
			base.OnResume();
		}

		protected override void OnPause()
		{
			base.OnPause();
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}
		#endregion
		#endregion

		#region METHODS
		/// <summary>
		/// Find all control in layout
		/// </summary>
		private void FindViews()
		{
			maintenance_title = FindViewById<TextView>(Resource.Id.maintenance_title);
			maintenance_info = FindViewById<TextView>(Resource.Id.maintenance_info);
		}
		/// <summary>
		/// Set translations to all control
		/// </summary>
		private void SetTranslations()
		{
			maintenance_title.Text = App.Translation.appsettings.maintenancetitle;
			maintenance_info.Text = App.Translation.appsettings.maintenancemessage;
		}
		#endregion
	}
}
