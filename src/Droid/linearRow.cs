/*
 * Builds Android layouts in code for label and value rows, titles and skill bars. A linearRow
 * instance makes one horizontal row, with the label taking a third of the width and the value two
 * thirds, and getLLROW hands that row out. The static helpers each return a new layout for the
 * caller to add to a parent. Text uses the font at Constants.Fontpath, at size 13, or 7 for the
 * bar captions, with colours from app resources.
 */
using System;
using Android.Graphics;
using Android.Support.V4.App;
using Android.Views;
using Android.Widget;

namespace CyreNia.Droid
{
      public class linearRow
    {
		TextView label;
        TextView val;
        /// <summary>
        /// Root returned by getLLROW; the label is added to it first, then the value.
        /// </summary>
        LinearLayout LLMain;

        /// <summary>
        /// FA supplies the context, font assets and colours for every view built here.
        /// </summary>
        public linearRow(FragmentActivity FA, string labelS, string valS)
        {
            // Any exception while building the views reaches the caller, so the constructor yields
            // no half-built row.
            try
            {
                // Full width, height wrapped to the text, with a 25 px top margin that separates
                // stacked rows.
                LinearLayout.LayoutParams mainParam = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                mainParam.TopMargin = 25;


                LinearLayout.LayoutParams txtPar = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);
                txtPar.Weight = 1;
                // Zero width plus weight 1 here and weight 2 on the value splits the row 1:2
                // regardless of text length. On a 900 px row, less the value's 4 px right margin,
                // the label gets about 299 px and the value about 597 px.
                txtPar.Width = 0;
                LinearLayout.LayoutParams txtPar2 = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                    ViewGroup.LayoutParams.WrapContent);
                txtPar2.Weight = 2;
                txtPar2.Width = 0;
                // Keeps the value text 4 px off the row's right edge.
                txtPar2.RightMargin = 4;

                LLMain = new LinearLayout(FA);

                LLMain.Orientation = Orientation.Horizontal;

                val = new TextView(FA);
                val.Text = valS;
                val.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);
                val.SetTextColor(FA.Resources.GetColor(Resource.Color.grayColor));
                val.LayoutParameters = txtPar2;
                val.TextSize = 13;
                val.TextAlignment = Android.Views.TextAlignment.ViewStart;

