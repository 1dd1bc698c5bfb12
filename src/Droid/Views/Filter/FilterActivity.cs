/*
 * Lets the user choose job-search filters and sends them back to the calling screen as one query
 * string. The filters are job type, gender, work time, shift, teleworking, travel, education,
 * specialization, salary range and start date. OnCreate finds the views, fills in their text,
 * attaches the handlers, and then ticks the options already stored in FilterOptionsHolder's lists.
 * Clicking an option flips that view's Selected flag and checkmark, and setupApiFilterInfo then
 * updates the matching holder list. Salary and start date are kept in fields of this activity
 * instead. FinishButton_Click turns the holder lists and these fields into "Field eq 'value'"
 * clauses, joins repeated fields with "or", and returns the result in the "SearchFilter" extra.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Widget;
using Android.OS;
using System.Collections.Generic;
using CyreNia.Enums;
using HijriDatePicker.Library;
using System;
using CyreNia.Views.Filter;
using Android.Views;
using System.Text;
using System.Text.RegularExpressions;

namespace CyreNia.Droid.Views.Filter
{
    /// <summary>
    /// Locked to portrait. It implements HijriCalendarView.OnDateSetListener so that
    /// Filter_Startdate_TextView_Click can pass the activity itself to the dialog builder and
    /// receive the pick in onDateSet.
    /// </summary>
    [Activity(Label = "FilterActivity", ScreenOrientation = ScreenOrientation.Portrait)]
    public class FilterActivity : BaseActivity, HijriCalendarView.OnDateSetListener
    {
        ImageView backImageView;
        /// <summary>
        /// Used only by Filter_dateImageView_Click, which writes the picked date into
        /// filter_dateRange_textView.
        /// </summary>
        ImageView filter_dateImageView;
        TextView filter_dateRange_textView;
        /// <summary>
        /// The slider reports its two thumbs through LeftValueChanged and RightValueChanged. The
        /// handlers turn each position into a salary key and store it in salaryMinValue and
        /// salaryMaxValue.
        /// </summary>
        RangeSlider.RangeSliderView filter_salaryRange_seekBar;
        TextView filter_salaryMintTxtView;
        TextView filter_salaryMaxTextView; 
        /// <summary>
        /// The option views. Each one's state is its Selected flag plus a checkmark drawable at the
        /// end side, and both are set only through setFilterSelected and selectTextView.
        /// setupApiFilterInfo finds which option was clicked by comparing the view's reference
        /// against these fields, so every field here must hold the view that is actually clicked.
        /// </summary>
        TextView filterMaleTv, filterFemaleTv, filterAnyTv, filterPermanentTv, filterContractTv, filterMiniJobTv, filterInternshipTv, filterSummerTv,
             filterFulltimeTv, filterParttimeTv, filterDayTv, filterNightTv, filterTwoShiftsTV, filterTeleworkingYesTv, filterTeleworkingNoTv, filter_travelling_zero_percentage, filter_travelling_twentyfive_percentage,
            filter_travelling_fifty_percentage, filter_travelling_seventyfive_percentage, filter_travelling_hundred_percentage, filterLessElemTv, filterElemTv,
        filterHighTv,  filterBachelorTv, filterMasterTv, filterDocTv, filterGeneric, filterEducation, filterArts,
             filterSocial, filterBussiness, filterNatural, filterInfo, filterEngi, filterAgri, filterHealth;

        /// <summary>
        /// Shows either the placeholder text or the picked start date, and carries a checkmark once
        /// a date has been picked.
        /// </summary>
        TextView filter_startdate_textView;
        DatePickerDialog startDate_Dialog;
        /// <summary>
        /// Null until a date is picked, either through onDateSet or StartDate_Dialog_DateSet. While
        /// it is null or empty, FinishButton_Click adds no StartDate clause.
        /// </summary>
        string selectedStartDate;

        Button finishButton;
        /// <summary>
        /// Salary keys as mapped by the slider handlers, not the raw slider positions.
        /// FinishButton_Click sends both as SalaryFrom and SalaryTo unless the salary setting hides
        /// them.
        /// </summary>
        private int salaryMinValue;
        private int salaryMaxValue;
        LinearLayout filterSalaryLayout;
        LinearLayout filterSalaryLayoutDetail;
        TextView filter_main_title;
        TextView job_type_tv;
        private bool TeleworkingYesFlag = false;
        private bool TeleworkingNoFlag = false;

        /// <summary>
        /// Headings and titles. These views only receive translated text and take no part in
        /// selection.
        /// </summary>
        TextView filter_gender_tv, filter_worktype_tv, filter_shifttype_textView, filter_travelling_textView, filter_teleworking_textView,
            filter_salary_textView, filter_salary_subheader, filter_education_textView_heading, filter_startdate_title_textView,
            filter_specialization_textView;



        /// <summary>
        /// The order matters. FindViews must fill every field before SetTranslations, SetEvents and
        /// SetupFiltersCheckmarks use them, or those calls would hit null references.
        /// </summary>
        protected override void OnCreate(Android.OS.Bundle bundle)
        {
            // Runs BaseActivity's setup before this screen's layout is set.
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.FilterTwo);
            FindViews();
            SetTranslations();
            SetEvents();
            SetupFiltersCheckmarks();
        }

        /// <summary>
        /// Ticks the views whose values are already in FilterOptionsHolder, so a reopened screen
        /// shows earlier choices. It calls selectTextView directly instead of going through
        /// setupApiFilterInfo, so restoring only changes what is shown and never adds to or removes
        /// from the holder lists. It only ever ticks: a value that matches no case is skipped, and
        /// no view is unticked here. Every list is enumerated without a null check.
        /// </summary>
        void SetupFiltersCheckmarks()
        {
            // deal with JobTypes
            foreach (JobTypeEnum jobType in FilterOptionsHolder.SelectedJobTypes)
            {
                switch (jobType)
                {
                    case JobTypeEnum.PERM:
                        selectTextView(filterPermanentTv);
                        break;
                    case JobTypeEnum.CONTR:
                        selectTextView(filterContractTv); break;
                    case JobTypeEnum.MINJOB:
                        selectTextView(filterMiniJobTv); break;
                    case JobTypeEnum.INTERN:
                        selectTextView(filterInternshipTv); break;
                    case JobTypeEnum.SUMMJOB:
                        selectTextView(filterSummerTv); break;
                }
            }

            foreach (GenderEnum gender in FilterOptionsHolder.SelectedGender)
            {
                switch (gender)
                {
                    case GenderEnum.M:
                        selectTextView(filterMaleTv);
                        break;
                    case GenderEnum.F:
                        selectTextView(filterFemaleTv); break;
                    case GenderEnum.ANY:
                        selectTextView(filterAnyTv); break;
                }
            }

            foreach (RequiredEducationEnum requiredEducation in FilterOptionsHolder.SelectedRequiredEducation)
            {
                switch (requiredEducation)
                {
                    case RequiredEducationEnum.LES:
                        selectTextView(filterLessElemTv);
                        break;
                    case RequiredEducationEnum.ESH:
                        selectTextView(filterElemTv); break;
                    case RequiredEducationEnum.HSH:
                        selectTextView(filterHighTv); break;
                    case RequiredEducationEnum.BDG:
                        selectTextView(filterBachelorTv); break;
                    case RequiredEducationEnum.MDG:
                        selectTextView(filterMasterTv); break;
                    case RequiredEducationEnum.DDG:
                        selectTextView(filterDocTv); break;
                }
            }

            foreach (ShiftTypeEnum shiftType in FilterOptionsHolder.SelectedShiftType)
            {
                switch (shiftType)
                {
                    case ShiftTypeEnum.SHF_Day:
                        selectTextView(filterDayTv);
                        break;
                    case ShiftTypeEnum.SHF_Night:
                        selectTextView(filterNightTv); break;
                    case ShiftTypeEnum.SHF_TwoShifts:
                        selectTextView(filterTwoShiftsTV); break;
                }
            }

            foreach (SpecilizationEnum specilization in FilterOptionsHolder.SelectedSpecilization)
            {
                switch (specilization)
                {
                    case SpecilizationEnum.GenericProgrammesAndQualifications:
                        selectTextView(filterGeneric);
                        break;
                    case SpecilizationEnum.Education:
                        selectTextView(filterEducation); break;
                    case SpecilizationEnum.ArtsAndHumanities:
                        selectTextView(filterArts); break;
                    case SpecilizationEnum.SocialSciences:
                        selectTextView(filterSocial); break;
                    case SpecilizationEnum.BusinessAdministration:
                        selectTextView(filterBussiness); break;
                    case SpecilizationEnum.NaturalSciencesMathematics:
                        selectTextView(filterNatural); break;
                    case SpecilizationEnum.InformationAndCommunicationTechnologies:
                        selectTextView(filterInfo); break;
                    case SpecilizationEnum.EngineeringManufacturingConstruction:
                        selectTextView(filterEngi); break;
                    case SpecilizationEnum.AgricultureForestryFisheriesVeterinary:
                        selectTextView(filterAgri); break;
                    case SpecilizationEnum.HealthWelfare:
                        selectTextView(filterHealth); break;
                }
            }

            foreach (TeleWorkingEnum teleworking in FilterOptionsHolder.SelectedTeleWorking)
            {
                switch (teleworking)
                {
                    case TeleWorkingEnum.TELEW:
                        selectTextView(filterTeleworkingYesTv);
                        break;
                    case TeleWorkingEnum.NOTELEW:
                        selectTextView(filterTeleworkingNoTv); break;
                }
            }

            // The order of the cases makes no difference. Each travel value ticks exactly one of
            // the five percentage views.
            foreach (TravellingRequiredEnum tr in FilterOptionsHolder.SelectedTravellingRequired)
            {
                switch (tr)
                {
                    case TravellingRequiredEnum.ZERO:
                        selectTextView(filter_travelling_zero_percentage);
                        break;
                    case TravellingRequiredEnum.TWENTYFIVE:
                        selectTextView(filter_travelling_twentyfive_percentage); break;
                    case TravellingRequiredEnum.HUNDRED:
                        selectTextView(filter_travelling_hundred_percentage); break;
                    case TravellingRequiredEnum.FIFTY:
                        selectTextView(filter_travelling_fifty_percentage); break;
                    case TravellingRequiredEnum.SEVENTYFIVE:
                        selectTextView(filter_travelling_seventyfive_percentage); break;
                }
            }

            foreach (WorkTimeEnum worktime in FilterOptionsHolder.SelectedWorkTime)
            {
                switch (worktime)
                {
                    case WorkTimeEnum.FULLT:
                        selectTextView(filterFulltimeTv);
                        break;
                    case WorkTimeEnum.PART:
                        selectTextView(filterParttimeTv); break;
                }
            }
        }

        /// <summary>
        /// Looks up every view in the FilterTwo layout by id. Android returns null for an id that
        /// is not in the layout, and that would surface later as a null reference in
        /// SetTranslations or SetEvents.
        /// </summary>
        void FindViews()
        {
            // page level
            backImageView = FindViewById<ImageView>(Resource.Id.filter_backButton);

            filter_salaryRange_seekBar = FindViewById<RangeSlider.RangeSliderView>(Resource.Id.filter_SalaryRange_seekBar);
            filter_salaryMintTxtView = FindViewById<TextView>(Resource.Id.filter_salaryMinValue_tv);
            filter_salaryMaxTextView = FindViewById<TextView>(Resource.Id.filter_salaryMaxValue_tv);
          

            finishButton = FindViewById<Button>(Resource.Id.filter_myPostsBtn);

            filterMaleTv = FindViewById<TextView>(Resource.Id.filter_genderMale_tv_id);
            filterFemaleTv = FindViewById<TextView>(Resource.Id.filter_genderFemale_tv_id);
            filterAnyTv = FindViewById<TextView>(Resource.Id.filter_genderAny_tv_id);

            filterPermanentTv = FindViewById<TextView>(Resource.Id.filter_jobpermanent_tv_id);
            filterContractTv = FindViewById<TextView>(Resource.Id.filter_jobContract_tv_id);
            filterMiniJobTv = FindViewById<TextView>(Resource.Id.filter_jobMiniJobs_tv_id);
            filterInternshipTv = FindViewById<TextView>(Resource.Id.filter_jobInternship_tv_id);
            filterSummerTv = FindViewById<TextView>(Resource.Id.filter_jobSummer_tv_id);
            filterFulltimeTv = FindViewById<TextView>(Resource.Id.filter_workTypefulltime_tv_id);
            filterParttimeTv = FindViewById<TextView>(Resource.Id.filter_workTypeparttime_tv_id);
            filterDayTv = FindViewById<TextView>(Resource.Id.filter_shift_day_tv_id);
            filterNightTv = FindViewById<TextView>(Resource.Id.filter_shift_night_tv_id);
            filterTwoShiftsTV = FindViewById<TextView>(Resource.Id.filter_shift_twoshift_tv_id);

            filterTeleworkingYesTv = FindViewById<TextView>(Resource.Id.filter_teleWorkingYes_tv_id);
            // The Yes and No labels of the teleworking pair are set only here, and SetTranslations
            // does not touch these two views again.
            filterTeleworkingYesTv.Text = App.Translation.global.yes;
            filterTeleworkingNoTv = FindViewById<TextView>(Resource.Id.filter_teleWorkingNo_tv_id);
            filterTeleworkingNoTv.Text = App.Translation.global.no;
              

            filterLessElemTv = FindViewById<TextView>(Resource.Id.filter_LessThanElementary_tv_id);
            filterElemTv = FindViewById<TextView>(Resource.Id.filter_Elementary_tv_id);
            filterHighTv = FindViewById<TextView>(Resource.Id.filter_HighSchool_tv_id);
            filterBachelorTv = FindViewById<TextView>(Resource.Id.filter_Bachelor_tv_id);
            filterMasterTv = FindViewById<TextView>(Resource.Id.filter_Master_tv_id);
            filterDocTv = FindViewById<TextView>(Resource.Id.filter_Doctoral_tv_id);

            filterGeneric = FindViewById<TextView>(Resource.Id.filter_Specilization_Generic_tv_id);
            filterEducation = FindViewById<TextView>(Resource.Id.filter_Specilization_Education_tv_id);
            filterArts = FindViewById<TextView>(Resource.Id.filter_Specilization_ArtsHumanities_tv_id);
            filterSocial = FindViewById<TextView>(Resource.Id.filter_Specilization_SocialSciences_tv_id);
            filterBussiness = FindViewById<TextView>(Resource.Id.filter_Specilization_BusinessAdmin_tv_id);
            filterNatural = FindViewById<TextView>(Resource.Id.filter_Specilization_NaturalSciences_tv_id);
            filterInfo = FindViewById<TextView>(Resource.Id.filter_Specilization_ICT_tv_id);
            filterEngi = FindViewById<TextView>(Resource.Id.filter_Specilization_Engineering_tv_id);
            filterAgri = FindViewById<TextView>(Resource.Id.filter_Specilization_Agriculture_tv_id);
            filterHealth = FindViewById<TextView>(Resource.Id.filter_Specilization_HealthWelfare_tv_id);

            filter_travelling_zero_percentage = FindViewById<TextView>(Resource.Id.travellingzeropercent_tv);
            filter_travelling_twentyfive_percentage = FindViewById<TextView>(Resource.Id.travellingtwentyfivepercent_tv);
            filter_travelling_fifty_percentage = FindViewById<TextView>(Resource.Id.travellingfiftypercent_tv);
            filter_travelling_seventyfive_percentage = FindViewById<TextView>(Resource.Id.travellingseventyfivepercent_tv);
            filter_travelling_hundred_percentage = FindViewById<TextView>(Resource.Id.travellinghundredpercent_tv);
            filter_startdate_textView = FindViewById<TextView>(Resource.Id.filter_startdateval_tv);

            // layouts
            filterSalaryLayout = FindViewById<LinearLayout>(Resource.Id.salarylayout);
            // These two layouts are shown or hidden together in SetTranslations, following the
            // same issalaryhidden setting that decides in FinishButton_Click whether salary
            // clauses are sent.
            filterSalaryLayoutDetail = FindViewById<LinearLayout>(Resource.Id.filterSalaryLayoutDetail);

            filter_main_title = FindViewById<TextView>(Resource.Id.filter_main_title);
            job_type_tv = FindViewById<TextView>(Resource.Id.filter_job_type_tv_id);
            filter_gender_tv = FindViewById<TextView>(Resource.Id.filter_gender_tv_id);
            filter_worktype_tv = FindViewById<TextView>(Resource.Id.filter_workType_tv_id);
            filter_shifttype_textView = FindViewById<TextView>(Resource.Id.filter_shiftType_tv_id);
            filter_travelling_textView = FindViewById<TextView>(Resource.Id.filteratraviiing_tv_id);
            filter_teleworking_textView = FindViewById<TextView>(Resource.Id.filter_teleWorking_tv_id);
            filter_salary_textView = FindViewById<TextView>(Resource.Id.filter_salary_tv_id);
            filter_salary_subheader = FindViewById<TextView>(Resource.Id.filter_SalaryRange_subheader_tv);
            filter_education_textView_heading = FindViewById<TextView>(Resource.Id.filter_education_heading_tv);
            filter_startdate_title_textView = FindViewById<TextView>(Resource.Id.filter_startdate_title_tv); ;
            filter_specialization_textView = FindViewById<TextView>(Resource.Id.filter_specialization_tv_id);

        }

        /// <summary>
        /// The field keeps its date while the dialog is open. If the user dismisses the dialog
        /// without picking, the earlier date the text view shows is still sent.
        /// </summary>
        void Filter_Startdate_TextView_Click(object sender, EventArgs e)
        {
            // Passing this as the listener sends the pick back through onDateSet. No cancel
            // listener is registered here, so dismissing the dialog leaves the text view and
            // selectedStartDate unchanged.
            new HijriCalendarDialog.Builder(this)
          .setOnDateSetListener(this)
         .setMinMaxHijriYear(1430, 1450)
         .setMinMaxGregorianYear(2013, 2020)
         .setUILanguage(HijriCalendarDialog.Language.Arabic)
         .setMode(HijriCalendarDialog.Mode.Hijri)
         .show();
        }

        /// <summary>
        /// Builds the date from the three numbers without zero padding. For example, year 1445,
        /// month 3 and day 7 become "1445/3/7", which is then both shown and sent as the StartDate
        /// value.
        /// </summary>
        public void onDateSet(int year, int month, int day)
        {
            selectedStartDate = year + "/" + month + "/" + day;
            filter_startdate_textView.Text = selectedStartDate;
            // A picked date always shows its checkmark, a second pick too.
            setFilterSelected(filter_startdate_textView, true);
            // The start-date view matches none of the branches in setupApiFilterInfo, so this call
            // leaves FilterOptionsHolder unchanged. The date reaches the query only through
            // selectedStartDate.
            setupApiFilterInfo(filter_startdate_textView);
        }

        /// <summary>
        /// Handler for a standard DatePickerDialog, producing a day/month/year string. For example,
        /// day 7 of month 3 becomes "07/03" followed by the four-digit year. The "/" in a .NET
        /// custom format is the current culture's date separator.
        /// </summary>
        void StartDate_Dialog_DateSet(object sender, DatePickerDialog.DateSetEventArgs e)
        {
            // This local variable hides the field of the same name, which is why the field is
            // assigned through this. further down.
            string selectedStartDate = e.Date.ToString("dd/MM/yyyy");
            filter_startdate_textView.Text = selectedStartDate;
            startDate_Dialog.Hide();
            this.selectedStartDate = selectedStartDate;
            // Unlike onDateSet, this toggles the checkmark instead of always setting it, so its
            // state depends on whether the view was already ticked.
            setFilterSelected(filter_startdate_textView, !filter_startdate_textView.Selected);
            setupApiFilterInfo(filter_startdate_textView);
        }

        /// <summary>
        /// Restores the placeholder text and removes the checkmark. selectedStartDate is left as it
        /// was, so FinishButton_Click still sends any date picked before.
        /// </summary>
        void StartDate_Dialog_DismissEvent(object sender, EventArgs e)
        {
            setFilterSelected(filter_startdate_textView, false);
            filter_startdate_textView.Text = App.Translation.global.filterstartdatevalue;
        }

        /// <summary>
        /// Builds the filter string category by category, always in the same order: job type,
        /// gender, education, shift, specialization, teleworking, travel, work time, salary and
        /// start date. Each chosen value adds one "Field eq 'value' and " clause. Because a
        /// category's clauses are appended next to each other, the grouping step below can find all
        /// of them as one run.
        /// </summary>
        void FinishButton_Click(object sender, EventArgs e)
        {
            //start filter results
            StringBuilder filterInfoStringBuilder = new StringBuilder();
            // Reused for each clause in turn. Only the builder accumulates the text.
            string filterInfoString = string.Empty;
            // A null job-type list adds nothing, while an empty list adds a single wildcard
            // clause. Job type is the only category with this empty-list case: every other
            // category with an empty list simply adds no clause.
            if (FilterOptionsHolder.SelectedJobTypes != null)
            {
                if (FilterOptionsHolder.SelectedJobTypes.Count > 0)
                {
                    foreach (JobTypeEnum job in FilterOptionsHolder.SelectedJobTypes)
                    {
                        // Each selected value becomes its own clause; the clauses of one category
                        // are grouped with "or" below, so two job types match either.
                        filterInfoString = string.Format("JobType eq '{0}' and ", job);
                        filterInfoStringBuilder.Append(filterInfoString);
                    }
                }
                else
                {
                    // With no job type chosen, the query still carries "JobType eq '*'". Since it
                    // is a lone clause, the grouping step leaves it without parentheses.
                    filterInfoStringBuilder.Append("JobType eq '*' and ");

                }
            }

            // Enum values formatted this way are written by name, so the clause holds the member
            // name, for example "Gender eq 'M'".
            if (FilterOptionsHolder.SelectedGender != null)
            {
                foreach (GenderEnum gender in FilterOptionsHolder.SelectedGender)
                {
                    filterInfoString = string.Format("Gender eq '{0}' and ", gender.ToString());
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedRequiredEducation != null)
            {
                foreach (RequiredEducationEnum reqEdu in FilterOptionsHolder.SelectedRequiredEducation)
                {
                    filterInfoString = string.Format("RequiredEducation eq '{0}' and ", reqEdu);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedShiftType != null)
            {
                foreach (ShiftTypeEnum shiftT in FilterOptionsHolder.SelectedShiftType)
                {
                    filterInfoString = string.Format("ShiftType eq '{0}' and ", shiftT);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedSpecilization != null)
            {
                foreach (SpecilizationEnum specilization in FilterOptionsHolder.SelectedSpecilization)
                {
                    // The cast to int sends the enum's numeric value instead of its name, unlike
                    // the name-based categories around it.
                    filterInfoString = string.Format("Specilization eq '{0}' and ", (int)specilization);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedTeleWorking != null)
            {
                foreach (TeleWorkingEnum teleworking in FilterOptionsHolder.SelectedTeleWorking)
                {
                    filterInfoString = string.Format("TeleWorking eq '{0}' and ", teleworking);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedTravellingRequired != null)
            {
                foreach (TravellingRequiredEnum tr in FilterOptionsHolder.SelectedTravellingRequired)
                {
                    // Travel is also sent as the enum's numeric value through the int cast, not as
                    // the member name.
                    filterInfoString = string.Format("TravellingRequired eq '{0}' and ", (int)tr);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            if (FilterOptionsHolder.SelectedWorkTime != null)
            {
                foreach (WorkTimeEnum workTime in FilterOptionsHolder.SelectedWorkTime)
                {
                    filterInfoString = string.Format("WorkTime eq '{0}' and ", workTime);
                    filterInfoStringBuilder.Append(filterInfoString);
                }
            }
            // Compares the same setting that hides the salary layouts in SetTranslations. Only the
            // exact text "1" hides salary: any other value, including null, sends both SalaryFrom
            // and SalaryTo.
            if (App.Translation.appsettings.issalaryhidden != "1")
            {
                filterInfoString = string.Format("SalaryFrom eq '{0}' and ", salaryMinValue);
                filterInfoStringBuilder.Append(filterInfoString);

                filterInfoString = string.Format("SalaryTo eq '{0}' and ", salaryMaxValue);
                filterInfoStringBuilder.Append(filterInfoString);
            }

            // A date picked with either dialog is sent in that dialog's own format:
            // "year/month/day" from onDateSet, or "dd/MM/yyyy" from StartDate_Dialog_DateSet.
            if (!string.IsNullOrEmpty(selectedStartDate))
            {
                filterInfoString = string.Format("StartDate eq '{0}' and ", selectedStartDate);
                filterInfoStringBuilder.Append(filterInfoString);
            }

            // remove the trailing "and "
            if (filterInfoStringBuilder.Length > 0)
            {
                // Every clause ends in "and ", so removing four characters drops that word but
                // keeps the space before it, and the string ends in one space. When nothing at all
                // was added, the length is 0 and the builder is left empty, so an empty string is
                // returned.
                filterInfoStringBuilder.Remove(filterInfoStringBuilder.Length - 4, 4);
            }

            // The values of one category are alternatives: its clauses, written one after another,
            // become one group joined with "or", for example "(JobType eq 'PERM' or JobType eq
            // 'CONTR')".
            string str = Regex.Replace(filterInfoStringBuilder.ToString(), @"\b(\w+) eq '[^']*'(?: and \1 eq '[^']*')+", m => "(" + m.Value.Replace(" and ", " or ") + ")");

            // str holds the grouped query. For example, "JobType eq 'PERM' and JobType eq 'CONTR'
            // and Gender eq 'M' " becomes "(JobType eq 'PERM' or JobType eq 'CONTR') and Gender eq
            // 'M' ". SalaryFrom and SalaryTo have different names, so the backreference in the
            // pattern never groups them together.
            Intent data = new Intent();
            data.PutExtra("SearchFilter", str);
            // The caller receives the query in its activity-result callback under the
            // "SearchFilter" key. Leaving through the back button sets no result, but the holder
            // lists keep every click already made.
            SetResult(Result.Ok, data);
            Finish();
        }

        /// <summary>
        /// Apart from the labels, this sets the starting salary keys and shows or hides the salary
        /// section, so it must run before any slider event and before FinishButton_Click.
        /// </summary>
        void SetTranslations()
        {
            // These are the keys sent if neither slider thumb is ever moved, since only the slider
            // handlers change them.
            this.salaryMinValue = 26;
            this.salaryMaxValue = 12;

            // The labels come from LocalizationHelper, using the "SAL" group and the key as text.
            filter_salaryMintTxtView.Text = LocalizationHelper.GetDictionoryValue("SAL", "12");
            filter_salaryMaxTextView.Text = LocalizationHelper.GetDictionoryValue("SAL", "26");

            // Only the exact text "1" hides the section. This is the same test FinishButton_Click
            // uses to decide whether salary clauses are sent.
            if (App.Translation.appsettings.issalaryhidden == "1")
            {
                filterSalaryLayout.Visibility = ViewStates.Gone;
                filterSalaryLayoutDetail.Visibility = ViewStates.Gone;
            }
            else
            {
                filterSalaryLayout.Visibility = ViewStates.Visible;
                filterSalaryLayoutDetail.Visibility = ViewStates.Visible;
            }
            filter_main_title.Text = App.Translation.global.filtertitle;
            job_type_tv.Text = App.Translation.global.filtertype;
            filterPermanentTv.Text = App.Translation.global.filterpermanent;
            filterContractTv.Text = App.Translation.global.filtercontract;
            filterMiniJobTv.Text = App.Translation.global.filtermini;
            filterInternshipTv.Text = App.Translation.global.filterintern;
            filterSummerTv.Text = App.Translation.global.filtersummer;
            filter_gender_tv.Text = App.Translation.global.filtergender;
            filterMaleTv.Text = App.Translation.global.filtermale;
            filterFemaleTv.Text = App.Translation.global.filterfemale;
            filterAnyTv.Text = App.Translation.global.filterany;
            filter_worktype_tv.Text = App.Translation.global.filterworktype;
            filterFulltimeTv.Text = App.Translation.global.filterfull;
            filterParttimeTv.Text = App.Translation.global.filterpart;
            filter_shifttype_textView.Text = App.Translation.global.filtershift;
            filterDayTv.Text = App.Translation.global.filterday;
            filterNightTv.Text = App.Translation.global.filternight;
            filterTwoShiftsTV.Text = App.Translation.global.filtertwo;
            filter_travelling_textView.Text = App.Translation.global.filtertravel;
            filter_teleworking_textView.Text = App.Translation.global.filtertele;
            filter_salary_textView.Text = App.Translation.global.filtersalary;
            filter_salary_subheader.Text = App.Translation.global.filtersalarysubheadertext;
            filter_education_textView_heading.Text = App.Translation.global.filteredu;

            filterLessElemTv.Text = App.Translation.global.filterele;
            filterElemTv.Text = App.Translation.global.filterele1;
            filterHighTv.Text = App.Translation.global.filterhigh;
            filterBachelorTv.Text = App.Translation.global.filterbach;
            filterMasterTv.Text = App.Translation.global.filtermast;
            filterDocTv.Text = App.Translation.global.filterdoc;
     
            filter_startdate_title_textView.Text = App.Translation.global.filterstartdate;
            // This placeholder is the same text that StartDate_Dialog_DismissEvent puts back when
            // the date dialog is dismissed.
            filter_startdate_textView.Text =  App.Translation.global.filterstartdatevalue;

            filter_specialization_textView.Text = App.Translation.global.filterspec;

            filterGeneric.Text = App.Translation.global.filterspec;
            filterEducation.Text =  App.Translation.global.filtereducation;
            filterArts.Text = App.Translation.global.filterart;
            filterSocial.Text = App.Translation.global.filtersocial1;
            filterBussiness.Text = App.Translation.global.filterbuss;
            filterNatural.Text = App.Translation.global.filternat;
            filterInfo.Text = App.Translation.global.filterict;
            filterEngi.Text = App.Translation.global.filtereng;
            filterAgri.Text = App.Translation.global.filteragr;
            filterHealth.Text = App.Translation.global.filterhealth;

            finishButton.Text = App.Translation.global.filterapply;
        }

        /// <summary>
        /// Multiplies by 1000 and formats the result with the current culture. For example, 2.5
        /// becomes "2500".
        /// </summary>
        string convertToCurrency(double rangeValue)
        {
            int THOUSAND = 1000;
            return Convert.ToString((rangeValue * THOUSAND));
        }

        /// <summary>
        /// Attaches handlers to all options. Every option view shares OnFilterOptionClicked except
        /// the teleworking pair, whose handlers also untick the opposite choice.
        /// </summary>
        void SetEvents()
        {
            finishButton.Click += FinishButton_Click;

            // OnBackPressed closes the screen without setting a result, so no filter string is
            // returned on this path.
            backImageView.Click += (s, e) =>
            {
                OnBackPressed();
            };

            // Both thumbs go through the same position-to-key mapping. Only the field each handler
            // writes differs.
            filter_salaryRange_seekBar.LeftValueChanged += Filter_SalaryRange_SeekBar_LeftValueChanged;
            filter_salaryRange_seekBar.RightValueChanged += Filter_SalaryRange_SeekBar_RightValueChanged;

            // Gender Events
            filterMaleTv.Click += OnFilterOptionClicked;
            filterFemaleTv.Click += OnFilterOptionClicked;
            filterAnyTv.Click += OnFilterOptionClicked;

            // Job Type Events
            filterPermanentTv.Click += OnFilterOptionClicked;
            filterContractTv.Click += OnFilterOptionClicked;
            filterMiniJobTv.Click += OnFilterOptionClicked;
            filterInternshipTv.Click += OnFilterOptionClicked;
            filterSummerTv.Click += OnFilterOptionClicked;

            // WorkTime Events
            filterFulltimeTv.Click += OnFilterOptionClicked;
            filterParttimeTv.Click += OnFilterOptionClicked;

            // ShiftType Events
            filterDayTv.Click += OnFilterOptionClicked;
            filterNightTv.Click += OnFilterOptionClicked;
            filterTwoShiftsTV.Click += OnFilterOptionClicked;

            // TeleWorking Events
            filterTeleworkingYesTv.Click += OnTeleworkingYesFilterOptionClicked;
            filterTeleworkingNoTv.Click += OnTeleworkingNoFilterOptionClicked;

            //Required Education Events
            filterLessElemTv.Click += OnFilterOptionClicked;
            filterElemTv.Click += OnFilterOptionClicked;
            filterHighTv.Click += OnFilterOptionClicked;
            filterBachelorTv.Click += OnFilterOptionClicked;
            filterMasterTv.Click += OnFilterOptionClicked;
            filterDocTv.Click += OnFilterOptionClicked;

            //Specialization Events
            filterGeneric.Click += OnFilterOptionClicked;
            filterEducation.Click += OnFilterOptionClicked;
            filterArts.Click += OnFilterOptionClicked;
            filterSocial.Click += OnFilterOptionClicked;
            filterBussiness.Click += OnFilterOptionClicked;
            filterNatural.Click += OnFilterOptionClicked;
            filterInfo.Click += OnFilterOptionClicked;
            filterEngi.Click += OnFilterOptionClicked;
            filterAgri.Click += OnFilterOptionClicked;
            filterHealth.Click += OnFilterOptionClicked;

            //Travelling Events
            filter_travelling_zero_percentage.Click += OnFilterOptionClicked;
            filter_travelling_twentyfive_percentage.Click += OnFilterOptionClicked;
            filter_travelling_fifty_percentage.Click += OnFilterOptionClicked;
            filter_travelling_seventyfive_percentage.Click += OnFilterOptionClicked;
            filter_travelling_hundred_percentage.Click += OnFilterOptionClicked;

            //StartDate Events
            filter_startdate_textView.Click += Filter_Startdate_TextView_Click;

            
        }
        /// <summary>
        /// Maps a thumb position to a salary key: 1 gives 25, 2 gives 26, 3 or more gives the
        /// position minus 2, and anything below 1 gives 0. For example, position 5 gives key 3.
        /// </summary>
        void Filter_SalaryRange_SeekBar_LeftValueChanged(float value)
        {
            // Convert.ToInt32 rounds a float to the nearest integer and sends halves to the even
            // neighbour, so 2.5 gives 2 and 3.5 gives 4.
            int intValue = Convert.ToInt32(value);          
            int seekbarValue = 0;

            if (intValue == 1)
            {
                seekbarValue = 25;
            }
            if (intValue == 2)
            {
                seekbarValue = 26;
            }
            if (intValue >= 3)
            {
                seekbarValue = intValue - 2;
            }

            // Stored for FinishButton_Click, which sends it as SalaryFrom.
            salaryMinValue = seekbarValue;

            filter_salaryMaxTextView.Text = LocalizationHelper.GetDictionoryValue("SAL", Convert.ToString(seekbarValue));
        }

        /// <summary>
        /// Uses the same mapping as the left thumb: 1 gives 25, 2 gives 26, and 3 or more gives the
        /// position minus 2. The result is stored for SalaryTo.
        /// </summary>
        void Filter_SalaryRange_SeekBar_RightValueChanged(float value)
        {
            int intValue = Convert.ToInt32(value);
            int seekbarValue = 0;
            if (intValue == 1)
            {
                seekbarValue = 25;
            }
            if (intValue == 2)
            {
                seekbarValue =  26;
            }
            if (intValue >= 3)
            {
                seekbarValue = intValue - 2;
            }

            // Stored for FinishButton_Click, which sends it as SalaryTo.
            salaryMaxValue = seekbarValue;

            filter_salaryMintTxtView.Text = LocalizationHelper.GetDictionoryValue("SAL", Convert.ToString(seekbarValue));
        }

        /// <summary>
        /// First toggles Yes and records the change in the holder. If Yes ended up ticked, No is
        /// unticked on screen and NOTELEW is taken out of the holder list. If Yes ended up
        /// unticked, No is left as it was.
        /// </summary>
        void OnTeleworkingYesFilterOptionClicked(object sender, EventArgs e)
        {
            setFilterSelected(filterTeleworkingYesTv, !filterTeleworkingYesTv.Selected);
            setupApiFilterInfo(filterTeleworkingYesTv);
            //now remove no telework selection if available

            if (filterTeleworkingYesTv.Selected)
            {
                // Only the checkmark is cleared here. The holder list is updated separately by the
                // removal below, not through setupApiFilterInfo.
                setFilterSelected(filterTeleworkingNoTv, false);
                // The removal is done only after IsItemAvailable confirms the value is in the
                // list.
                if (FilterOptionsHolder.IsItemAvailable(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.NOTELEW))
                {
                    FilterOptionsHolder.RemoveItem(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.NOTELEW);
                }
            }
        }

        /// <summary>
        /// Mirrors the Yes handler: it toggles No, and if No ended up ticked, it unticks Yes and
        /// removes TELEW from the holder list.
        /// </summary>
        void OnTeleworkingNoFilterOptionClicked(object sender, EventArgs e)
        {
            setFilterSelected(filterTeleworkingNoTv, !filterTeleworkingNoTv.Selected);
            setupApiFilterInfo(filterTeleworkingNoTv);

            if (filterTeleworkingNoTv.Selected)
            {
                setFilterSelected(filterTeleworkingYesTv, false);

                if (FilterOptionsHolder.IsItemAvailable(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.TELEW))
                {
                    FilterOptionsHolder.RemoveItem(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.TELEW);
                }
            }
        }

        /// <summary>
        /// Shared by every ordinary option view. It flips the view's Selected flag and checkmark
        /// first, then records the change. The as-cast relies on the handler being attached only to
        /// TextViews.
        /// </summary>
        void OnFilterOptionClicked(object sender, EventArgs e)
        {
            TextView localTv = sender as TextView;
            setFilterSelected(localTv, !localTv.Selected);
            setupApiFilterInfo(localTv);
        }

        /// <summary>
        /// Maps the clicked view to its enum value and calls ChangeItem on that category's list.
        /// The same call is made whether the click ticked or unticked the view, so this must always
        /// follow the flip in setFilterSelected. A view that is not listed here, such as the
        /// start-date view, leaves the holder unchanged.
        /// </summary>
        void setupApiFilterInfo(TextView localTv)
        {

            if (localTv == filterMaleTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedGender, GenderEnum.M);
            }
            else if (localTv == filterFemaleTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedGender, GenderEnum.F);
            }
            else if (localTv == filterAnyTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedGender, GenderEnum.ANY);
            }
            //Job type enum
            else if (localTv == filterPermanentTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedJobTypes, JobTypeEnum.PERM);
            }
            else if (localTv == filterContractTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedJobTypes, JobTypeEnum.CONTR);
            }
            else if (localTv == filterMiniJobTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedJobTypes, JobTypeEnum.MINJOB);
            }
            else if (localTv == filterInternshipTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedJobTypes, JobTypeEnum.INTERN);
            }
            else if (localTv == filterSummerTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedJobTypes, JobTypeEnum.SUMMJOB);
            }

            //// Worktime Enum
            else if (localTv == filterFulltimeTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedWorkTime, WorkTimeEnum.FULLT);
            }
            else if (localTv == filterParttimeTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedWorkTime, WorkTimeEnum.PART);
            }

            ////shiftType enum
            else if (localTv == filterDayTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedShiftType, ShiftTypeEnum.SHF_Day);
            }
            else if (localTv == filterNightTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedShiftType, ShiftTypeEnum.SHF_Night);
            }
            else if (localTv == filterTwoShiftsTV)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedShiftType, ShiftTypeEnum.SHF_TwoShifts);
            }

            ////Teleworking enum
            else if (localTv == filterTeleworkingYesTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.TELEW);
            }
            else if (localTv == filterTeleworkingNoTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTeleWorking, TeleWorkingEnum.NOTELEW);
            }

            ////EducationLevel enum
            else if (localTv == filterLessElemTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.LES);
            }

            else if (localTv == filterElemTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.ESH);
            }
            else if (localTv == filterHighTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.HSH);
            }
            else if (localTv == filterBachelorTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.BDG);
            }
            else if (localTv == filterMasterTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.MDG);
            }
            else if (localTv == filterDocTv)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedRequiredEducation, RequiredEducationEnum.DDG);
            }

            //Specilization enum
            else if (localTv == filterGeneric)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.GenericProgrammesAndQualifications);
            }
            else if (localTv == filterEducation)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.Education);
            }
            else if (localTv == filterArts)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.ArtsAndHumanities);
            }
            else if (localTv == filterSocial)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.SocialSciences);
            }
            else if (localTv == filterBussiness)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.BusinessAdministration);
            }
            else if (localTv == filterNatural)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.NaturalSciencesMathematics);
            }
            else if (localTv == filterInfo)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.InformationAndCommunicationTechnologies);
            }
            else if (localTv == filterEngi)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.EngineeringManufacturingConstruction);
            }
            else if (localTv == filterAgri)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.AgricultureForestryFisheriesVeterinary);
            }
            else if (localTv == filterHealth)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedSpecilization, SpecilizationEnum.HealthWelfare);
            }

            //Travelling required enum
            else if (localTv == filter_travelling_zero_percentage)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTravellingRequired, TravellingRequiredEnum.ZERO);
            }
            else if (localTv == filter_travelling_twentyfive_percentage)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTravellingRequired, TravellingRequiredEnum.TWENTYFIVE);
            }
            else if (localTv == filter_travelling_fifty_percentage)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTravellingRequired, TravellingRequiredEnum.FIFTY);
            }
            else if (localTv == filter_travelling_seventyfive_percentage)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTravellingRequired, TravellingRequiredEnum.SEVENTYFIVE);
            }
            else if (localTv == filter_travelling_hundred_percentage)
            {
                FilterOptionsHolder.ChangeItem(FilterOptionsHolder.SelectedTravellingRequired, TravellingRequiredEnum.HUNDRED);
            }
        }

        /// <summary>
        /// Opens a DatePickerFragment through the activity's FragmentManager. The callback writes
        /// the picked date into filter_dateRange_textView in the current culture's long date
        /// format.
        /// </summary>
        void Filter_dateImageView_Click(object sender, EventArgs e)
        {

            DatePickerFragment.NewInstance(delegate (DateTime time)
            {
                filter_dateRange_textView.Text = time.ToLongDateString();

            }).Show(this.FragmentManager, DatePickerFragment.TAG);
        }
        /// <summary>
        /// Sets an option's on-screen state in one place. Passing true goes through selectTextView,
        /// while false removes the drawable and clears the flag. The click handlers read Selected
        /// to decide what to do next, so the flag and the checkmark must always be changed
        /// together.
        /// </summary>
        void setFilterSelected(TextView tv, bool isSelected)
        {
            if (isSelected)
            {
                selectTextView(tv);
            }
            else
            {
                // A resource id of 0 at every position removes all compound drawables, which
                // includes the checkmark.
                tv.SetCompoundDrawablesRelativeWithIntrinsicBounds(0, 0, 0, 0);
                tv.Selected = false;
            }
        }
        /// <summary>
        /// Puts the filter_selected_item drawable at the end side (relative, so it follows the
        /// layout direction) and marks the view as selected. It changes only the display: the
        /// holder lists are updated by setupApiFilterInfo, not here.
        /// </summary>
        void selectTextView(TextView tv)
        {
            tv.SetCompoundDrawablesRelativeWithIntrinsicBounds(0, 0, Resource.Drawable.filter_selected_item, 0);
            tv.Selected = true;
        }
    }
}
