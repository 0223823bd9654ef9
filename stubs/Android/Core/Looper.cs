// Part of the Android host stand-in: the main-thread queue, one background thread that runs posted actions when due.
using System;
using System.Collections.Generic;

namespace Android.OS
{
	public sealed partial class Looper : Java.Lang.Object
	{
		static readonly Looper _mainLooper = new Looper ();

		// Sorted by due time; actions due at the same time keep the order they were posted in.
		readonly List<KeyValuePair<long, Action>> _queue = new List<KeyValuePair<long, Action>> ();

		Looper ()
		{
			new System.Threading.Thread (Loop) { IsBackground = true, Name = "main" }.Start ();
		}

		public static Looper MainLooper {
			get { return _mainLooper; }
		}

		internal void Enqueue (Action action, long delayMillis)
		{
			var due = System.Environment.TickCount64 + Math.Max (0, delayMillis);
			lock (_queue) {
				var index = _queue.FindIndex (item => item.Key > due);
				_queue.Insert (index < 0 ? _queue.Count : index, new KeyValuePair<long, Action> (due, action));
				System.Threading.Monitor.Pulse (_queue);
			}
		}

		void Loop ()
		{
			// Awaits begun on the main thread go on on it, as in Xamarin.Android.
			System.Threading.SynchronizationContext.SetSynchronizationContext (new MainContext (this));
			while (true) {
				Action action;
				lock (_queue) {
					while (_queue.Count == 0 || _queue [0].Key > System.Environment.TickCount64)
						System.Threading.Monitor.Wait (_queue, _queue.Count == 0 ? -1 : (int)Math.Max (1, _queue [0].Key - System.Environment.TickCount64));
					action = _queue [0].Value;
					_queue.RemoveAt (0);
				}
				action ();
			}
		}
	}

	sealed class MainContext : System.Threading.SynchronizationContext
	{
		readonly Looper _looper;

		public MainContext (Looper looper)
		{
			_looper = looper;
		}

		public override void Post (System.Threading.SendOrPostCallback d, object state)
		{
			_looper.Enqueue (() => d (state), 0);
		}

		public override System.Threading.SynchronizationContext CreateCopy ()
		{
			return this;
		}
	}

	public partial class Handler : Java.Lang.Object
	{
		readonly Looper _looper;

		public Handler (Looper looper)
		{
			_looper = looper;
		}

		public bool Post (Action action)
		{
			return PostDelayed (action, 0);
		}

		public bool PostDelayed (Action action, long delayMillis)
		{
			_looper.Enqueue (action, delayMillis);
			return true;
		}
	}
}
