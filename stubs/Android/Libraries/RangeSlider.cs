// Stand-in for the RangeSlider binding: a two-thumb slider view. The device's
// `slide ID left|right N` moves a thumb and raises its ValueChanged event.
using Android.Content;
using Android.Util;
using Android.Views;

namespace RangeSlider
{
    public delegate void ValueChangedHandler(float value);

    public class RangeSliderView : View
    {
        public RangeSliderView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }

        public event ValueChangedHandler LeftValueChanged;

        public event ValueChangedHandler RightValueChanged;

        internal float LeftValue { get; private set; }

        internal float RightValue { get; private set; }

        internal void Slide(bool left, float value)
        {
            if (left)
            {
                LeftValue = value;
                LeftValueChanged?.Invoke(value);
            }
            else
            {
                RightValue = value;
                RightValueChanged?.Invoke(value);
            }
        }

        internal override string Describe()
        {
            return "left " + LeftValue + ", right " + RightValue;
        }
    }
}
