/*
 * Builds the rows of a topic list for an Android list view. Each row takes its layout from the
 * list mode, its background drawable and text colour from the topic's style schema, and its
 * picture from an ImageLoader. A row's position indexes straight into the topic sequence, and the
 * same index also serves as the item id.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Util;
using Android.Views;
using Android.Widget;
using App.Core.ViewModel;
using Android.Content;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using App.Core.Model;
using App.Helpers;
using Ixsavik.Toolkit;
using App.Core.Styles;
using Android.Graphics;

namespace App.Adapters
{
	internal class TopicsAdapter : BaseAdapter
	{
		private readonly Activity _context;

		private readonly IEnumerable<TopicViewModel> _topics;
		private readonly TopicsViewModel.TopicsMode _mode;
        /// <summary>
        /// One loader is shared by all rows, so every picture request of this list goes through it.
        /// </summary>
        private ImageLoader _imageLoader;
		
		public TopicsAdapter(Activity context, IEnumerable<TopicViewModel> topics, TopicsViewModel.TopicsMode mode)
		{
			_context = context;
			_topics = topics;
			_mode = mode;

            _imageLoader = new ImageLoader(context, 300);
		}

		#region Overrides of BaseAdapter

		public override View GetView(int position, View convertView, ViewGroup parent)
		{
			if (position < 0)
			{
				return null;
			}
			Android.Views.View view = null;
			// Quiz mode uses the TopicCell layout and every other mode uses TopicItemView. The
			// mode is readonly, so a recycled convertView from this adapter already has the
			// matching layout.
			if (_mode == App.Core.ViewModel.TopicsViewModel.TopicsMode.Quiz) {
				view = (convertView ?? _context.LayoutInflater.Inflate (Resource.Layout.TopicCell, parent, false));
			} else {
				view = (convertView ?? _context.LayoutInflater.Inflate (Resource.Layout.TopicItemView, parent, false));
			}

			if (view == null)
			{
				return null;
			}

			// ElementAt picks the topic at this index, so position 5 gives the sixth topic.
			var topic = _topics.ElementAt(position);
            var styles = topic.Model.GetSchema();

			UpdateBackgroundColor (view, styles);
			var topicTitleTextView = view.FindViewById<Views.BaseTextView> (Resource.Id.TopicTitle);
            // A null name yields an empty title instead of a null reference error.
            topicTitleTextView.Text = topic.Model.Name != null ? topic.Model.Name.ToUpperInvariant() : string.Empty;
			topicTitleTextView.SetTextColor(topic.Model.GetSchema().ColorText.GetValue());

			// Ranking rows show an arrow instead of the new flag: the plain arrow on styles with
			// bright text, the blue chevron otherwise. All other modes show the flag only for new
			// topics.
			if (_mode == App.Core.ViewModel.TopicsViewModel.TopicsMode.Ranking) {
				var topicImageView = view.FindViewById<ImageView> (Resource.Id.IllustrationImage);
				if (styles.IsBrightText () == true) {
					topicImageView.SetImageResource (Resource.Drawable.arrow);
				} else {
					topicImageView.SetImageResource (Resource.Drawable.arrow_chevron_blue);
				}
			} else {
				var newFlagIcon = view.FindViewById<ImageView> (Resource.Id.NewFlagIconImageView);
				newFlagIcon.Visibility = topic.Model.IsNew ? ViewStates.Visible : ViewStates.Invisible;
				newFlagIcon.SetImageResource (LocalizationHelper.GetNewTopicImageResourceId());
			}
			
            var tipImageView = view.FindViewById<ImageView>(Resource.Id.TipImageView);


            if (topic.Model.Image != null)
            {
                _imageLoader.DisplayImage(topic.Model.Image, tipImageView, Resource.Drawable.logo_syvotix_neg);
            }
            else
            {
                // A recycled row drops the image of its earlier topic, also one still loading.
                _imageLoader.DisplayImage(null, tipImageView);
                tipImageView.SetImageDrawable(null);
            }
			return view;
		}

		/// <summary>
		/// Maps the style's primary colour name to a circular background drawable. Any name outside
		/// the five cases, such as "Purple" or null, falls back to blue.
		/// </summary>
		void UpdateBackgroundColor (View view, BaseStyles styles)
		{
			int colorResourceId = -1;
			switch (styles.PrimaryName) {
			case "Blue":
				colorResourceId = Resource.Drawable.blue_circular_topic;
				break;
			case "Green":
				colorResourceId = Resource.Drawable.green_circular_topic;
				break;
			case "Yellow":
				colorResourceId = Resource.Drawable.yellow_circular_topic;
				break;
			case "Red":
				colorResourceId = Resource.Drawable.red_circular_topic;
				break;
			case "Brown":
				colorResourceId = Resource.Drawable.brown_circular_topic;
				break;
			default:
				colorResourceId = Resource.Drawable.blue_circular_topic;
				break;
			}
			view.SetBackgroundResource (colorResourceId);
		}


		public override int Count
		{
			// A null topic sequence counts as an empty list.
			get { return _topics != null ? _topics.Count() : 0; }
		}
		
		public override Java.Lang.Object GetItem(int position)
		{
			return position;
		}

		public override long GetItemId(int position)
		{
			return position;
		}

		public override bool HasStableIds
		{
			get { return true; }
		}

		#endregion

	}
}
