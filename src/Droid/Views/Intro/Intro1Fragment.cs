/*
 * Second intro page, showing translated heading text above sign-in and sign-up buttons.
 * OnCreateView inflates the layout, then finds views, sets texts and wires clicks, in that order,
 * because each step uses the fields the step before it filled. Sign-in opens the sign-in activity.
 * Sign-up starts the intent built by LinksHelper, and any failure to launch it goes to the app's
 * exception handler. The presenter is attached in OnCreate and detached in OnDestroy, and this
 * page leaves its view callbacks empty.
 */
using Android.OS;
using Android.Runtime;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;
using CyreNia.Common;
using CyreNia.Droid.Views.Helpers;
using CyreNia.Intro;
using CyreNia.Droid.Views.SignIn;
using System;
using Android.Content;
using AndroidResource = CyreNia.Droid.Resource;

namespace CyreNia.Droid.Views.Intro
{
    public class Intro1Fragment : Fragment, Intro1View, IDisposable
    {
        private Intro1Presenter presenter = new Intro1Presenter();

        private Button signInButton;
        private Button signUpbutton;
        private TextView titleTextView;
        private TextView descriptionTextView;

        private View view;

        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            presenter.attachView(this);
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            view = inflater.Inflate(AndroidResource.Layout.fragment_intro1, container, false);
            FindViews();
            SetTranslations();
            // Handlers are lambdas added to freshly found buttons each time the view is created,
            // so there is no matching removal step.
            SetEvents();

            return view;
        }

        private void FindViews()
        {
            signInButton = view.FindViewById<Button>(AndroidResource.Id.signInButton);
            signUpbutton = view.FindViewById<Button>(AndroidResource.Id.signUpbutton);
            titleTextView = view.FindViewById<TextView>(AndroidResource.Id.titleTextView);
            descriptionTextView = view.FindViewById<TextView>(AndroidResource.Id.descriptionTextView);
        }

        private void SetTranslations()
        {
            titleTextView.Text = App.Translation.intro.getStarted;
            descriptionTextView.Text = App.Translation.intro.getStartedSubTitle;
            signUpbutton.Text = App.Translation.intro.signup;
            signInButton.Text = App.Translation.intro.signin;
        }

        private void SetEvents()
        {
            signInButton.Click += (s, e) =>
            {
                // The intent is built from the application context, and Fragment.StartActivity
                // launches it through the hosting activity.
                StartActivity(new Intent(Activity.ApplicationContext, typeof(SignInActivity)));
            };

            signUpbutton.Click += (s, e) =>
            {
                // The try matters because StartActivity throws when no installed app can handle
                // the sign-up intent.
                try
                {
                    StartActivity(LinksHelper.GoToSignUpUrl());
                }
                catch (Exception ex)
                {
                    ApplicationExceptionHelper.HandleException(ex);
                }
            };
        }

        /// <summary>
        /// Factory used by IntroFragmentAdapter for the sign-in/sign-up page.
        /// </summary>
        public static Fragment NewInstance()
        {
            return new Intro1Fragment();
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
            presenter?.detachView();
        }
    }
}
