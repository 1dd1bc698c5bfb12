/*
 * Shows complaints as expandable cards. The adapter reads the list nested in a ComplaintsListRoot
 * and fills each card's captions from App.Translation. It maps the status through
 * LocalizationHelper, passes the dates through ParserHelper, and shows the description and
 * comments. ComplainsViewHolder finds its views once and wires the arrow and the title heading to
 * toggle the details section. Each holder takes its starting state and arrow icon from the shared
 * ComplaintsSectionCollapsed flag.
 */
using System;
using Android.Views;
using Android.Widget;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Droid.Extensions;
using CyreNia.Helpers;
using CyreNia.Models;

namespace CyreNia.Droid.Views.Complains
{
    public class ComplainsListAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Public field kept by reference. ItemCount treats a null root, a null complaintsList or a
        /// null complaints collection as zero rows.
        /// </summary>
        public ComplaintsListRoot List;

        public event EventHandler<int> ItemClick;

        public ComplainsListAdapter(ComplaintsListRoot list)
        {
            List = list;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cardview_complaints, parent, false);

            return new ComplainsViewHolder(itemView, OnClick);
        }

        /// <summary>
        /// No try block guards this bind, so a failure in the status lookup or the date helper
        /// propagates out of the RecyclerView.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            ComplainsViewHolder viewHolder = holder as ComplainsViewHolder;

            // The raw Status is used as a key into the "APPLSTA" dictionary of LocalizationHelper,
            // and the card shows the value that comes back.
            string complainStatusTranslation = LocalizationHelper.GetDictionoryValue("APPLSTA", List.complaintsList.complaints[position].Status);

            // Captions are rewritten on every bind, so they follow the current App.Translation.
            viewHolder.complaints_cardview_closedon_info.Text = App.Translation.global.complaintscardclosedon;
            viewHolder.complaints_cardview_status_info.Text = App.Translation.global.complaintscardstatus;
            viewHolder.complaints_cardview_complaintid_info.Text = App.Translation.global.complaintscardcomplaintid;
            viewHolder.complaints_cardview_createdon_info.Text = App.Translation.global.complaintscardcreatedon;

            viewHolder.complaints_cardview_closedon.Text = ParserHelper.ParseDateToHijri(List.complaintsList.complaints[position].ClosedOn);
            viewHolder.complaints_cardview_status.Text = complainStatusTranslation;
            viewHolder.complaints_cardview_complaintid.Text = List.complaintsList.complaints[position].Complaint_Id;
            viewHolder.complaints_cardview_createdon.Text = ParserHelper.ParseDateToHijri(List.complaintsList.complaints[position].CreatedOn);
            viewHolder.complaints_cardview_description.Text = List.complaintsList.complaints[position].Comments;

            // The title row shows Description, while the description view inside the details
            // section shows Comments.
            viewHolder.complaints_cardview_TitleTextView.Text = List.complaintsList.complaints[position].Description;

        }

        public override int ItemCount => List?.complaintsList?.complaints?.Count ?? 0;

        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }

    public class ComplainsViewHolder : RecyclerView.ViewHolder
    {

        public TextView complaints_cardview_closedon,
            complaints_cardview_status,
            complaints_cardview_complaintid,
            complaints_cardview_createdon,
            complaints_cardview_description,
            complaints_cardview_TitleTextView;

        /// <summary>
        /// Only the heading layout is kept as a field. The details layout and the arrow are locals
        /// that stay alive through the two handler closures below.
        /// </summary>
        private LinearLayout complaint_title_headingLayout;

        public TextView complaints_cardview_status_info,
            complaints_cardview_complaintid_info,
            complaints_cardview_createdon_info,
            complaints_cardview_closedon_info;


        /// <summary>
        /// Handlers are attached before the text views are looked up, and the whole body is inside
        /// a try block. If a lookup fails, the later fields stay null, the card click is never
        /// wired, and the exception goes to ApplicationExceptionHelper.
        /// </summary>
        public ComplainsViewHolder(View itemView, Action<int> listener) : base(itemView)
        {
            try
            {
                LinearLayout complaints_cardview_detailsLinearLayout = itemView.FindViewById<LinearLayout>(Resource.Id.complaints_cardview_detailsLinearLayout);
                complaint_title_headingLayout = itemView.FindViewById<LinearLayout>(Resource.Id.complaint_title_headingLayout);
                ImageView complaints_cardview_arrowImageView = itemView.FindViewById<ImageView>(Resource.Id.complaints_cardview_arrowImageView);


                // Tapping the arrow passes the details layout and the arrow to the
                // InvertVisibility extension, the same call the heading makes.
                complaints_cardview_arrowImageView.Click += new EventHandler((object sender, EventArgs args) =>
                {
                    complaints_cardview_detailsLinearLayout.InvertVisibility(complaints_cardview_arrowImageView);
                });

                complaint_title_headingLayout.Touch += new EventHandler<View.TouchEventArgs>((object sender, View.TouchEventArgs args) =>
                {
                    // Only the Up action toggles. A single tap delivers Down and then Up, so the
                    // section flips once rather than twice.
                    if (args.Event.Action == MotionEventActions.Up)
                        complaints_cardview_detailsLinearLayout.InvertVisibility(complaints_cardview_arrowImageView);
                });

                complaints_cardview_closedon = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_closedon);
                complaints_cardview_status = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_status);
                complaints_cardview_complaintid = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_complaintid);
                complaints_cardview_createdon = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_createdon);
                complaints_cardview_description = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_description);
                complaints_cardview_TitleTextView = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_TitleTextView);

                complaints_cardview_closedon_info = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_closedon_info);
                complaints_cardview_status_info = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_status_info);
                complaints_cardview_complaintid_info = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_complaintid_info);
                complaints_cardview_createdon_info = itemView.FindViewById<TextView>(Resource.Id.complaints_cardview_createdon_info);

                // The flag is read once, when the holder is created, not on bind. Cards already
                // built keep their state until a new adapter creates new holders, which read the
                // flag again.
                if (DebugDataSingleton.Instance.ComplaintsSectionCollapsed == true)
                {
                    complaints_cardview_detailsLinearLayout.Visibility = ViewStates.Gone;
                    complaints_cardview_arrowImageView.SetImageResource(Resource.Drawable.cardle_right);
                }
                else
                {
                    complaints_cardview_detailsLinearLayout.Visibility = ViewStates.Visible;
                    complaints_cardview_arrowImageView.SetImageResource(Resource.Drawable.cardle_left);
                }


                itemView.Click += delegate
                {
                    listener(base.Position);
                };
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }
    }
}
