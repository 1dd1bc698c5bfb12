/*
 * Shows the program in TmpObject.Program as collapsible cards, with an attend button that opens
 * ApplyProgramActivity. OnCreate runs a fixed order: FindViews binds the widget fields,
 * SetTranslations fills labels and reads the apply setting, SetEvents wires the toggles and the
 * salary field, the presenter is attached, and Init fills the program text. Unless the previous
 * page was MyProgram, the button is then disabled and CheckForApplyProgram runs if the network is
 * up. ShowInformation sets the button's enabled state. For program id 4 a salary calculator card
 * is shown, and its Done action fills four payment fields.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Support.Design.Widget;
using Android.Support.V4.App;
using Android.Widget;
using CyreNia.Droid.Extensions;
using CyreNia.Droid.Views.ApplyProgram;
using CyreNia.Models;
using CyreNia.Views.Program;
using System;
using System.Timers;
using CyreNia.Droid.Views.Helpers;
using Plugin.Connectivity;

namespace CyreNia.Droid.Views.Program
{
    /// <summary>
    /// The soft keyboard starts hidden, and the screen is locked to portrait.
    /// </summary>
    [Activity(Label = "ProgramActivity", WindowSoftInputMode = Android.Views.SoftInput.StateHidden, ScreenOrientation = ScreenOrientation.Portrait)]
    public class ProgramActivity : BaseActivity, ProgramView
    {

        /// <summary>
        /// Each arrow image belongs to one card and is passed to InvertVisibility together with
        /// that card's details layout.
        /// </summary>
        ImageView backImageView, program_cardview_description_arrowImageView, program_cardview_why_arrowImageView, program_cardview_benefit_arrowImageView,
        program_cardview_register_arrowImageView, program_cardview_requirements_arrowImageView, program_cardview_obligation_arrowImageView;
        LinearLayout program_cardview_description_detailsLinearLayout, program_cardview_why_detailsLinearLayout,
        program_cardview_benefit_detailsLinearLayout, program_cardview_register_detailsLinearLayout,
        program_cardview_requirements_detailsLinearLayout, program_cardview_obligation_detailsLinearLayout;
        /// <summary>
        /// Whole cards that OnCreate shows or hides depending on the program id and the previous
        /// page.
        /// </summary>
        Android.Views.View program_cardview_calculator, program_cardview_why, program_cardview_obligation;
        TextView descriptionTitleTextView, registerTitleTextView, requirementsTitleTextView, whyTitleTextView,
        titleTextView, subtitleTextView, program_cardview_calculator_textview,
        program_cardview_obligation_TitleTextView;
        EditText program_cardview_benefit_salaryEditText;
        /// <summary>
        /// Output fields of the calculator: four payment amounts and their four month labels.
        /// </summary>
        TextView program_cardview_benefit_firstPayment, program_cardview_benefit_secondPayment, program_cardview_benefit_thirdPayment, program_cardview_benefit_fourthPayment,
        program_cardview_benefit_MonthFour, program_cardview_benefit_MonthSix, program_cardview_benefit_MonthTwelve, program_cardview_benefit_MonthTwentyFour;
        /// <summary>
        /// Heading rows are a second tap target for each card, in addition to its arrow image.
        /// </summary>
        LinearLayout program_description_headingLayout, program_why_headingLayout, program_calculator_headingLayout,
        program_register_headingLayout, program_requirements_headingLayout, program_obligation_headingLayout;
        Button program_attendButton;

        /// <summary>
        /// Created with the activity and attached in OnCreate before Init and before the apply
        /// check.
        /// </summary>
        ProgramPresenter programPresenter = new ProgramPresenter();
        /// <summary>
        /// Stays false unless SetTranslations reads an app setting other than "1". Init reads it
        /// for program id 4.
        /// </summary>
        bool isApplyButtonEnableForJobCommittmnet = false;

        /// <summary>
        /// Because this is async void, the try block below is what keeps an exception thrown after
        /// the await from escaping.
        /// </summary>
        protected override async void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Program);
            // Must run first: every later step reads the fields it assigns, and they are null
            // until then.
            FindViews();
            // Runs before Init because Init reads the flag set here. Init also replaces the
            // subtitle set here with the program title.
            SetTranslations();
            SetEvents();
            // The presenter is attached before CheckForApplyProgram is awaited below.
            programPresenter.attachView(this);
            Init();
            try
            {
                // Any previous page other than MyProgram takes this branch. The MyProgram branch
                // hides the calculator and the button and does no apply check.
                if (TmpObject.ProgramPreviousPage != EnumGlobal.Program.MyProgram)
                {
                    // When the stored id is exactly the string "0", the button is hidden. Any
                    // other value shows it.
                    if (DebugDataSingleton.Instance.NesIndividualID == "0")
                    {
                        program_attendButton.Visibility = Android.Views.ViewStates.Gone;
                    }
                    else
                    {
                        program_attendButton.Visibility = Android.Views.ViewStates.Visible;
                    }
                    // The click handler is attached only on this branch.
                    program_attendButton.Click += Program_attendButton_Click;
                    // Disabling here overrides the value Init set for program id 4. Only a later
                    // ShowInformation(true) enables the button again.
                    program_attendButton.Enabled = false;
                    // Without a network the check is skipped, so the button stays disabled.
                    if (IsNetworkAvailable(true))
                    {
                        // The calculator visibility below is applied only after this await
                        // completes.
                        await programPresenter.CheckForApplyProgram(TmpObject.Program.ProgramId, TmpObject.Program.Code);
                    }
                    // SetTranslations hid the calculator. For id 4 it is shown here, and the why
                    // and obligation cards are hidden instead.
                    if (TmpObject.Program != null && TmpObject.Program.ProgramId == 4)
                    {
                        program_cardview_calculator.Visibility = Android.Views.ViewStates.Visible;
                        program_cardview_why.Visibility = Android.Views.ViewStates.Gone;
                        program_cardview_obligation.Visibility = Android.Views.ViewStates.Gone;
                    }

                } //if not my program
                else
                {
                    program_cardview_calculator.Visibility = Android.Views.ViewStates.Gone;
                    program_attendButton.Visibility = Android.Views.ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                // Catches failures both before and after the await, so the async void method does
                // not crash the activity.
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// FindViewById returns null for an id that is not in the Program layout. The matching
        /// field would then fail on first use.
        /// </summary>
        void FindViews()
        {
            backImageView = FindViewById<ImageView>(Resource.Id.program_backImageView);
            program_cardview_description_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_description_detailsLinearLayout);
            program_cardview_why_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_why_detailsLinearLayout);
            program_cardview_benefit_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_benefit_detailsLinearLayout);
            program_cardview_register_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_register_detailsLinearLayout);
            program_cardview_requirements_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_requirements_detailsLinearLayout);
            program_cardview_obligation_detailsLinearLayout = FindViewById<LinearLayout>(Resource.Id.program_cardview_obligation_detailsLinearLayout);
            program_cardview_calculator = FindViewById<Android.Views.View>(Resource.Id.program_cardview_calculator);
            program_cardview_why = FindViewById<Android.Views.View>(Resource.Id.program_cardview_why);
            program_cardview_obligation = FindViewById<Android.Views.View>(Resource.Id.program_cardview_obligation);
            program_cardview_description_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_description_arrowImageView);
            program_cardview_why_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_why_arrowImageView);
            program_cardview_benefit_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_benefit_arrowImageView);
            program_cardview_register_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_register_arrowImageView);
            program_cardview_requirements_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_requirements_arrowImageView);
            program_cardview_obligation_arrowImageView = FindViewById<ImageView>(Resource.Id.program_cardview_obligation_arrowImageView);
            descriptionTitleTextView = FindViewById<TextView>(Resource.Id.program_descriptionTitleTextView);
            registerTitleTextView = FindViewById<TextView>(Resource.Id.program_registerTitleTextView);
            requirementsTitleTextView = FindViewById<TextView>(Resource.Id.program_requirementsTitleTextView);
            whyTitleTextView = FindViewById<TextView>(Resource.Id.program_whyTitleTextView);
            titleTextView = FindViewById<TextView>(Resource.Id.program_titleTextView);
            subtitleTextView = FindViewById<TextView>(Resource.Id.program_subtitleTextView);
            program_cardview_obligation_TitleTextView = FindViewById<TextView>(Resource.Id.program_cardview_obligation_TitleTextView);
            program_cardview_benefit_salaryEditText = FindViewById<EditText>(Resource.Id.program_cardview_benefit_first_salary);
            program_cardview_benefit_firstPayment = FindViewById<TextView>(Resource.Id.program_cardview_benefit_firstPayment);
            program_cardview_benefit_secondPayment = FindViewById<TextView>(Resource.Id.program_cardview_benefit_secondPayment);
            program_cardview_benefit_thirdPayment = FindViewById<TextView>(Resource.Id.program_cardview_benefit_thirdPayment);
            program_cardview_benefit_fourthPayment = FindViewById<TextView>(Resource.Id.program_cardview_benefit_fourthPayment);
            program_cardview_benefit_MonthFour = FindViewById<TextView>(Resource.Id.program_cardview_benefit_MonthFour);
            program_cardview_benefit_MonthSix = FindViewById<TextView>(Resource.Id.program_cardview_benefit_MonthSix);
            program_cardview_benefit_MonthTwelve = FindViewById<TextView>(Resource.Id.program_cardview_benefit_MonthTwelve);
            program_cardview_benefit_MonthTwentyFour = FindViewById<TextView>(Resource.Id.program_cardview_benefit_MonthTwentyFour);
            program_attendButton = FindViewById<Button>(Resource.Id.program_attendButton);

            // Touch targets for the heading rows. SetEvents gives each one the same toggle as its
            // arrow.
            program_description_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_description_headingLayout);
            program_why_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_why_headingLayout);
            program_calculator_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_calculator_headingLayout);
            program_register_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_register_headingLayout);
            program_requirements_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_requirements_headingLayout);
            program_obligation_headingLayout = FindViewById<LinearLayout>(Resource.Id.program_obligation_headingLayout);

            program_cardview_calculator_textview = FindViewById<TextView>(Resource.Id.program_cardview_calculator_textview);
        }

        // Localization of implemented labels
        void SetTranslations()
        {
            // One exception here skips every assignment after the failing line, and those labels
            // keep their layout text.
            try
            {

                subtitleTextView.Text = App.Translation.program.subtitle;
                descriptionTitleTextView.Text = App.Translation.program.descriptionText;
                registerTitleTextView.Text = App.Translation.program.registerTitle;
                requirementsTitleTextView.Text = App.Translation.program.requirementsTitle;
                whyTitleTextView.Text = App.Translation.program.whyTitle;
                program_attendButton.Text = App.Translation.program.attend;
                program_cardview_obligation_TitleTextView.Text = App.Translation.program.obligationTitle;
                // The month counts 4, 6, 12 and 24 are fixed in code; only the word after them is
                // translated.
                program_cardview_benefit_MonthFour.Text = "4 " + App.Translation.global.month;
                program_cardview_benefit_MonthSix.Text = "6 " + App.Translation.global.month;
                program_cardview_benefit_MonthTwelve.Text = "12 " + App.Translation.global.month;
                program_cardview_benefit_MonthTwentyFour.Text = "24 " + App.Translation.global.month;
                // The calculator is hidden by default. OnCreate shows it only for program id 4
                // outside the MyProgram path.
                program_cardview_calculator.Visibility = Android.Views.ViewStates.Gone;
                program_cardview_benefit_salaryEditText.Hint = App.Translation.global.programcalculatorsalaryhint;
                program_cardview_calculator_textview.Text = App.Translation.global.programcalculatortitle;
                // A null or empty setting leaves the flag at false. "1" (ignoring surrounding
                // spaces) sets false, and any other value sets true.
                if (!string.IsNullOrEmpty(App.Translation.appsettings.isjobcommitmentprogramapplydisabled))
                {
                    if (App.Translation.appsettings.isjobcommitmentprogramapplydisabled.Trim() == "1")
                    {
                        isApplyButtonEnableForJobCommittmnet = false;
                    }
                    else
                    {
                        isApplyButtonEnableForJobCommittmnet = true;
                    }
                }

            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Wires the six arrow images, the six heading rows, the back image and the salary field's
        /// editor action.
        /// </summary>
        void SetEvents()
        {
            // Each arrow click calls InvertVisibility on its own card's details layout.
            program_cardview_description_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_description_detailsLinearLayout.InvertVisibility(program_cardview_description_arrowImageView);
            };

            program_cardview_why_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_why_detailsLinearLayout.InvertVisibility(program_cardview_why_arrowImageView);
            };

            program_cardview_benefit_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_benefit_detailsLinearLayout.InvertVisibility(program_cardview_benefit_arrowImageView);
            };

            program_cardview_register_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_register_detailsLinearLayout.InvertVisibility(program_cardview_register_arrowImageView);
            };

            program_cardview_requirements_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_requirements_detailsLinearLayout.InvertVisibility(program_cardview_requirements_arrowImageView);
            };

            program_cardview_obligation_arrowImageView.Click += (sender, args) =>
            {
                program_cardview_obligation_detailsLinearLayout.InvertVisibility(program_cardview_obligation_arrowImageView);
            };

            // The back image behaves the same as the hardware back key.
            backImageView.Click += (s, e) => OnBackPressed();
            // Salary validation and the calculation run from the editor action, not from text
            // changes.
            program_cardview_benefit_salaryEditText.EditorAction += Program_Cardview_Benefit_SalaryEditText_EditorAction;
            // Only the Up action toggles, so one tap toggles once instead of once for Down and
            // again for Up.
            program_description_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_description_detailsLinearLayout.InvertVisibility(program_cardview_description_arrowImageView);
                }

            };
            program_why_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_why_detailsLinearLayout.InvertVisibility(program_cardview_why_arrowImageView);
                }

            };
            // The calculator heading toggles the benefit details layout, using the benefit arrow.
            program_calculator_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_benefit_detailsLinearLayout.InvertVisibility(program_cardview_benefit_arrowImageView);
                }

            };
            program_register_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_register_detailsLinearLayout.InvertVisibility(program_cardview_register_arrowImageView);
                }

            };
            program_requirements_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_requirements_detailsLinearLayout.InvertVisibility(program_cardview_requirements_arrowImageView);
                }

            };
            program_obligation_headingLayout.Touch += (object sender, Android.Views.View.TouchEventArgs args) =>
            {
                if (args.Event.Action == Android.Views.MotionEventActions.Up)
                {
                    program_cardview_obligation_detailsLinearLayout.InvertVisibility(program_cardview_obligation_arrowImageView);
                }

            };
        }

        /// <summary>
        /// Validates the salary typed into the calculator when Done is pressed. On invalid input it
        /// shows an alert and resets all four payments to "0".
        /// </summary>
        private void Program_Cardview_Benefit_SalaryEditText_EditorAction(object sender, Android.Widget.TextView.EditorActionEventArgs e)
        {
            try
            {
                var sneder = (EditText)sender;
                // The keyboard is hidden for every editor action, even ones that are not Done.
                HideKeyBoard();

                // Only the Done action validates and calculates. Other actions just hide the
                // keyboard.
                if (e.ActionId.Equals(Android.Views.InputMethods.ImeAction.Done))
                {
                    // Empty or whitespace-only text shows the required-field message and resets
                    // the payments.
                    if (!(sneder.Text.Trim().Length > 0))
                    {
                        var s = App.Translation.global.msgCommonRequiredWithoutField;
                        DialogsHelper.Alert(this, s);
                        SetDefaultValues();
                        return;

                    }
                    else
                    {
                        // Text that is not an integer, or is too large for a long, throws here.
                        // The catch below handles it, and the payment fields keep their previous
                        // values.
                        var salary = Convert.ToInt64(sneder.Text);
                        // Salaries under 3000 are rejected. For example, 2500 shows the range
                        // message and resets all four payments to "0".
                        if (salary < 3000)
                        {

                            var s = App.Translation.global.programcalculatorrangevalidationmsg;
                            DialogsHelper.Alert(this, s);
                            SetDefaultValues();
                            return;

                        }
                        else
                        {
                            // From here, salary is at least 3000.
                            CalulatorForJobCommitmentProgram(salary);

                        }

                    }

                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }


        }

        /// <summary>
        /// Uses the window token of the currently focused view. The null-conditional call skips
        /// hiding if the input method service is not returned.
        /// </summary>
        private void HideKeyBoard()
        {
            var imm = GetSystemService(InputMethodService) as Android.Views.InputMethods.InputMethodManager;
            imm?.HideSoftInputFromWindow(CurrentFocus.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
        }

        /// <summary>
        /// Opens ApplyProgramActivity without passing any extras.
        /// </summary>
        void Program_attendButton_Click(object sender, System.EventArgs e)
        {
            Intent intent = new Intent(this, typeof(ApplyProgramActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Fills the card texts from TmpObject.Program and, for program id 4, applies the
        /// job-commitment setting to the attend button.
        /// </summary>
        void Init()
        {
            TextView text = FindViewById<TextView>(Resource.Id.Program_descriptionTextView);
            TextView text_why = FindViewById<TextView>(Resource.Id.Program_whyTextView);
            TextView text_register = FindViewById<TextView>(Resource.Id.Program_registerTextView);
            TextView text_whoCanBenefit = FindViewById<TextView>(Resource.Id.Program_whoCanBenefitTextView);
            TextView text_obligation = FindViewById<TextView>(Resource.Id.program_obligationTextView);

            text.Text = TmpObject.Program.Description;
            text_why.Text = TmpObject.Program.WhyThisProgram;
            text_register.Text = TmpObject.Program.HowToRegister;
            text_whoCanBenefit.Text = TmpObject.Program.ProgramRequirements;
            titleTextView.Text = TmpObject.Program.Title;
            // Replaces the translated subtitle from SetTranslations with the program title.
            subtitleTextView.Text = TmpObject.Program.Title;


            if (TmpObject.Program != null)
            {
                // For id 2, the obligation card shows ProgramRequirements and the who-can-benefit
                // text shows WhoCanBenefit.
                if (TmpObject.Program.ProgramId == 2)
                {
                    text_obligation.Text = TmpObject.Program.ProgramRequirements;
                    text_whoCanBenefit.Text = TmpObject.Program.WhoCanBenefit;
                }
                else
                {
                    // For every other id, both the obligation and who-can-benefit texts show
                    // ProgramRequirements.
                    text_obligation.Text = TmpObject.Program.ProgramRequirements;
                    if (TmpObject.Program.ProgramId == 4)
                    {
                        // When the setting disables applying, the background is also swapped to
                        // home_card_background.
                        program_attendButton.Enabled = isApplyButtonEnableForJobCommittmnet;

                        if (!isApplyButtonEnableForJobCommittmnet)
                        {
                            program_attendButton.SetBackgroundResource(Resource.Drawable.home_card_background);
                        }
                    }
                }
            }

            ((TextView)FindViewById(Resource.Id.program_cardview_calculator_description)).Text = App.Translation.global.programcalculatordescription;
            ((TextView)FindViewById(Resource.Id.program_cardview_calculator_textview_1)).Text = App.Translation.global.currency;
            ((TextView)FindViewById(Resource.Id.program_cardview_calculator_textview_2)).Text = App.Translation.global.programcalculatorpaymenttitle;
            ((TextView)FindViewById(Resource.Id.program_cardview_calculator_textview_3)).Text = App.Translation.global.programcalculatorpaymentamounttitle;

        }

        /// <summary>
        /// Sets the attend button's enabled state from the flag. Only a false value changes the
        /// background, and nothing here restores it when the flag is true.
        /// </summary>
        public void ShowInformation(bool canEnableApplyProgram)
        {
            try
            {

                program_attendButton.Enabled = canEnableApplyProgram;
                if (!canEnableApplyProgram)
                {
                    program_attendButton.SetBackgroundResource(Resource.Drawable.home_card_background);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }


        /// <summary>
        /// Forwards to DialogsHelper with the fixed key "LoadingText".
        /// </summary>
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }

        /// <summary>
        /// Resets the four calculator payment fields to "0" after a failed validation.
        /// </summary>
        private void SetDefaultValues()
        {
            program_cardview_benefit_firstPayment.Text = "0";
            program_cardview_benefit_secondPayment.Text = "0";
            program_cardview_benefit_thirdPayment.Text = "0";
            program_cardview_benefit_fourthPayment.Text = "0";
        }

        /// <summary>
        /// Fills the four payment fields from a salary that has already passed the 3000 minimum.
        /// </summary>
        private void CalulatorForJobCommitmentProgram(long salary)
        {
            try
            {
                // The first payment is always 0 and the second is always 4000, whatever the
                // salary.
                double jobCommitmentFormulaFirstValue = 0;
                double jobCommitmentFormulaSecondValue = 4000;
                // Twice the salary, capped at 8000. Since salary is at least 3000, this ranges
                // from 6000 to 8000. For example, 3500 gives 7000 and 5000 gives 8000.
                long jobCommitmentFormulaThirdValue = Math.Min(2 * salary, 8000);
                // The second argument is 20000 - 0 + 4000 + third, which is 24000 + third and
                // always larger than third. So the result equals third; for example, third 7000
                // gives min(7000, 31000) = 7000.
                double jobCommitmentFormulaForthValue = Math.Min((jobCommitmentFormulaThirdValue), 20000 - jobCommitmentFormulaFirstValue + jobCommitmentFormulaSecondValue + jobCommitmentFormulaThirdValue);

                // Doubles with no fraction convert to text without decimals, so the fields show
                // "0" and "4000".
                program_cardview_benefit_firstPayment.Text = Convert.ToString(jobCommitmentFormulaFirstValue);
                program_cardview_benefit_secondPayment.Text = Convert.ToString(jobCommitmentFormulaSecondValue);
                program_cardview_benefit_thirdPayment.Text = Convert.ToString(jobCommitmentFormulaThirdValue);
                program_cardview_benefit_fourthPayment.Text = Convert.ToString(jobCommitmentFormulaForthValue);

            }
            catch (Exception ex)
            {
                // The exception propagates to the salary handler's catch, which passes it to
                // ApplicationExceptionHelper.
                throw ex;
            }
        }
    }
}
