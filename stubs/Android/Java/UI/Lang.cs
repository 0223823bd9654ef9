// Stand-in for the java.lang types (Mono.Android) that the screens use: runnables, char sequences, boxed ints and the int conversion of Java.Lang.Object.
using System;

namespace Java.Lang
{
	public partial interface IRunnable
	{
		void Run ();
	}

	public partial interface ICharSequence
	{
	}

	public partial class Object
	{
		public static implicit operator Object (int value)
		{
			return new Integer (value);
		}
	}

	public sealed partial class String : Object, ICharSequence
	{
		readonly string value;

		public String (string value)
		{
			this.value = value;
		}

		public override string ToString ()
		{
			return value;
		}
	}

	public sealed partial class Integer : Object
	{
		readonly int value;

		public Integer (int value)
		{
			this.value = value;
		}

		public int IntValue ()
		{
			return value;
		}

		public override string ToString ()
		{
			return value.ToString ();
		}
	}

	public partial class Runnable : Object, IRunnable
	{
		readonly Action handler;

		public Runnable (Action handler)
		{
			this.handler = handler;
		}

		public void Run ()
		{
			handler ();
		}
	}
}

namespace Java.IO
{
	public partial class File : Java.Lang.Object
	{
		public File (string pathname)
		{
			AbsolutePath = System.IO.Path.GetFullPath (pathname);
		}

		public File (File parent, string child) : this (System.IO.Path.Combine (parent.AbsolutePath, child))
		{
		}

		public string AbsolutePath { get; private set; }
	}
}
