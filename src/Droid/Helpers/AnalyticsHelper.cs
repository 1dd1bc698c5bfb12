/*
 * Reports exceptions to Google Analytics. LogExceptionToGoogleAnalytics flattens an exception's
 * message, stack trace and source into one text block, and LogExceptions sends any such text as an
 * exception hit. Each send creates a tracker for the current activity, builds the hit, and copies
 * its fields into a string dictionary before sending.
 */
using System;
using Android.Gms.Analytics;
using Android.Gms.Analytics.HitBuilders;
using Plugin.CurrentActivity;
using System.Collections.Generic;

namespace CyreNia.Droid.Helpers
{
	public class AnalyticsHelper
	{
		public static void LogExceptionToGoogleAnalytics(Exception ex, bool isFatal = false)
		{
			// An exception with neither a message nor a stack trace is dropped unlogged, and a
			// source alone does not count.
			if (!string.IsNullOrEmpty(ex.Message) || !string.IsNullOrEmpty(ex.StackTrace))
			{
				string FormattedEx = string.Empty;
				// Every report starts with the ----Android---- marker, and each present part
				// follows with its label and a trailing newline.
				FormattedEx = string.Format("{0}{1}{2}", "----", "Android", "----");

				if (!string.IsNullOrEmpty(ex.Message))
					FormattedEx = string.Format("{0}{1}{2}{3}", FormattedEx, "Message:", ex.Message, "\n");

				if (!string.IsNullOrEmpty(ex.StackTrace))
					FormattedEx = string.Format("{0}{1}{2}{3}", FormattedEx, "StackTrace:", ex.StackTrace, "\n");

				if (!string.IsNullOrEmpty(ex.Source))
					FormattedEx = string.Format("{0}{1}{2}{3}", FormattedEx, "Source:", ex.Source, "\n");

				LogExceptions(FormattedEx, isFatal);
			}
		}

		public static void LogExceptions(string description, bool isFatal = false)
		{
			Tracker analytics = GoogleAnalytics.GetInstance(CrossCurrentActivity.Current.Activity).NewTracker("UA-XXXXXXXXX-X");

			var bitBuilder = new ExceptionBuilder()
										.SetDescription(description)
										.SetFatal(isFatal).Build();

			Dictionary<string, string> dictionary = new Dictionary<string, string>();

			// The built hit is copied key by key through ToString, so Send receives string keys
			// and values.
			foreach (var key in bitBuilder.Keys)
			{
				dictionary.Add(key.ToString(), bitBuilder[key].ToString());
			}

			analytics.Send(dictionary);
		}
	}
}
