using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Android.App;
using Android.Graphics;
using Android.Widget;

namespace Ixsavik.Toolkit
{
	/// <summary>
	/// Loads images from the web into image views off the main thread. Each image is scaled down
	/// by powers of two until it is no smaller than the required size, and kept in memory by URL
	/// for the life of the process.
	/// </summary>
	public class ImageLoader
	{
		const int DefaultRequiredSize = 150;

		static readonly HttpClient Client = new HttpClient ();
		static readonly Dictionary<string, Bitmap> Cache = new Dictionary<string, Bitmap> ();
		// The URL each view was last asked to show, so a recycled row never gets an older image.
		static readonly Dictionary<ImageView, string> Requests = new Dictionary<ImageView, string> ();

		readonly Activity _activity;
		readonly int _requiredSize;

		public ImageLoader (Activity activity) : this (activity, DefaultRequiredSize)
		{
		}

		public ImageLoader (Activity activity, int requiredSize)
		{
			_activity = activity;
			_requiredSize = requiredSize;
		}

		public void DisplayImage (string url, ImageView imageView)
		{
			DisplayImage (url, imageView, 0);
		}

		/// <summary>
		/// Shows the placeholder (when not 0) until the image arrives; a failed download leaves it
		/// in place.
		/// </summary>
		public void DisplayImage (string url, ImageView imageView, int placeholderDrawableId)
		{
			Bitmap bitmap = null;
			lock (Cache) {
				Requests [imageView] = url;
				if (url != null)
					Cache.TryGetValue (url, out bitmap);
			}

			if (bitmap != null) {
				imageView.SetImageBitmap (bitmap);
				return;
			}

			if (placeholderDrawableId != 0)
				imageView.SetImageResource (placeholderDrawableId);

			if (string.IsNullOrEmpty (url))
				return;

			Task.Run (async () => {
				try {
					var data = await Client.GetByteArrayAsync (url);
					var loaded = Decode (data);
					if (loaded == null)
						return;

					lock (Cache)
						Cache [url] = loaded;

					_activity.RunOnUiThread (() => {
						lock (Cache) {
							string latest;
							if (!Requests.TryGetValue (imageView, out latest) || latest != url)
								return;
						}
						imageView.SetImageBitmap (loaded);
					});
				} catch (Exception) {
					// No image: the placeholder stays.
				}
			});
		}

		Bitmap Decode (byte[] data)
		{
			var bounds = new BitmapFactory.Options { InJustDecodeBounds = true };
			BitmapFactory.DecodeByteArray (data, 0, data.Length, bounds);

			// E.g. 1200 px wide with a required size of 300 gives a scale of 4, so 300 px.
			int scale = 1;
			while (bounds.OutWidth / (scale * 2) >= _requiredSize && bounds.OutHeight / (scale * 2) >= _requiredSize)
				scale *= 2;

			return BitmapFactory.DecodeByteArray (data, 0, data.Length, new BitmapFactory.Options { InSampleSize = scale });
		}
	}
}
