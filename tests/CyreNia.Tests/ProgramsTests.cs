/*
 * Drives the programme screens end to end through an AppSession, feeding text commands to Run and
 * checking the screen text it returns with substring and prefix asserts. Rows pulls the card
 * titles out of a screen so that a whole list compares as one string. Form builds the typing
 * commands for a complete application, so the two submit tests differ only in the yearly rent. The
 * last two tests also read the server's stored account to check what was or was not sent.
 */
using System.Linq;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// Issue 15: the programme list, a programme with its calculator, the application form and
    /// the home screen's my-programmes tab.
    /// </summary>
    public class ProgramsTests
    {
        /// <summary>
        /// This is the alert header followed by the newline and three-space indent that come before
        /// the message, so Alert plus a message matches only when that message is the dialog's
        /// body.
        /// </summary>
        const string Alert = "-- dialog: تنبيه\n   ";

        static string Rows(string screen)
        {
            // Keeps each line that holds a programme card title, takes the text after the first ":
            // " and joins the titles with "|" in screen order. A title containing ": " would be
            // cut at that point.
            return string.Join("|", screen.Split('\n').Where(l => l.Contains("cardview_program_titleTextview")).Select(l => l.Split(": ")[1]));
        }

        /// <summary>
        /// The form as filled by the member; the amounts are yearly.
        /// </summary>
        static string[] Form(string rent)
        {
            // Every field gets a value: a 22-digit IBAN, a digits-only phone, the given rent, 600
            // for court and 0 for the rest. The form test shows that an empty other-income field
            // blocks the submit. With rent 1200, the monthly total is (1200 + 600) / 12 = 150.
            return new[]
            {
                "type apply_program_ibanEditText 1234567890123456789012", "type apply_program_relativePhoneEditText 0501112233",
                "type apply_program_rentEditText " + rent, "type apply_program_courtEditText 600", "type apply_program_otherIncomeEditText 0",
                "type apply_program_sharesEditText 0", "type apply_program_allIncomeEditText 0", "type apply_program_amountsEditText 0",
                "type apply_program_amountsreceivedEditText 0"
            };
        }

        [Fact]
        public void TheListShowsTheProgrammesButTheThirdAndARowOpensOneAndBackOneScreenAtATime()
        {
            using (var app = new AppSession())
            {
                var screen = app.Open("ahmad", "mainMenuPrograms");
                Assert.Contains("programstitleTextView [TextView]: البرامج", screen);
                Assert.Equal("برنامج دعم الباحثين عن عمل|برنامج العمل عن بعد|برنامج الالتزام الوظيفي", Rows(screen));

                // Row index 1 is the second card. From the programme screen, each Back pops one
                // screen: first the list, then home.
                screen = app.Run("item programLayout 1");
                Assert.StartsWith("== ProgramActivity", screen);
                Assert.Contains("program_titleTextView [TextView]: برنامج العمل عن بعد", screen);
                Assert.StartsWith("== ProgramsActivity", app.Run("back"));
                Assert.StartsWith("== MainActivity", app.Run("back"));
            }
        }

        /// <summary>
        /// The member is enrolled in programme 1, so the server refuses him; programme 2 takes him.
        /// Programme 4 puts its calculator in place of the why and obligation cards.
        /// </summary>
        [Fact]
        public void AProgrammeShowsItsTextsTheServerDecidesTheButtonAndItsSectionsToggle()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuPrograms");
                var screen = app.Run("item programLayout 0");
                Assert.Contains("Program_descriptionTextView [TextView]: دعم مالي شهري للباحثين عن عمل خلال فترة البحث.", screen);
                Assert.Contains("Program_whyTextView [TextView]: يساعدك على التركيز على البحث عن العمل والتدريب.", screen);
                // For a programme the member already holds, the button is drawn disabled with the
                // card background.
                Assert.Contains("program_attendButton [Button]: التقديم على البرنامج {disabled, bg=home_card_background}", screen);
                Assert.DoesNotContain("program_cardview_calculator", screen);

                screen = app.Run("back", "item programLayout 1");
                Assert.Contains("Program_whoCanBenefitTextView [TextView]: الباحثون عن عمل ممن يفضلون العمل من المنزل وذوو الإعاقة.", screen);
                // The match ends at the newline, so the button text carries no attribute braces
                // and the button is enabled.
                Assert.Contains("program_attendButton [Button]: التقديم على البرنامج\n", screen);

                screen = app.Run("back", "item programLayout 2");
                // The third row is the programme with the calculator, and it has no why or
                // obligation card.
                Assert.Contains("program_cardview_calculator [CardView]", screen);
                Assert.DoesNotContain("program_cardview_why", screen);
                Assert.DoesNotContain("program_cardview_obligation", screen);

                // Tapping the arrow and the calculator heading collapses both sections: the arrow
                // turns up, and the description and salary field leave the screen. Tapping the
                // description heading then restores it, so the arrow and the heading toggle the
                // same section.
                screen = app.Run("tap program_cardview_description_arrowImageView", "tap program_calculator_headingLayout");
                Assert.Contains("program_cardview_description_arrowImageView [ImageView]: {src=arrow_up}", screen);
                Assert.DoesNotContain("Program_descriptionTextView", screen);
                Assert.DoesNotContain("program_cardview_benefit_first_salary", screen);
                screen = app.Run("tap program_description_headingLayout");
                Assert.Contains("Program_descriptionTextView", screen);
            }
        }

        [Fact]
        public void TheCalculatorAlertsOnAnEmptyOrLowSalaryAndOtherwiseGivesTheFourPayments()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuPrograms");
                // The keyboard action on the empty salary raises the required-field alert and
                // leaves every payment at 0.
                var screen = app.Run("item programLayout 2", "ime program_cardview_benefit_first_salary");
                Assert.Contains("هذا الحقل مطلوب.", screen);
                Assert.Contains("program_cardview_benefit_fourthPayment [TextView]: 0", screen);

                // Each retry first dismisses the open alert. 2999 is one below the 3000 minimum,
                // so the payments stay 0.
                screen = app.Run("dialog positive", "type program_cardview_benefit_first_salary 2999", "ime program_cardview_benefit_first_salary");
                Assert.Contains("يجب ألا يقل الراتب عن 3000 ريال.", screen);
                Assert.Contains("program_cardview_benefit_thirdPayment [TextView]: 0", screen);

                // At exactly 3000 the payments are 0, 4000, 6000 and 6000. The "\n" pins the first
                // payment to exactly 0.
                screen = app.Run("dialog positive", "type program_cardview_benefit_first_salary 3000", "ime program_cardview_benefit_first_salary");
                Assert.Contains("program_cardview_benefit_firstPayment [TextView]: 0\n", screen);
                Assert.Contains("program_cardview_benefit_secondPayment [TextView]: 4000", screen);
                Assert.Contains("program_cardview_benefit_thirdPayment [TextView]: 6000", screen);
                Assert.Contains("program_cardview_benefit_fourthPayment [TextView]: 6000", screen);

                // No alert is open here, so typing goes straight in. Raising the salary by 2000 to
                // 5000 raises the third and fourth payments by 2000 each, to 8000.
                screen = app.Run("type program_cardview_benefit_first_salary 5000", "ime program_cardview_benefit_first_salary");
                Assert.Contains("program_cardview_benefit_thirdPayment [TextView]: 8000", screen);
                Assert.Contains("program_cardview_benefit_fourthPayment [TextView]: 8000", screen);
            }
        }

        [Fact]
        public void TheFormChecksEachFieldAndTheTopmostOnSubmit()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuPrograms");
                // The form is opened from the second programme, whose button is enabled. The empty
                // IBAN both alerts and turns its border red.
                var screen = app.Run("item programLayout 1", "tap program_attendButton", "ime apply_program_ibanEditText");
                Assert.Contains(Alert + "حقل رقم الآيبان مطلوب.", screen);
                Assert.Contains("apply_program_ibanEditText [EditText]: {bg=edittext_border_red}", screen);

                screen = app.Run("dialog positive", "type apply_program_ibanEditText 12345", "ime apply_program_ibanEditText");
                Assert.Contains(Alert + "يجب أن يتكون رقم الآيبان من 22 خانة.", screen);

                screen = app.Run("dialog positive", "type apply_program_relativePhoneEditText 05o1", "ime apply_program_relativePhoneEditText");
                Assert.Contains(Alert + "يرجى إدخال أرقام فقط في حقل رقم جوال أحد الأقارب.", screen);

                // The total is computed while typing, in a disabled field. Rent 1200 and court 600
                // are yearly, so (1200 + 600) / 12 = 150 a month.
                screen = app.Run("dialog positive", "type apply_program_rentEditText 1200", "type apply_program_courtEditText 600");
                Assert.Contains("apply_program_totalincomeEditText [EditText]: 150 {disabled}", screen);

                // With the IBAN and phone now valid, submit alerts for other income, the topmost
                // empty field. Amounts received, which is also empty, is marked red, while court,
                // which is filled, keeps the plain border.
                screen = app.Run("type apply_program_ibanEditText 1234567890123456789012", "type apply_program_relativePhoneEditText 0501112233", "tap apply_program_submitButton");
                Assert.Contains(Alert + "يرجى إدخال دخل آخر، أو 0 إن لم يوجد.", screen);
                Assert.Contains("apply_program_courtEditText [EditText]: 600 {bg=edittext_border}", screen);
                Assert.Contains("apply_program_amountsreceivedEditText [EditText]: {bg=edittext_border_red}", screen);
            }
        }

        /// <summary>
        /// Sent after the confirmation, the application is stored by the server: the list opens
        /// with Back to the home screen, whose my-programmes tab then holds the programme.
        /// </summary>
        [Fact]
        public void AnApplicationIsConfirmedSentAndListedUnderMyProgrammes()
        {
            using (var app = new AppSession())
            {
                app.SignIn("ahmad");
                // The member starts with one programme under the home screen's tab 2.
                Assert.Equal("برنامج دعم الباحثين عن عمل", Rows(app.Run("tab 2")));
                // The list is reached through the drawer rather than Open, so Back from the list
                // after sending lands on the home screen.
                app.Run(new[] { "tap hamburger", "menu mainMenuPrograms", "item programLayout 1", "tap program_attendButton" }.Concat(Form("1200")).ToArray());
                var screen = app.Run("tap apply_program_submitButton");
                Assert.Contains("-- dialog: تأكيد الطلب", screen);
                // Declining the confirmation returns to the form, and the server stores nothing.
                Assert.StartsWith("== ApplyProgramActivity", app.Run("dialog negative"));
                Assert.Empty(app.Server.Account("ahmad").ProgramApplications);

                screen = app.Run("tap apply_program_submitButton", "dialog positive");
                Assert.StartsWith("== ProgramsActivity", screen);
                Assert.Equal("تم إرسال طلبك بنجاح.", app.Device.Toasts.Last());
                var ahmad = app.Server.Account("ahmad");
                var sent = ahmad.ProgramApplications.Single();
                // The second row is stored under programme key "2" with status "1". The sent
                // record carries the IBAN and the monthly total of 150 derived from the yearly
                // rent and court.
                Assert.Equal(("1", "1234567890123456789012", "150"), (ahmad.ProgramStatuses["2"], (string)sent["BankAccountNo"], (string)sent["TotalMonthlyIncome"]));

                screen = app.Run("back", "tab 2");
                Assert.StartsWith("== MainActivity", screen);
                Assert.Equal("برنامج دعم الباحثين عن عمل|برنامج العمل عن بعد", Rows(screen));
                // Reopening the programme the member just applied to shows its button disabled.
                Assert.Contains("{disabled, bg=home_card_background}", app.Run("tap hamburger", "menu mainMenuPrograms", "item programLayout 1"));
            }
        }

        /// <summary>
        /// A monthly income above programme 4's ceiling is refused; Cancel leaves the form.
        /// </summary>
        [Fact]
        public void ARefusedApplicationShowsTheFailureAndCancelLeaves()
        {
            using (var app = new AppSession())
            {
                app.Open("ahmad", "mainMenuPrograms");
                // A yearly rent of 300000 plus court 600 gives (300000 + 600) / 12 = 25050 a
                // month, which is above this programme's ceiling.
                app.Run(new[] { "item programLayout 2", "tap program_attendButton" }.Concat(Form("300000")).ToArray());
                var screen = app.Run("tap apply_program_submitButton", "dialog positive");
                // A refusal keeps the form open with a failure toast and stores nothing.
                Assert.StartsWith("== ApplyProgramActivity", screen);
                Assert.Equal("تعذّر إرسال طلبك. يرجى المحاولة مرة أخرى.", app.Device.Toasts.Last());
                Assert.Empty(app.Server.Account("ahmad").ProgramApplications);
                Assert.StartsWith("== ProgramActivity", app.Run("tap apply_program_back_button"));
            }
        }
    }
}
