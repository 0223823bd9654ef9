// Part of the Android host stand-in: java.util.ArrayList, named by the analytics binding.
namespace Java.Util
{
	public partial class ArrayList : Java.Lang.Object
	{
	}
}
