// Stand-in for Android.Graphics.BitmapFactory (Mono.Android): reads the size of a PNG or JPEG image and gives a bitmap of that size, scaled down as asked.
namespace Android.Graphics
{
	public partial class BitmapFactory : Java.Lang.Object
	{
		public static Bitmap DecodeByteArray (byte[] data, int offset, int length, Options opts)
		{
			int width, height;
			if (!ReadSize (data, offset, length, out width, out height))
				return null;
			opts.OutWidth = width;
			opts.OutHeight = height;
			if (opts.InJustDecodeBounds)
				return null;
			int scale = System.Math.Max (1, opts.InSampleSize);
			return Bitmap.CreateBitmap (width / scale, height / scale, Bitmap.Config.Argb8888);
		}

		static bool ReadSize (byte[] data, int offset, int length, out int width, out int height)
		{
			width = height = 0;
			if (length >= 24 && data [offset] == 0x89 && data [offset + 1] == (byte)'P') {
				width = Int (data, offset + 16, 4);
				height = Int (data, offset + 20, 4);
				return true;
			}
			for (int i = offset + 2; i + 9 < offset + length && data [offset] == 0xFF && data [offset + 1] == 0xD8; i += 2 + Int (data, i + 2, 2)) {
				if (data [i] != 0xFF)
					return false;
				if (data [i + 1] == 0xC0 || data [i + 1] == 0xC2) {
					height = Int (data, i + 5, 2);
					width = Int (data, i + 7, 2);
					return true;
				}
			}
			return false;
		}

		static int Int (byte[] data, int at, int count)
		{
			int value = 0;
			for (int i = 0; i < count; i++)
				value = (value << 8) | data [at + i];
			return value;
		}

		public partial class Options : Java.Lang.Object
		{
			public Options ()
			{
			}

			public bool InJustDecodeBounds { get; set; }
			public int InSampleSize { get; set; }
			public int OutWidth { get; set; }
			public int OutHeight { get; set; }
		}
	}
}
