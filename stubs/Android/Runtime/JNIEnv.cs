// Part of the Android host stand-in: there is no Java VM, so JNIEnv records each Java call and returns the default value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Android.Runtime
{
	/// <summary>
	/// One Java call as JNIEnv saw it: the Java class, the method ("&lt;init&gt;" for a constructor),
	/// its JNI signature and the arguments as managed values (a HashMap argument as a dictionary).
	/// </summary>
	public class JniCall
	{
		public string Class { get; internal set; }
		public string Method { get; internal set; }
		public string Signature { get; internal set; }
		public object[] Args { get; internal set; }

		public override string ToString ()
		{
			return Class + "." + Method + Signature + " (" + string.Join (", ", Args.Select (Format)) + ")";
		}

		static string Format (object value)
		{
			if (value is string)
				return "\"" + value + "\"";
			if (value is bool)
				return (bool) value ? "true" : "false";
			var array = value as Array;
			if (array != null)
				return "[" + string.Join (", ", array.Cast<object> ().Select (Format)) + "]";
			var map = value as IDictionary;
			if (map != null)
				return "{" + string.Join (", ", map.Keys.Cast<object> ().Select (key => key + "=" + map [key])) + "}";
			return value == null ? "null" : value.ToString ();
		}
	}

	/// <summary>
	/// References, classes and member IDs are handles into one table of managed values. Calls are
	/// kept in Calls and, when the environment variable JNIENV_TRACE is set, printed to standard error.
	/// </summary>
	public static partial class JNIEnv
	{
		public static readonly List<JniCall> Calls = new List<JniCall> ();

		class JavaClass { public string Name; }
		class JavaMember { public string Class, Name, Signature; }
		class JavaInstance { public string Class; public override string ToString () { return Class; } }

		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static long last;

		internal static IntPtr NewRef (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (refs) {
				var handle = new IntPtr (++last);
				refs [handle] = value;
				return handle;
			}
		}

		internal static void Bind (IntPtr handle, object peer)
		{
			if (handle != IntPtr.Zero)
				lock (refs)
					refs [handle] = peer;
		}

		internal static object Resolve (IntPtr handle)
		{
			object value = null;
			lock (refs)
				refs.TryGetValue (handle, out value);
			return value;
		}

		internal static object Take (IntPtr handle, JniHandleOwnership transfer)
		{
			var value = Resolve (handle);
			if (transfer == JniHandleOwnership.TransferLocalRef)
				DeleteLocalRef (handle);
			return value;
		}

		static IEnumerable<string> JniNames (Type type)
		{
			for (var t = type; t != null; t = t.BaseType)
				foreach (RegisterAttribute a in t.GetCustomAttributes (typeof (RegisterAttribute), false))
					yield return a.Name;
			foreach (var t in type.GetInterfaces ())
				foreach (RegisterAttribute a in t.GetCustomAttributes (typeof (RegisterAttribute), false))
					yield return a.Name;
		}

		static string ClassOf (object value)
		{
			if (value is JavaInstance)
				return ((JavaInstance) value).Class;
			if (value is string)
				return "java/lang/String";
			if (value is IDictionary)
				return "java/util/HashMap";
			return value == null ? null : JniNames (value.GetType ()).DefaultIfEmpty ("java/lang/Object").First ();
		}

		static IEnumerable<string> ParameterTypes (string signature)
		{
			for (int i = signature.IndexOf ('(') + 1; signature [i] != ')'; i++) {
				int start = i;
				while (signature [i] == '[')
					i++;
				if (signature [i] == 'L')
					i = signature.IndexOf (';', i);
				yield return signature.Substring (start, i - start + 1);
			}
		}

		static void Record (string javaClass, IntPtr methodId, string name, string signature, JValue[] args)
		{
			var method = Resolve (methodId) as JavaMember;
			if (method != null) {
				javaClass = method.Class;
				name = method.Name;
				signature = method.Signature;
			}
			var call = new JniCall {
				Class = javaClass,
				Method = name,
				Signature = signature,
				Args = ParameterTypes (signature).Select ((type, i) => {
					var arg = args != null && i < args.Length ? args [i] : default (JValue);
					switch (type [0]) {
					case 'Z': return (object) (arg.I != 0);
					case 'J': return arg.J;
					case 'L': case '[': return Resolve (arg.L);
					default: return arg.I;
					}
				}).ToArray (),
			};
			lock (Calls)
				Calls.Add (call);
			if (Environment.GetEnvironmentVariable ("JNIENV_TRACE") != null)
				Console.Error.WriteLine ("JNI " + call);
		}

		static void Record (IntPtr methodId, JValue[] args)
		{
			Record (null, methodId, null, null, args);
		}

		static unsafe JValue[] ToArray (IntPtr methodId, JValue* args)
		{
			var method = Resolve (methodId) as JavaMember;
			var array = new JValue [method == null ? 0 : ParameterTypes (method.Signature).Count ()];
			for (int i = 0; i < array.Length; i++)
				array [i] = args [i];
			return array;
		}

		public static IntPtr FindClass (string classname)
		{
			return NewRef (new JavaClass { Name = classname });
		}

		public static IntPtr FindClass (string className, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (className);
			return cachedJniClassHandle;
		}

		static IntPtr MemberID (IntPtr kls, string name, string signature)
		{
			var javaClass = Resolve (kls) as JavaClass;
			return NewRef (new JavaMember { Class = javaClass == null ? null : javaClass.Name, Name = name, Signature = signature });
		}

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return MemberID (kls, name, signature); }
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) { return MemberID (jclass, name, sig); }
		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig) { return MemberID (jclass, name, sig); }
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) { return MemberID (jclass, name, sig); }

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return NewRef (new JavaInstance { Class = JniNames (type).DefaultIfEmpty (type.FullName).First () });
		}

		public static IntPtr StartCreateInstance (string jniClassName, string jniCtorSignature, params JValue[] constructorParameters)
		{
			return NewRef (new JavaInstance { Class = jniClassName });
		}

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			var javaClass = Resolve (jclass) as JavaClass;
			return NewRef (new JavaInstance { Class = javaClass == null ? null : javaClass.Name });
		}

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters)
		{
			Record (ClassOf (Resolve (instance)), IntPtr.Zero, "<init>", jniCtorSignature, constructorParameters);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			Record (constructorId, constructorParameters);
		}

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod) { Record (jmethod, null); return IntPtr.Zero; }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); return IntPtr.Zero; }
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod) { Record (jmethod, null); }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod) { Record (jmethod, null); return false; }
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); return false; }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod) { Record (jmethod, null); return 0; }
		public static long CallLongMethod (IntPtr jobject, IntPtr jmethod) { Record (jmethod, null); return 0; }

		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return IntPtr.Zero; }
		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); return IntPtr.Zero; }
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return false; }
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); return false; }
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return 0; }
		public static long CallNonvirtualLongMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return 0; }

		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return IntPtr.Zero; }
		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) { Record (jmethod, ToArray (jmethod, parms)); return IntPtr.Zero; }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record (jmethod, parms); return IntPtr.Zero; }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); }
		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Record (jmethod, parms); }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return false; }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return 0; }
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod) { Record (jmethod, null); return 0; }

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) { return IntPtr.Zero; }
		public static bool GetBooleanField (IntPtr jobject, IntPtr jfieldID) { return false; }
		public static long GetLongField (IntPtr jobject, IntPtr jfieldID) { return 0; }
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return IntPtr.Zero; }
		public static bool GetStaticBooleanField (IntPtr jclass, IntPtr jfieldID) { return false; }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr val) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, bool val) { }
		public static void SetField (IntPtr jobject, IntPtr jfieldID, long val) { }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, bool val) { }

		public static IntPtr ToLocalJniHandle (IJavaObject value) { return NewRef (value); }
		public static IntPtr NewString (string jstring) { return NewRef (jstring); }
		public static string GetString (IntPtr value, JniHandleOwnership transfer) { return Take (value, transfer) as string; }
		public static IntPtr NewGlobalRef (IntPtr jobject) { return NewRef (Resolve (jobject)); }
		public static IntPtr GetObjectClass (IntPtr jobject) { return FindClass (ClassOf (Resolve (jobject))); }
		public static string GetClassNameFromInstance (IntPtr jobject) { return ClassOf (Resolve (jobject)); }

		public static void DeleteLocalRef (IntPtr jobject)
		{
			lock (refs)
				refs.Remove (jobject);
		}

		public static void DeleteGlobalRef (IntPtr jobject) { DeleteLocalRef (jobject); }

		public static bool IsInstanceOf (IntPtr obj, IntPtr clazz)
		{
			var value = Resolve (obj);
			var javaClass = Resolve (clazz) as JavaClass;
			return value != null && javaClass != null && (ClassOf (value) == javaClass.Name || JniNames (value.GetType ()).Contains (javaClass.Name));
		}

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var array = Take (array_ptr, transfer) as Array;
			if (array == null)
				return null;
			var copy = Array.CreateInstance (element_type, array.Length);
			Array.Copy (array, copy, array.Length);
			return copy;
		}

		public static IntPtr NewArray<T> (T[] array) { return array == null ? IntPtr.Zero : NewRef (array.Clone ()); }

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (dest == null)
				throw new ArgumentNullException (nameof (dest));
			var array = Resolve (src) as T[];
			if (array != null)
				Array.Copy (array, dest, Math.Min (array.Length, dest.Length));
		}
	}
}
