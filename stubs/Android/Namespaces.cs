// Stand-in for Mono.Android and support-library namespaces that the app imports and takes nothing from: one internal type keeps each namespace in existence.
namespace Android.Media
{
	internal sealed class AudioManager
	{
	}
}

namespace Android.Provider
{
	internal sealed class MediaStore
	{
	}
}

namespace Android.Text
{
	internal interface ITextWatcher
	{
	}
}

namespace Android.Text.Method
{
	internal sealed class PasswordTransformationMethod
	{
	}
}

namespace Android.Support.V4.Content
{
	internal sealed class ContextCompat
	{
	}
}

namespace Android.Support.V4.Media
{
	internal sealed class MediaMetadataCompat
	{
	}
}

namespace Android.Support.V4.Widget
{
	internal sealed class DrawerLayout
	{
	}
}

namespace Android.Support.V7.Widget
{
	internal sealed class Toolbar
	{
	}
}

namespace Android.Support.V7.Widget.Helper
{
	internal sealed class ItemTouchHelper
	{
	}
}
