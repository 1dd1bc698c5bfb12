/*
 * Shows a form for applying to a program, with a bank account number, a relative's phone number,
 * an internet-access checkbox and seven income fields, and sends it through ApplyProgramPresenter.
 * OnCreate inflates the layout and runs FindViews, which looks up every view once and fills
 * labels, button texts and field tags from App.Translation.global. Event handlers are attached in
 * OnResume and removed in OnPause, so the form only reacts between those two calls. Typing in an
 * income field recomputes a read-only monthly total, and pressing Next or Done checks the current
 * field and moves focus down the form. Submit checks all nine fields, then either shows the
 * top-most error or asks for confirmation before UpdateApplyProgram builds the model and calls the
 * presenter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Views.InputMethods;
using Android.Widget;
using CyreNia.Models;
using CyreNia.Views.ApplyProgram;
using CyreNia.Droid.Views.Helpers;

namespace CyreNia.Droid.Views.ApplyProgram
{
    [Activity(Label = "ApplyProgramActivity", ScreenOrientation=ScreenOrientation.Portrait)]
    public class ApplyProgramActivity : BaseActivity, ApplyProgramView
    {
        /// <summary>
        /// Created along with the activity and attached to it as its view in SetEvents, which runs
        /// on every resume.
        /// </summary>
        ApplyProgramPresenter applyProgramPresenter = new ApplyProgramPresenter();
        EditText iBanEditText;
        EditText relativePhoneEditText;
        /// <summary>
        /// Uses the same view id as apply_program_internetCheckBox. That field receives the label,
        /// while this one is read on submit for HavePrimaryInternetAccess.
        /// </summary>
        CheckBox internetCheckBox;
        EditText rentEditText;
        EditText courtEditText;
        EditText otherIncomeEditText;
        EditText sharesEditText;
        EditText allIncomeEditText;
        EditText amountsEditText;
        EditText amountsreceivedEditText;
        /// <summary>
        /// Disabled in FindViews. Only calculateTotalIncome writes it, and its text is sent as
        /// TotalMonthlyIncome.
        /// </summary>
        EditText totalincomeEditText;
        /// <summary>
        /// Holds the last monthly figure from calculateTotalIncome and is reset to zero at the
        /// start of each run.
        /// </summary>
        decimal totalIncome = 0.00M;
        Button submitButton;
        /// <summary>
        /// Labelled with the same cancel text as the negative button of the confirmation dialog.
        /// </summary>
        Button apply_program_back_button;
        TextView apply_program_ibanTitletextView;
        TextView apply_program_ibanSAtextView;
        TextView apply_program_instructionsTextView;
        TextView apply_program_contactInfoTextView;
        TextView apply_program_relativePhoneTextView;
        TextView apply_program_bankInfotextView;
        CheckBox apply_program_internetCheckBox;
        TextView apply_program_incomeTxtView;
        TextView apply_program_rentTextView;
        TextView apply_program_courtTextView;
        TextView apply_program_otherIncomeTextView;
        TextView apply_program_sharesTextView;
        TextView apply_program_allIncomeTextView;
        TextView apply_program_additionalIncomeTextView;
        TextView apply_program_amountsTextView;
        TextView apply_program_amountsreceivedTextView;
        TextView apply_program_totalincomeTextView;
        TextView apply_program_Title;
        TextView apply_program_type_aboutTextView;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.ApplyProgram);
            // FindViews must follow SetContentView, because FindViewById searches the layout that
            // was just inflated. Before that, each lookup would return null and the property sets
            // would throw.
            FindViews();
        }

        /// <summary>
        /// Looks up each view and gives it its translated text. Editable fields get their label in
        /// Tag instead, because the error dialogs pass Tag as the format argument of the validation
        /// message, so the message can name the field.
        /// </summary>
        private void FindViews() {
            iBanEditText = FindViewById<EditText>(Resource.Id.apply_program_ibanEditText);
            iBanEditText.Tag = App.Translation.global.applyprogiban;

            apply_program_ibanSAtextView = FindViewById<TextView>(Resource.Id.apply_program_ibanSAtextView);
            apply_program_ibanSAtextView.Text = App.Translation.global.applyprogibanSA;

            apply_program_ibanTitletextView = FindViewById<TextView>(Resource.Id.apply_program_ibanTitletextView);
            apply_program_ibanTitletextView.Text = App.Translation.global.applyprogiban;

            apply_program_instructionsTextView = FindViewById<TextView>(Resource.Id.apply_program_instructionsTextView);
            apply_program_instructionsTextView.Text = App.Translation.global.applyprogibanconditions;

            apply_program_contactInfoTextView = FindViewById<TextView>(Resource.Id.apply_program_contactInfoTextView);
            apply_program_contactInfoTextView.Text = App.Translation.global.applyprogcontact;

            apply_program_relativePhoneTextView = FindViewById<TextView>(Resource.Id.apply_program_relativePhoneTextView);
            apply_program_relativePhoneTextView.Text = App.Translation.global.applyprogextraphone;

            apply_program_bankInfotextView = FindViewById<TextView>(Resource.Id.apply_program_bankInfotextView);
            apply_program_bankInfotextView.Text = App.Translation.global.applyprogbank;

            apply_program_internetCheckBox = FindViewById<CheckBox>(Resource.Id.apply_program_internetCheckBox);
            apply_program_internetCheckBox.Text = App.Translation.global.applyproginternet;

            apply_program_incomeTxtView = FindViewById<TextView>(Resource.Id.apply_program_incomeTxtView);
            apply_program_incomeTxtView.Text = App.Translation.global.applyprogincome;

            apply_program_rentTextView = FindViewById<TextView>(Resource.Id.apply_program_rentTextView);
            apply_program_rentTextView.Text = App.Translation.global.applyprogrent;

            apply_program_courtTextView = FindViewById<TextView>(Resource.Id.apply_program_courtTextView);
            apply_program_courtTextView.Text = App.Translation.global.applyprogcourt;

            apply_program_otherIncomeTextView = FindViewById<TextView>(Resource.Id.apply_program_otherIncomeTextView);
            apply_program_otherIncomeTextView.Text = App.Translation.global.applyprogother;

            apply_program_sharesTextView = FindViewById<TextView>(Resource.Id.apply_program_sharesTextView);
            apply_program_sharesTextView.Text = App.Translation.global.applyprogshare;

            apply_program_allIncomeTextView = FindViewById<TextView>(Resource.Id.apply_program_allIncomeTextView);
            apply_program_allIncomeTextView.Text = App.Translation.global.applyproggov;

            apply_program_additionalIncomeTextView = FindViewById<TextView>(Resource.Id.apply_program_additionalIncomeTextView);
            apply_program_additionalIncomeTextView.Text = App.Translation.global.applyprogadd;

            apply_program_amountsTextView = FindViewById<TextView>(Resource.Id.apply_program_amountsTextView);
            apply_program_amountsTextView.Text = App.Translation.global.applyprogsocial;

            apply_program_amountsreceivedTextView = FindViewById<TextView>(Resource.Id.apply_program_amountsreceivedTextView);
            apply_program_amountsreceivedTextView.Text = App.Translation.global.applyproggosi;

            apply_program_totalincomeTextView = FindViewById<TextView>(Resource.Id.apply_program_totalincomeTextView);
            apply_program_totalincomeTextView.Text = App.Translation.global.applyprogtotal;

            apply_program_Title = FindViewById<TextView>(Resource.Id.apply_program_Title);
            apply_program_Title.Text = App.Translation.global.applyprogtitle;

            apply_program_type_aboutTextView = FindViewById<TextView>(Resource.Id.apply_program_type_aboutTextView);
            apply_program_type_aboutTextView.Text = App.Translation.global.applyprogdescription;

            relativePhoneEditText = FindViewById<EditText>(Resource.Id.apply_program_relativePhoneEditText);
            relativePhoneEditText.Tag = App.Translation.global.applyprogextraphone;

            // Gets no text here, since the same checkbox already received its label through
            // apply_program_internetCheckBox.
            internetCheckBox = FindViewById<CheckBox>(Resource.Id.apply_program_internetCheckBox);

            rentEditText = FindViewById<EditText>(Resource.Id.apply_program_rentEditText);
            rentEditText.Tag = App.Translation.global.applyprogrent;

            courtEditText = FindViewById<EditText>(Resource.Id.apply_program_courtEditText);
            courtEditText.Tag = App.Translation.global.applyprogcourt;

            otherIncomeEditText = FindViewById<EditText>(Resource.Id.apply_program_otherIncomeEditText);
            otherIncomeEditText.Tag = App.Translation.global.applyprogother;

            sharesEditText = FindViewById<EditText>(Resource.Id.apply_program_sharesEditText);
            sharesEditText.Tag = App.Translation.global.applyprogshare;

            allIncomeEditText = FindViewById<EditText>(Resource.Id.apply_program_allIncomeEditText);
            allIncomeEditText.Tag = App.Translation.global.applyproggov;

            amountsEditText = FindViewById<EditText>(Resource.Id.apply_program_amountsEditText);
            amountsEditText.Tag = App.Translation.global.applyprogsocial;

            amountsreceivedEditText = FindViewById<EditText>(Resource.Id.apply_program_amountsreceivedEditText);
            amountsreceivedEditText.Tag = App.Translation.global.applyproggosi;

            totalincomeEditText = FindViewById<EditText>(Resource.Id.apply_program_totalincomeEditText);

            submitButton = FindViewById<Button>(Resource.Id.apply_program_submitButton);
            submitButton.Text = App.Translation.global.applyprogsubmit;

            apply_program_back_button = FindViewById<Button>(Resource.Id.apply_program_back_button);
            apply_program_back_button.Text = App.Translation.global.btnTextApplyProgramCancel;
            
            // Disabled so the user cannot type a total. calculateTotalIncome fills it from the
            // income fields instead.
            totalincomeEditText.Enabled = false;
        }
        protected override void OnResume()
        {
            // Handlers are attached before base.OnResume, and OnPause removes them. Keeping each
            // += matched by a -= means returning to the screen never stacks a second handler that
            // would double the dialogs or the recalculations.
            SetEvents();
            base.OnResume();
        }

        protected override void OnPause()
        {
            ReleaseEvents();
            base.OnPause();
        }

        /// <summary>
        /// Drops the activity's references to the presenter and to every view, then lets the base
        /// class finish disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            applyProgramPresenter = null;
            iBanEditText = null;
            relativePhoneEditText = null;
            internetCheckBox = null;
            rentEditText = null;
            courtEditText = null;
            otherIncomeEditText = null;
            sharesEditText = null;
            allIncomeEditText = null;
            amountsEditText = null;
            amountsreceivedEditText = null;
            totalincomeEditText = null;
            submitButton = null;
            apply_program_back_button = null;

            apply_program_ibanTitletextView = null;
            apply_program_ibanSAtextView = null;
            apply_program_instructionsTextView = null;
            apply_program_contactInfoTextView = null;
            apply_program_relativePhoneTextView = null;
            apply_program_bankInfotextView = null;
            apply_program_internetCheckBox = null;
            apply_program_incomeTxtView = null;
            apply_program_rentTextView = null;
            apply_program_courtTextView = null;
            apply_program_otherIncomeTextView = null;
            apply_program_sharesTextView = null;
            apply_program_allIncomeTextView = null;
            apply_program_additionalIncomeTextView = null;
            apply_program_amountsTextView = null;
            apply_program_amountsreceivedTextView = null;
            apply_program_totalincomeTextView = null;
            apply_program_Title = null;
            apply_program_type_aboutTextView = null;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Attaches the presenter, then wires Next/Done on all nine editable fields. TextChanged
        /// goes only on the seven income fields, so typing in the account or phone field never
        /// changes the total.
        /// </summary>
        void SetEvents()
        {
            applyProgramPresenter.attachView(this);
            
            iBanEditText.EditorAction += EditText_EditorAction;
            relativePhoneEditText.EditorAction += EditText_EditorAction;
            rentEditText.EditorAction += EditText_EditorAction;
            courtEditText.EditorAction += EditText_EditorAction;
            otherIncomeEditText.EditorAction += EditText_EditorAction;
            sharesEditText.EditorAction += EditText_EditorAction;
            allIncomeEditText.EditorAction += EditText_EditorAction;
            amountsEditText.EditorAction += EditText_EditorAction;
            amountsreceivedEditText.EditorAction += EditText_EditorAction;
            rentEditText.TextChanged += EditText_TextChanged;
            courtEditText.TextChanged += EditText_TextChanged;
            otherIncomeEditText.TextChanged += EditText_TextChanged;
            sharesEditText.TextChanged += EditText_TextChanged;
            allIncomeEditText.TextChanged += EditText_TextChanged;
            amountsEditText.TextChanged += EditText_TextChanged;
            amountsreceivedEditText.TextChanged += EditText_TextChanged;

            apply_program_back_button.Click += BackImage_OnBackPressed;
            submitButton.Click += submitButton_Click;
        }

        /// <summary>
        /// Removes exactly the handlers SetEvents added, one field at a time. Any handler added
        /// there needs a matching removal here.
        /// </summary>
        void ReleaseEvents()
        {
            iBanEditText.EditorAction -= EditText_EditorAction;
            relativePhoneEditText.EditorAction -= EditText_EditorAction;
            rentEditText.EditorAction -= EditText_EditorAction;
            courtEditText.EditorAction -= EditText_EditorAction;
            otherIncomeEditText.EditorAction -= EditText_EditorAction;
            sharesEditText.EditorAction -= EditText_EditorAction;
            allIncomeEditText.EditorAction -= EditText_EditorAction;
            amountsEditText.EditorAction -= EditText_EditorAction;
            amountsreceivedEditText.EditorAction -= EditText_EditorAction;
            rentEditText.TextChanged -= EditText_TextChanged;
            courtEditText.TextChanged -= EditText_TextChanged;
            otherIncomeEditText.TextChanged -= EditText_TextChanged;
            sharesEditText.TextChanged -= EditText_TextChanged;
            allIncomeEditText.TextChanged -= EditText_TextChanged;
            amountsEditText.TextChanged -= EditText_TextChanged;
            amountsreceivedEditText.TextChanged -= EditText_TextChanged;
            apply_program_back_button.Click -= BackImage_OnBackPressed;
            submitButton.Click -= submitButton_Click;
        }

        /// <summary>
        /// The cancel button behaves like the system back key.
        /// </summary>
        void BackImage_OnBackPressed(object sender, EventArgs e)
        {
            OnBackPressed();
        }

        void submitButton_Click(object sender, EventArgs e)
        {
            // A fresh dictionary is needed on every submit because CheckAllFields uses Add with
            // fixed keys 1 to 9, and Add throws if a key is still present from an earlier submit.
            errorList = new Dictionary<int, string>();
            if (CheckAllFields())
            {
                // All fields passed, so the user is asked to confirm. Only the positive button
                // sends the form; the negative one just closes the dialog.
                AlertDialog.Builder alert = new AlertDialog.Builder(this);
                alert.SetTitle(App.Translation.global.titleApplyProgramAlert);
                alert.SetMessage(App.Translation.global.msgApplyProgramAlert);
                alert.SetPositiveButton(App.Translation.global.btnTextApplyProgramSubmit, (senderAlert, args) => {
                    //SUBMIT BUTTON CODE
                    UpdateApplyProgram();
                });
                alert.SetNegativeButton(App.Translation.global.btnTextApplyProgramCancel, (senderAlert, args) => {
                });
                alert.Create().Show();
            }
            else
            {

                // Keys follow screen order, from 1 for the account number down to 9 for the last
                // income field, so the lowest key is the top-most failing field. Example: if rent
                // (3) and the phone (2) both fail, only the phone message is shown.
                var data = errorList.OrderBy(a => a.Key);
                string errorString = string.Empty;
                if (data.Count() > 0)
                {
                    var firstData = data.FirstOrDefault();
                    errorString += firstData.Value;
                }
                

                // Not cancelable, so the warning stays until OK is pressed.
                AlertDialog.Builder aler = new AlertDialog.Builder(this, Resource.Style.MyTheme_Dialog_Alert);
                aler.SetTitle(App.Translation.global.surveyResponseWarningTitle);
                aler.SetMessage(errorString);
                aler.SetCancelable(false);
                aler.SetPositiveButton(App.Translation.global.surveyResponseWarningOK, (a, b) => { });
                aler.Show();
            }
        }

        /// <summary>
        /// Being async void, it cannot be awaited by callers. The try around the await catches
        /// failures from building the model and from the presenter call alike, and hands them to
        /// the exception helper.
        /// </summary>
        async void UpdateApplyProgram()
        {
            try
            {
                // ProgramID comes from TmpObject.Program, so that must be set before this screen
                // submits; if it is null, the access throws into the catch below. Locale is fixed
                // to "en" and the terms flag is set to true.
                CyreNia.Models.ApplyProgram applyProgram = new CyreNia.Models.ApplyProgram();
                applyProgram.ProgramID = TmpObject.Program.ProgramId;
                applyProgram.Locale = "en";
                applyProgram.TermsConditionFlag = true;
                applyProgram.TermsConditionID = "";

                // The fields are copied as raw text, not as parsed amounts, so the model gets
                // exactly what was typed.
                applyProgram.BankAccountNo = iBanEditText.Text;
                applyProgram.RelativePhoneNumber = relativePhoneEditText.Text;
                applyProgram.HavePrimaryInternetAccess = internetCheckBox.Checked;
                applyProgram.RentFromFixedMovableAssests = rentEditText.Text;
                applyProgram.SharesDividends = sharesEditText.Text;
                applyProgram.CourtOrderOrPayments = courtEditText.Text;
                applyProgram.OtherGovernmentIncome = allIncomeEditText.Text;
                applyProgram.OtherIncome = otherIncomeEditText.Text;
                applyProgram.AmountRecievedFromSocialSecurity = amountsEditText.Text;
                // Sent as shown in the read-only field, which is the last result of
                // calculateTotalIncome, already divided by 12 and rounded.
                applyProgram.TotalMonthlyIncome = totalincomeEditText.Text;
                applyProgram.AmountRecievedFromGosiOrPPA = amountsreceivedEditText.Text;

                // When the network check fails, nothing is sent from here and no result is shown.
                if (IsNetworkAvailable(true))
                {
                    await applyProgramPresenter.ApplyForProgram(applyProgram);
                }
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// Runs on any editor action from the nine fields. A valid entry recalculates the total
        /// only for Next or Done, then moves focus whatever the action was. For an invalid entry,
        /// validateEditText has already marked and focused the field, so only the message is shown
        /// here, formatted with the field's Tag label.
        /// </summary>
        void EditText_EditorAction(object sender, TextView.EditorActionEventArgs e)
        {
            EditText editText = (EditText)sender;
            var errorMsg = string.Empty;
            if (validateEditText(editText, out errorMsg))
            {
                if (e.ActionId.Equals(ImeAction.Next) || e.ActionId.Equals(ImeAction.Done))
                {
                    calculateTotalIncome();
                }
                
                setFocus();
            }
            else
            {
                AlertDialog.Builder alert = new AlertDialog.Builder(this, Resource.Style.MyTheme_Dialog_Alert);
                alert.SetTitle(App.Translation.global.surveyResponseWarningTitle);
                alert.SetMessage(string.Format(errorMsg, editText.Tag));
                alert.SetCancelable(false);
                alert.SetPositiveButton(App.Translation.global.surveyResponseWarningOK, (a, b) => { });
                alert.Show();
            }
        }

        /// <summary>
        /// Fires on every keystroke in an income field, so the total follows typing even before
        /// validation. Text that does not parse counts as zero there.
        /// </summary>
        void EditText_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            calculateTotalIncome();
        }

        /// <summary>
        /// Checks one field and returns the message through errorMsg. It also changes the UI: a
        /// failing field is marked, focused and given the keyboard, and a passing field has its
        /// mark cleared. Empty or whitespace-only text gets a required-field message, the common
        /// one for account and phone and the income one otherwise.
        /// </summary>
        bool validateEditText(EditText editText,out string errorMsg)
        {
            bool validEntry = false;
            errorMsg = string.Empty;
            InputMethodManager mgr = (InputMethodManager)GetSystemService(Context.InputMethodService);
            decimal amount = 00.00M;

            if (editText.Text.Trim().Length > 0)
            {
                // decimal.TryParse follows the current culture, so every field, the account number
                // and phone included, must be numeric to pass. The parsed amount itself is not
                // used afterwards.
                if (decimal.TryParse(editText.Text, out amount))
                {
                    // The account number has one more rule: after parsing, its trimmed text must
                    // be exactly 22 characters. Example: "1234" parses but has length 4, so it
                    // fails with msgibanaccountlength.
                    if (editText == iBanEditText)
                    {
                        if (editText.Text.Trim().Length == 22)
                        {
                            validEntry = true;
                        }
                        else
                        {
                            errorMsg = App.Translation.global.msgibanaccountlength;
                        }
                    }
                    else
                    {
                        validEntry = true;
                    }
                }
                else
                {
                    var validString = App.Translation.global.msgMoneyValid;
                    // Unparsable text gets the number message for account and phone, and the money
                    // message for income fields.
                    if(editText == iBanEditText || editText == relativePhoneEditText) {
                        validString = App.Translation.global.msgNumberValid;
                    }
                    errorMsg = validString;
                }
            }
            else
            {
                var emptyString = App.Translation.global.msgIncomeRequiredField;
                if (editText == iBanEditText || editText == relativePhoneEditText)
                {
                    emptyString = App.Translation.global.msgCommonRequiredField;
                }
                errorMsg = emptyString;
            }

            // Marking, focus and keyboard run on every call, including the nine calls from
            // CheckAllFields. Because those go bottom to top, the top-most failing field is the
            // last one focused.
            if (!validEntry)
            {
                ValidationHelper.SetValidationIndicationForTextBox(editText, true);
                editText.RequestFocus();
                mgr.ShowSoftInput(editText, ShowFlags.Implicit);
            }
            else
            {
                ValidationHelper.SetValidationIndicationForTextBox(editText, false);
            }

            return validEntry;
        }

        /// <summary>
        /// Checks every field rather than stopping at the first failure, so each bad field gets its
        /// mark and its message in errorList under its screen position. The reversed order, last
        /// field first, leaves focus on the top-most failure, which matches the message
        /// submitButton_Click picks. errorList must be empty beforehand.
        /// </summary>
        bool CheckAllFields()
        {
            bool ibanCheck = false;
            bool phoneCheck = false;
            bool rentCheck = false;
            bool courtCheck = false;
            bool incomeCheck = false;
            bool sharesCheck = false;
            bool governmentCheck = false;
            bool amountCheck = false;
            bool amountreceivedCheck = false;

            string msg;
            amountreceivedCheck = validateEditText(amountsreceivedEditText, out msg);

            if (!amountreceivedCheck)
            {
                errorList.Add(9, string.Format(msg, amountsreceivedEditText.Tag));
            }

            amountCheck = validateEditText(amountsEditText, out msg);

            if (!amountCheck)
            {
                errorList.Add(8, string.Format(msg, amountsEditText.Tag));
            }

            governmentCheck = validateEditText(allIncomeEditText, out msg);

            if (!governmentCheck)
            {
                errorList.Add(7, string.Format(msg, allIncomeEditText.Tag));
            }

            sharesCheck = validateEditText(sharesEditText, out msg);

            if (!sharesCheck)
            {
                errorList.Add(6, string.Format(msg, sharesEditText.Tag));
            }

            incomeCheck = validateEditText(otherIncomeEditText, out msg);
            if (!incomeCheck)
            {
                errorList.Add(5, string.Format(msg, otherIncomeEditText.Tag));
            }

            courtCheck = validateEditText(courtEditText,out msg);
            if (!courtCheck)
            {
                errorList.Add(4, string.Format(msg, courtEditText.Tag));
            }

            rentCheck = validateEditText(rentEditText, out msg);
            if (!rentCheck)
            {
                errorList.Add(3, string.Format(msg, rentEditText.Tag));
            }

            phoneCheck = validateEditText(relativePhoneEditText, out msg);
            if (!phoneCheck)
            {
                errorList.Add(2, string.Format(msg, relativePhoneEditText.Tag));
            }

            ibanCheck = validateEditText(iBanEditText,out msg);
            if (!ibanCheck)
            {
                errorList.Add(1, string.Format(msg, iBanEditText.Tag));
            }

            // True only when all nine checks passed.
            if (ibanCheck && phoneCheck && rentCheck && courtCheck && incomeCheck && sharesCheck && governmentCheck && amountCheck && amountreceivedCheck)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Moves focus one field down in screen order, from the account number to the last income
        /// field. In that last field it hides the keyboard instead and leaves focus where it is. If
        /// none of the nine has focus, the submit button gets it.
        /// </summary>
        void setFocus()
        {
            if (iBanEditText.HasFocus)
            {
                relativePhoneEditText.RequestFocus();
            }
            else if (relativePhoneEditText.HasFocus)
            {
                rentEditText.RequestFocus();
            }
            else if (rentEditText.HasFocus)
            {
                courtEditText.RequestFocus();
            }
            else if (courtEditText.HasFocus)
            {
                otherIncomeEditText.RequestFocus();
            }
            else if (otherIncomeEditText.HasFocus)
            {
                sharesEditText.RequestFocus();
            }
            else if (sharesEditText.HasFocus)
            {
                allIncomeEditText.RequestFocus();
            }
            else if (allIncomeEditText.HasFocus)
            {
                amountsEditText.RequestFocus();
            }
            else if (amountsEditText.HasFocus)
            {
                amountsreceivedEditText.RequestFocus();
            }
            else if (amountsreceivedEditText.HasFocus)
            {
                InputMethodManager imm = (InputMethodManager)GetSystemService(Context.InputMethodService);
                imm.HideSoftInputFromWindow(amountsreceivedEditText.WindowToken, 0);
            }
            else
            {
                submitButton.RequestFocus();
            }
        }

        /// <summary>
        /// Adds up the seven income fields, divides by 12, rounds to two decimals and writes the
        /// result into the read-only total. Blank fields are skipped. Example: rent 1000 with all
        /// others blank gives 1000 / 12 = 83.333..., shown as 83.33.
        /// </summary>
        void calculateTotalIncome()
        {
            try
            {
                // amount is shared by all the fields. TryParse overwrites it every time, setting
                // it to 0 on failure, so unparsable text adds nothing and no earlier field's value
                // carries over.
                decimal amount = 00.00M;
                totalIncome = 0M;
                if (rentEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(rentEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (courtEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(courtEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (otherIncomeEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(otherIncomeEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (sharesEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(sharesEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (allIncomeEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(allIncomeEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (amountsEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(amountsEditText.Text, out amount);
                    totalIncome += amount;
                }

                if (amountsreceivedEditText.Text.Trim().Length > 0)
                {
                    decimal.TryParse(amountsreceivedEditText.Text, out amount);
                    totalIncome += amount;
                }

                // The division happens once, after the sum, so the total is the monthly share of
                // all seven amounts together.
                totalIncome = totalIncome / 12;
                totalIncome = Math.Round(totalIncome, 2);
                totalincomeEditText.Text = totalIncome.ToString();
            }
            catch (Exception ex)
            {
                // A failure here goes to the exception helper, and the total field keeps its
                // previous text.
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
        /// <summary>
        /// On success, it sets TmpObject.LoadMyPrograms and opens ProgramsActivity with the extra
        /// "Applied" set to "ok". On failure, only a toast is shown and the form keeps its
        /// contents.
        /// </summary>
        public void ShowResult(bool status)
        {
            if (status)
            {
                TmpObject.LoadMyPrograms = true;
                Toast.MakeText(this, App.Translation.global.msgApplyProgramSubmitSuccess , ToastLength.Short).Show();
                Intent intent = new Intent(this, typeof(Programs.ProgramsActivity));
                intent.PutExtra("Applied", "ok");
                this.StartActivity(intent);
            }
            else
            {
                Toast.MakeText(this, App.Translation.global.msgApplyProgramSubmitFailure, ToastLength.Short).Show();
            }
        }

        /// <summary>
        /// Filled by CheckAllFields and read by submitButton_Click. Its keys are screen positions 1
        /// to 9.
        /// </summary>
        Dictionary<int, string> errorList = new Dictionary<int, string>();
        /// <summary>
        /// Passes the flag to DialogsHelper, which shows or hides the loading dialog for this
        /// activity.
        /// </summary>
        public void ShowLoading(bool isLoading)
        {
            DialogsHelper.ShowLoading(this, isLoading, "LoadingText");
        }
    }
}
