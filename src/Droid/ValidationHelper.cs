/*
 * Static helpers that mark EditText fields valid or invalid by switching between a red-bordered
 * and a normal background drawable. ValidateAndIndicate walks a layout's direct children and
 * requires every plain EditText to be filled up to the limit that GetMaxLength reads from its
 * length filter. IsValidSize accepts only numbers in whole or half steps and uses
 * SetValidationIndicationForTextBox to set the border.
 */
using System;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using Java.Lang.Reflect;

namespace CyreNia.Droid
{
    public static class ValidationHelper
    {
        /// <summary>
        /// With the default true the red border is applied; passing false restores the normal
        /// border.
        /// </summary>
        public static void SetValidationIndicationForTextBox(EditText aEditText, Boolean aIndicate = true)
        {
            var editText = aEditText;
            if (aIndicate)
            {
                editText.SetBackgroundResource(Resource.Drawable.edittext_border_red);
            }
            else
            {
                editText.SetBackgroundResource(Resource.Drawable.edittext_border);
            }
        }

        public static Boolean ValidateAndIndicate(ViewGroup aLayout)
        {
            Boolean aIsValid = true;
            EditText editText;
            for (int i = 0, count = aLayout.ChildCount; i < count; i++)
            {
                var aView = aLayout.GetChildAt(i);
                // Compares exact types, so EditText subclasses and fields inside nested view
                // groups are not checked.
                if (aView.GetType() == typeof (EditText))
                {
                    editText = (EditText) aView;
                    // A field passes only when its length reaches the limit; with a limit of 9,
                    // seven characters turn it red. A field without a length filter gets a limit
                    // of 0 and always passes.
                    if (editText.Length() < GetMaxLength(editText))
                    {
                        // The loop keeps going after a failure so every field is marked, not just
                        // the first bad one.
                        aIsValid = false;
                        editText.SetBackgroundResource(Resource.Drawable.edittext_border_red);
                        editText.SetPadding(8, 0, 8, 0);
                    }
                    else
                    {
                        editText.SetBackgroundResource(Resource.Drawable.edittext_border);
                        editText.SetPadding(9, 0, 8, 0);
                    }
                }
            }
            return aIsValid;
        }

        public static Int32 GetMaxLength(EditText aEditText)
        {
            Int32 aMaxLength = 0;
            foreach (var aInputFilter in aEditText.GetFilters())
            {
                var aLengthFilter = aInputFilter as Android.Text.InputFilterLengthFilter;
                if (aLengthFilter != null)
                {
                    // Reads the filter's private mMax field through Java reflection; Accessible is
                    // set first so the private field can be read, and the first length filter
                    // found wins.
                    Field f = aLengthFilter.Class.GetDeclaredField("mMax");
                    f.Accessible = true;
                    aMaxLength = f.GetInt(aLengthFilter);
                    break;
                }
            }
            return aMaxLength;
        }


        /// <summary>
        /// Text that does not parse as a number, read with a decimal point whatever the device's
        /// locale, is marked invalid.
        /// </summary>
        public static Boolean IsValidSize(EditText aEditText)
        {
            var aIsValid = true;
            double aValue = 0;

            if (!double.TryParse(aEditText.Text, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out aValue))
            {
                // Empty or non-numeric text also lands here and is marked red.
                SetValidationIndicationForTextBox(aEditText);
                return false;
            }
            
            // The fractional part times ten: 3 gives 0 and 2.5 gives 5, both valid; 2.25 gives 2.5
            // and is invalid. A negative half such as -1.5 gives -5, which also counts as invalid.
            double aModulus = (aValue%1)*10;
            // Whole and .5 values clear a red border from an earlier failed check.
            if (aModulus != 0)
            {
                if (aModulus != 5)
                {
                    SetValidationIndicationForTextBox(aEditText);
                    aIsValid = false;
                }
                else
                {
                    SetValidationIndicationForTextBox(aEditText, false);
                    aIsValid = true;
                }
            }
            else
            {
                SetValidationIndicationForTextBox(aEditText, false);
            }
            return aIsValid;
        }
    }
}
