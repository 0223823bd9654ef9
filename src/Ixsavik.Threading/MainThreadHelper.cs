using System;
using Android.OS;

namespace Ixsavik.Threading
{
	public static class MainThreadHelper
	{
		static MainThreadDispatcher _dispatcher;

		public static MainThreadDispatcher Dispatcher {
			get {
				if (_dispatcher == null) {
					_dispatcher = new MainThreadDispatcher (new Handler (Looper.MainLooper));
				}
				return _dispatcher;
			}
		}
	}

	/// <summary>
	/// Queues actions on the main thread; they always run later, never inside the caller.
	/// </summary>
	public class MainThreadDispatcher
	{
		readonly Handler _handler;

		public MainThreadDispatcher (Handler handler)
		{
			_handler = handler;
		}

		public void BeginInvoke (Action action)
		{
			_handler.Post (action);
		}

		public void TimedInvoke (int milliseconds, Action action)
		{
			_handler.PostDelayed (action, milliseconds);
		}
	}
}
