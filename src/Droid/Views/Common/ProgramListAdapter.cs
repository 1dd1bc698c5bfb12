/*
 * Lists programs from a ProgramsRoot as cards that show only the title, and forwards card taps as
 * ItemClick positions. Binding errors go to ApplicationExceptionHelper instead of propagating out
 * of the RecyclerView.
 */
using System;
using Android.Views;
using Android.Support.V7.Widget;
using CyreNia.Droid.Helpers;
using CyreNia.Models;
using CyreNia.Helpers;

namespace CyreNia.Droid.Views.Common
{
    public class ProgramListAdapter : RecyclerView.Adapter
    {
        public ProgramsRoot ProgramList;

        public event EventHandler<int> ItemClick;

        public ProgramListAdapter(ProgramsRoot programList)
        {
            ProgramList = programList;
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            View itemView = LayoutInflater.From(parent.Context)
                        .Inflate(Resource.Layout.cardview_program, parent, false);

            return new ProgramViewHolder(itemView, OnClick);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                ProgramViewHolder viewHolder = holder as ProgramViewHolder;

                viewHolder.ProgramTitleTextView.Text = ProgramList.Programs[position].Title;
            }
            catch (Exception ex)
            {
                ApplicationExceptionHelper.HandleException(ex);
            }
        }

        /// <summary>
        /// A null root or a null Programs list counts as zero rows, so OnBindViewHolder is not
        /// called in that case.
        /// </summary>
        public override int ItemCount => ProgramList?.Programs?.Count ?? 0;

        private void OnClick(int position)
        {
            ItemClick?.Invoke(this, position);
        }
    }
}
