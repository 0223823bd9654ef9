// Stand-in for Android.Content.Res (Mono.Android): the app's resources, the screen's metrics, assets and styled attributes.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Path = System.IO.Path;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Util;

namespace Android.Content.Res
{
	public partial class Resources : Java.Lang.Object
	{
		Resources ()
		{
		}

		public static Resources System { get; } = new Resources ();

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics { WidthPixels = 720, HeightPixels = 1280, Density = 2, ScaledDensity = 2 };

		internal const string AndroidNs = "http://schemas.android.com/apk/res/android";

		// The app's resource folder, and its ids by kind and name (as aapt names the kinds) and back.
		static string folder;
		static readonly Dictionary<string, int> ids = new Dictionary<string, int> ();
		// The file names' case is lost on the way through aapt, so a reference may name a file in any case.
		static readonly Dictionary<string, int> idsAnyCase = new Dictionary<string, int> (StringComparer.OrdinalIgnoreCase);
		static readonly Dictionary<int, string[]> names = new Dictionary<int, string[]> ();
		static readonly Dictionary<string, Color> colors = new Dictionary<string, Color> (StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// Reads the ids from the nested classes of the app's Resource class and the colours from
		/// the values files.
		/// </summary>
		internal static void Load (string resourceFolder, Type resourceClass)
		{
			folder = resourceFolder;
			foreach (var kind in resourceClass.GetNestedTypes ()) {
				var type = kind.Name == "Attribute" ? "attr" : kind.Name == "Animation" ? "anim" : kind.Name.ToLowerInvariant ();
				if (type == "styleable")
					continue;
				foreach (var field in kind.GetFields ()) {
					var id = (int)field.GetValue (null);
					ids [type + "/" + field.Name] = id;
					idsAnyCase.TryAdd (type + "/" + field.Name, id);
					names [id] = new [] { type, field.Name };
				}
			}
			foreach (var file in Directory.GetFiles (Path.Combine (folder, "values"), "*.xml"))
				foreach (var color in XElement.Load (file).Elements ("color"))
					colors [(string)color.Attribute ("name")] = ParseColor (color.Value);
		}

		public int GetIdentifier (string name, string defType, string defPackage)
		{
			int id;
			return ids.TryGetValue (defType + "/" + name, out id) || idsAnyCase.TryGetValue (defType + "/" + name, out id) ? id : 0;
		}

		public string GetResourceEntryName (int resid)
		{
			string[] name;
			if (!names.TryGetValue (resid, out name))
				throw new NotFoundException ("Resource ID #0x" + resid.ToString ("x"));
			return name [1];
		}

		/// <summary>
		/// The id of a reference such as @drawable/name or @+id/name, or 0 for a plain value.
		/// </summary>
		internal int Resolve (string reference)
		{
			if (reference == null || !reference.StartsWith ("@"))
				return 0;
			var parts = reference.TrimStart ('@', '+').Split ('/');
			return GetIdentifier (parts [1], parts [0], null);
		}

		internal XElement GetXml (int id, string type)
		{
			var name = GetResourceEntryName (id);
			return XElement.Load (Path.Combine (folder, type, name + ".xml"));
		}

		static Color ParseColor (string value)
		{
			var hex = value.Trim ().TrimStart ('#');
			if (hex.Length <= 4)
				hex = string.Concat (hex.Select (c => new string (c, 2)));
			return new Color ((int)Convert.ToUInt32 (hex.Length == 6 ? "FF" + hex : hex, 16));
		}

		internal Color ParseColorValue (string value)
		{
			return value.StartsWith ("@") ? GetColor (Resolve (value)) : ParseColor (value);
		}

		public Color GetColor (int id)
		{
			return colors [GetResourceEntryName (id)];
		}

		/// <summary>
		/// A new drawable on every call: a bitmap for an image file, and for XML a layer list of
		/// its items (with their ids), a shape with its solid colour, or a bitmap.
		/// </summary>
		public Drawable GetDrawable (int id)
		{
			if (names.ContainsKey (id) && names [id] [0] == "color")
				return new ColorDrawable (GetColor (id));
			var name = GetResourceEntryName (id);
			var xml = Path.Combine (folder, "drawable", name + ".xml");
			if (File.Exists (xml))
				return ParseDrawable (XElement.Load (xml));
			// A PNG's width and height are the big-endian ints at bytes 16 and 20.
			var png = File.ReadAllBytes (Directory.GetFiles (Path.Combine (folder, "drawable"), name + ".*") [0]);
			return new BitmapDrawable (this, Bitmap.CreateBitmap (BigEndian (png, 16), BigEndian (png, 20), Bitmap.Config.Argb8888));
		}

		static int BigEndian (byte[] bytes, int at)
		{
			return bytes.Length < at + 4 ? 1 : bytes [at] << 24 | bytes [at + 1] << 16 | bytes [at + 2] << 8 | bytes [at + 3];
		}

		Drawable ParseDrawable (XElement element)
		{
			XNamespace android = AndroidNs;
			switch (element.Name.LocalName) {
			case "layer-list":
				var items = element.Elements ("item").ToArray ();
				var layers = new LayerDrawable (items.Select (item => item.Attribute (android + "drawable") != null
					? GetDrawable (Resolve ((string)item.Attribute (android + "drawable")))
					: ParseDrawable (item.Elements ().First ())).ToArray ());
				for (int i = 0; i < items.Length; i++)
					layers.SetId (i, Resolve ((string)items [i].Attribute (android + "id")));
				return layers;
			case "bitmap":
				return GetDrawable (Resolve ((string)element.Attribute (android + "src")));
			default:
				var shape = new GradientDrawable ();
				var solid = element.Element ("solid");
				if (solid != null && solid.Attribute (android + "color") != null)
					shape.SetColor (ParseColorValue ((string)solid.Attribute (android + "color")).ToArgb ());
				return shape;
			}
		}

		public partial class NotFoundException : Exception
		{
			public NotFoundException (string message) : base (message)
			{
			}
		}
	}

	public sealed partial class AssetManager : Java.Lang.Object
	{
		internal AssetManager ()
		{
		}
	}

	public partial class TypedArray : Java.Lang.Object
	{
		readonly List<int> indices = new List<int> ();
		readonly Dictionary<int, string> values = new Dictionary<int, string> ();

		internal TypedArray (IAttributeSet set, int[] attrs)
		{
			for (int i = 0; set != null && i < set.AttributeCount; i++) {
				int index = Array.IndexOf (attrs, set.GetAttributeNameResource (i));
				if (index >= 0) {
					indices.Add (index);
					values [index] = set.GetAttributeValue (i);
				}
			}
		}

		public int IndexCount { get { return indices.Count; } }

		public int GetIndex (int at)
		{
			return indices [at];
		}

		public string GetString (int index)
		{
			string value;
			return values.TryGetValue (index, out value) ? value : null;
		}

		public void Recycle ()
		{
		}
	}
}