                label = new TextView(FA);
                label.Text = labelS;
                label.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);
                label.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                label.LayoutParameters = txtPar;
                label.TextSize = 13;
                label.TextAlignment = Android.Views.TextAlignment.ViewStart;



                LLMain.LayoutParameters = mainParam;

                LLMain.AddView(label);
                LLMain.AddView(val);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
            /// <summary>
            /// Returns the same layout on every call; an Android view can have only one parent, so
            /// add it to a single container.
            /// </summary>
            public LinearLayout getLLROW()
            {

                return LLMain;
            }

            /// <summary>
            /// Returns an empty horizontal row with 16 px start and end margins and a 25 px top
            /// margin, for callers to fill with their own views.
            /// </summary>
            public static LinearLayout getEmptyLLROW(FragmentActivity FA)
            {
                LinearLayout mainLL = new LinearLayout(FA);
                try
                {
                    LinearLayout.LayoutParams mainParam = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    mainParam.MarginStart = 16;
                    mainParam.MarginEnd = 16;
                    mainParam.TopMargin = 25;

                    mainLL.Orientation = Orientation.Horizontal;

                    mainLL.LayoutParameters = mainParam;


                }
                catch (Exception ex)
                {
                    throw ex;
                }
                return mainLL;
            }

            /// <summary>
            /// Makes a full-width row holding one text. Since it is the only child, its weight
            /// simply gives it all of the row's spare width.
            /// </summary>
            public static LinearLayout getBigTitle(FragmentActivity FA, string label)
            {
                LinearLayout.LayoutParams mainParam = new LinearLayout.LayoutParams(
                    ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

                LinearLayout mainLL = new LinearLayout(FA);
                try
                {

                    mainLL.LayoutParameters = mainParam;
                    mainLL.Orientation = Orientation.Horizontal;

                    LinearLayout.LayoutParams txtPar = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent);
                    txtPar.Weight = 2;

                    TextView txt1 = new TextView(FA);
                    txt1.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                    txt1.LayoutParameters = txtPar;
                    txt1.TextSize = 13;
                    // Keeps the text at the top of its box if the row is taller than the text.
                    txt1.Gravity = GravityFlags.Top;
                    txt1.TextAlignment = Android.Views.TextAlignment.ViewStart;
                    txt1.Text = label;
                    txt1.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);

                    mainLL.AddView(txt1);

                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return mainLL;
            }

            /// <summary>
            /// Builds a skill row with the label on one side and, on the other, a horizontal bar
            /// filled to val out of 100, with three level captions under the bar. Android keeps
            /// Progress within 0 to Max, so 150 shows full and -5 shows empty.
            /// </summary>
            public static LinearLayout getProgressBar(FragmentActivity FA, string label, int val)
            {
                LinearLayout mainLL = new LinearLayout(FA);
                try
                {
                    LinearLayout.LayoutParams mainParam = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    // Both columns are MatchParent with weights 2 and 1, so the excess is negative
                    // and is taken back by weight. On a 900 px row each measures 900, making 1800
                    // and an excess of -900. The left column keeps 900 - 600 = 300 px and the
                    // right keeps 900 - 300 = 600 px.
                    mainParam.Weight = 2;


                    LinearLayout mainLLLEFT = new LinearLayout(FA);
                    mainLLLEFT.LayoutParameters = mainParam;
                    mainLLLEFT.Orientation = Orientation.Horizontal;

                    LinearLayout.LayoutParams txtPar = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.WrapContent,
                        ViewGroup.LayoutParams.WrapContent);
                    txtPar.Weight = 1;
                    txtPar.Width = 0;
                    // Zero width and weight 1 make the label fill the left column, less a 20 px
                    // gap before the bar.
                    txtPar.MarginEnd = 20;
                    TextView txt1 = new TextView(FA);
                    txt1.Text = label;
                    txt1.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);
                    txt1.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                    txt1.LayoutParameters = txtPar;
                    txt1.TextSize = 13;
                    txt1.TextAlignment = Android.Views.TextAlignment.ViewStart;
                    txt1.Gravity = GravityFlags.Start;
                    mainLLLEFT.AddView(txt1);

                    LinearLayout.LayoutParams mainParam2 = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.MatchParent);
                    mainParam2.Weight = 1;
                    LinearLayout mainLLRight = new LinearLayout(FA);
                    mainLLRight.LayoutParameters = mainParam2;
                    mainLLRight.Orientation = Orientation.Vertical;

                    LinearLayout.LayoutParams mainParam3 = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    LinearLayout mainLLRightup = new LinearLayout(FA);
                    mainLLRightup.LayoutParameters = mainParam3;
                    mainLLRightup.Orientation = Orientation.Horizontal;

                    // Passing the horizontal progress style attribute makes this a bar rather than
                    // a spinner.
                    ProgressBar proBa = new ProgressBar(FA, null, Android.Resource.Attribute.ProgressBarStyleHorizontal);
                    proBa.Max = 100;
                    proBa.LayoutParameters = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, 20);
                    // Replaces the default bar drawable with the app's own.
                    proBa.ProgressDrawable = FA.Resources.GetDrawable(Resource.Drawable.progress_bar_wave_horizontal);
                    proBa.Progress = val;

                    mainLLRightup.AddView(proBa);
                    mainLLRight.AddView(mainLLRightup);

                    LinearLayout.LayoutParams mainParam4 = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);
                    // Weight 1 in the vertical column gives the caption row the height left under
                    // the bar, after a 5 px gap.
                    mainParam4.Weight = 1;
                    mainParam4.TopMargin = 5;
                    LinearLayout mainLLRightdown = new LinearLayout(FA);
                    mainLLRightdown.LayoutParameters = mainParam4;
                    mainLLRightdown.Orientation = Orientation.Horizontal;

                    LinearLayout.LayoutParams txtPar2 = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent);
                    // All three captions share these params, so the spare width is split equally
                    // but added to each caption's own text width; the columns are only roughly
                    // equal.
                    txtPar2.Weight = 1;
                    TextView txtbeg = new TextView(FA);
                    txtbeg.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                    txtbeg.LayoutParameters = txtPar2;
                    txtbeg.TextSize = 7;
                    txtbeg.TextAlignment = Android.Views.TextAlignment.TextStart;
                    // Captions name the levels in order: beginner, intermediate and expert.
                    txtbeg.Text = "مبتدئ";
                    txtbeg.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);

                    TextView txtmid = new TextView(FA);
                    txtmid.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                    txtmid.LayoutParameters = txtPar2;
                    txtmid.TextSize = 7;
                    txtmid.TextAlignment = Android.Views.TextAlignment.TextStart;
                    txtmid.Text = "متوسط";
                    txtmid.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);

                    TextView txtend = new TextView(FA);
                    txtend.SetTextColor(FA.Resources.GetColor(Resource.Color.darkTextColor));
                    txtend.LayoutParameters = txtPar2;
                    txtend.TextSize = 7;
                    txtend.TextAlignment = Android.Views.TextAlignment.TextStart;
                    txtend.Text = "خبير";
                    txtend.Typeface = Typeface.CreateFromAsset(FA.Resources.Assets, Common.Constants.Fontpath);

                    // Added start to end, so beginner sits under the bar's start and expert under
                    // its end.
                    mainLLRightdown.AddView(txtbeg);
                    mainLLRightdown.AddView(txtmid);
                    mainLLRightdown.AddView(txtend);

                    mainLLRight.AddView(mainLLRightdown);


                    LinearLayout.LayoutParams mainPlayout = new LinearLayout.LayoutParams(
                        ViewGroup.LayoutParams.MatchParent, 60);
                    // SetMargins takes left, top, right and bottom: 30 px on the left and 20 px
                    // above and below.
                    mainPlayout.SetMargins(30, 20, 0, 20);
                    mainLL.LayoutParameters = mainPlayout;
                    mainLL.Orientation = Orientation.Horizontal;
                    // The label column is added first and the bar column second.
                    mainLL.AddView(mainLLLEFT);
                    mainLL.AddView(mainLLRight);


                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return mainLL;
            }
        }

    
}
