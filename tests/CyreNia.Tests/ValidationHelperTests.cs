/*
 * Checks ValidationHelper's field rules on EditTexts built in code and placed in the intro
 * screen's contentLayout, so the rendered screen shows each field's border as a bg tag. Two rules
 * are tested: max-length completeness within a form, and whole or half-step sizes. The size rule
 * is also checked under a decimal-comma culture.
 */
using System.Globalization;
using Android.Content;
using Android.Text;
using Android.Widget;
using CyreNia.Droid;
using Xunit;

namespace CyreNia.Tests
{
    /// <summary>
    /// ValidationHelper's rules, on fields shown on the intro screen so their borders can be seen.
    /// </summary>
    public class ValidationHelperTests
    {
        /// <summary>
        /// Builds a field with the given text. A maxLength of 0 or less adds no length filter, so
        /// the field has no limit.
        /// </summary>
        static EditText Field(Context context, string text, int maxLength = 0)
        {
            var field = new EditText(context);
            if (maxLength > 0)
                field.SetFilters(new IInputFilter[] { new InputFilterLengthFilter(maxLength) });
            // The text is set after the filter so that the filter governs it as well.
            field.Text = text;
            return field;
        }

        [Fact]
        public void ADirectFieldPassesOnlyWhenFilledToItsMaxLengthAndOnlyDirectFieldsAreMarked()
        {
            using (var app = new AppSession())
            {
                var context = app.Device.CurrentActivity;
                var form = new LinearLayout(context);
                var inner = new LinearLayout(context);
                inner.AddView(Field(context, "7", 4));
                form.AddView(Field(context, "1234", 4));
                form.AddView(Field(context, "12", 4));
                form.AddView(Field(context, "5"));
                form.AddView(inner);
                app.Device.Find<LinearLayout>("contentLayout").AddView(form);

                // GetMaxLength reads the limit from the field's length filter, which gives 4 here.
                Assert.Equal(4, ValidationHelper.GetMaxLength((EditText)form.GetChildAt(0)));
                // "12" is shorter than its limit of 4, so the form fails. "1234" fills its limit,
                // and "5" has no limit, so both keep the normal border.
                Assert.False(ValidationHelper.ValidateAndIndicate(form));
                var screen = app.Device.Screen();
                Assert.Contains("[EditText]: 1234 {bg=edittext_border}", screen);
                Assert.Contains("[EditText]: 12 {bg=edittext_border_red}", screen);
                Assert.Contains("[EditText]: 5 {bg=edittext_border}", screen);
                // The "7" inside the nested layout gets no bg tag at all, because only the form's
                // direct children are checked.
                Assert.Contains("[EditText]: 7\n", screen);
                // A form with no fields passes.
                Assert.True(ValidationHelper.ValidateAndIndicate(new LinearLayout(context)));
            }
        }

        [Fact]
        public void ASizeIsANumberInWholeOrHalfStepsAndAValidSizeClearsTheRedBorder()
        {
            using (var app = new AppSession())
            {
                var context = app.Device.CurrentActivity;
                var form = new LinearLayout(context);
                var word = Field(context, "ten");
                var quarter = Field(context, "2.25");
                var whole = Field(context, "3");
                var half = Field(context, "2.5");
                foreach (var field in new[] { word, quarter, whole, half })
                {
                    // Each field is set up for validation indication before it is shown, so a
                    // valid size can clear a red border.
                    ValidationHelper.SetValidationIndicationForTextBox(field);
                    form.AddView(field);
                }
                app.Device.Find<LinearLayout>("contentLayout").AddView(form);

                // "ten" is not a number, and 2.25 is a quarter step, so both fail. 3 and 2.5 are
                // whole and half steps, so both pass.
                Assert.False(ValidationHelper.IsValidSize(word));
                Assert.False(ValidationHelper.IsValidSize(quarter));
                Assert.True(ValidationHelper.IsValidSize(whole));
                Assert.True(ValidationHelper.IsValidSize(half));
                var screen = app.Device.Screen();
                Assert.Contains("[EditText]: 3 {bg=edittext_border}", screen);
                Assert.Contains("[EditText]: 2.5 {bg=edittext_border}", screen);
            }
        }

        [Fact]
        public void ASizeIsReadWithADecimalPointWhateverTheLocale()
        {
            using (var app = new AppSession())
            {
                var context = app.Device.CurrentActivity;
                var before = CultureInfo.CurrentCulture;
                // Under a culture whose decimal separator is a comma, "2.5" must still read as two
                // and a half and "2.25" must still be refused.
                CultureInfo.CurrentCulture = AppSession.DecimalComma();
                try
                {
                    Assert.False(ValidationHelper.IsValidSize(Field(context, "2.25")));
                    Assert.True(ValidationHelper.IsValidSize(Field(context, "2.5")));
                }
                finally
                {
                    // The previous culture is restored even when an assertion fails, so it does
                    // not leak into other tests.
                    CultureInfo.CurrentCulture = before;
                }
            }
        }
    }
}
