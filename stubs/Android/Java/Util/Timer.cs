// Part of the Android host stand-in: java.util.Timer, named by the analytics binding.
namespace Java.Util
{
	public partial class Timer : Java.Lang.Object
	{
	}
}
