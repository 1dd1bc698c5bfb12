// Stand-in for Android.Text and Android.Text.Style: input types, the length filter (with the
// private mMax field that ValidationHelper reads by reflection), spannable text for field errors,
// and the TextChanged event arguments.
using System;

namespace Android.Text
{
    [Flags]
    public enum InputTypes
    {
        ClassText = 1,
        TextVariationShortMessage = 64,
        TextVariationPassword = 128,
        TextVariationVisiblePassword = 144
    }

    public enum SpanTypes
    {
    }

    public interface IInputFilter : Android.Runtime.IJavaObject
    {
    }

    public class InputFilterLengthFilter : Java.Lang.Object, IInputFilter
    {
        private readonly int mMax;

        public InputFilterLengthFilter(int max)
        {
            mMax = max;
        }

        internal string Filter(string text)
        {
            return text.Length > mMax ? text.Substring(0, mMax) : text;
        }
    }

    public class SpannableStringBuilder : Java.Lang.Object, Java.Lang.ICharSequence
    {
        readonly string text;

        public SpannableStringBuilder(string text)
        {
            this.text = text;
        }

        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags)
        {
        }

        public override string ToString()
        {
            return text;
        }
    }

    public class TextChangedEventArgs : EventArgs
    {
    }
}

namespace Android.Text.Style
{
    public class ForegroundColorSpan : Java.Lang.Object
    {
        public ForegroundColorSpan(Android.Graphics.Color color)
        {
        }
    }
}
