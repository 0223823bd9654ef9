// Stand-in for Android.Util (Mono.Android): view attributes from a layout file, screen metrics and unit conversion.
namespace Android.Util
{
	/// <summary>
	/// This stub has no Pt, In or Mm, which Android also converts.
	/// </summary>
	public enum ComplexUnitType
	{
		Px = 0,
		Dip = 1,
		Sp = 2
	}

	public partial interface IAttributeSet
	{
		int AttributeCount { get; }
		int GetAttributeNameResource (int index);
		string GetAttributeValue (int index);
		string GetAttributeValue (string namespaceURI, string name);
	}

	public partial class DisplayMetrics : Java.Lang.Object
	{
		public DisplayMetrics ()
		{
		}

		public int WidthPixels { get; set; }
		public int HeightPixels { get; set; }
		public float Density { get; set; }
		public float ScaledDensity { get; set; }
	}

	public partial class TypedValue : Java.Lang.Object
	{
		public static float ApplyDimension (ComplexUnitType unit, float value, DisplayMetrics metrics)
		{
			switch (unit) {
			case ComplexUnitType.Dip:
				return value * metrics.Density;
			case ComplexUnitType.Sp:
				return value * metrics.ScaledDensity;
			default:
				return value;
			}
		}
	}
}
