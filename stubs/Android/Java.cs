// Stand-in of Mono.Android's Java bridge (Java.Lang.Object, Android.Runtime's JNI layer, Java.Interop.TypeManager).
// No JVM runs here: the stand-in JVM keeps the handles it hands out and writes each static call it receives
// to the console (class, method, arguments), so a run shows what the app reported to a Java SDK.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Java.Lang
{
	public class Object
	{
		public Object () : this (IntPtr.Zero, Android.Runtime.JniHandleOwnership.DoNotTransfer)
		{
		}

		public Object (IntPtr handle, Android.Runtime.JniHandleOwnership transfer)
		{
			SetHandle (handle == IntPtr.Zero ? Android.Runtime.JNIEnv.NewObject (this) : handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		protected void SetHandle (IntPtr value, Android.Runtime.JniHandleOwnership transfer)
		{
			// The ownership argument is ignored here; Mono.Android uses it to decide which JNI
			// reference it keeps and which it releases.
			Handle = value;
		}

		protected virtual IntPtr ThresholdClass => IntPtr.Zero;

		protected virtual Type ThresholdType => GetType ();
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		static readonly List<string> packages = new List<string> ();

		public static void RegisterPackages (string [] packages, Converter<string, Type> [] lookups)
		{
			// Only the package names are kept; the lookup functions, which Mono.Android calls to
			// map a Java type to a managed one, are ignored.
			TypeManager.packages.AddRange (packages);
		}

		// Mappings are "java/Type:Managed.Type, Assembly" entries.
		public static string LookupTypeMapping (string [] mappings, string javaType)
		{
			var entry = mappings.FirstOrDefault (m => m.StartsWith (javaType + ":", StringComparison.Ordinal));
			return entry?.Substring (javaType.Length + 1);
		}
	}
}

namespace Android.Runtime
{
	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	[AttributeUsage (AttributeTargets.All)]
	public class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { }
		public RegisterAttribute (string name, string signature, string connector) { }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public class GeneratedEnumAttribute : Attribute
	{
	}

	public struct JValue
	{
		internal readonly object Value;

		public JValue (bool value) { Value = value; }
		public JValue (IntPtr handle) { Value = JNIEnv.Resolve (handle); }
		public JValue (Java.Lang.Object value) { Value = value; }
	}

	public static class JNIEnv
	{
		static readonly Dictionary<IntPtr, object> refs = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<string, object> statics = new Dictionary<string, object> ();
		static long next;

		static IntPtr Add (object value)
		{
			lock (refs) {
				var handle = new IntPtr (++next);
				refs [handle] = value;
				return handle;
			}
		}

		internal static object Resolve (IntPtr handle)
		{
			lock (refs)
				return refs.TryGetValue (handle, out var value) ? value : null;
		}

		internal static IntPtr NewObject (object peer) => Add (peer);

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			// Any class name gets a handle without a lookup, where JNI throws when the class does
			// not exist.
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = Add (classname);
			return cachedJniClassHandle;
		}

		/// <summary>
		/// Every call adds a new handle for the name plus signature without checking the class; JNI
		/// throws NoSuchMethodError for a method the class lacks.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => Add (name + signature);

		public static IntPtr GetStaticMethodID (IntPtr kls, string name, string signature) => Add (name + signature);

		public static IntPtr NewString (string text) => text == null ? IntPtr.Zero : Add (text);

		public static IntPtr NewArray<T> (T [] array) => array == null ? IntPtr.Zero : Add (array);

		public static void DeleteLocalRef (IntPtr handle)
		{
			lock (refs)
				refs.Remove (handle);
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue [] parameters) => Add (type.FullName);

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue [] parameters) => Add (Resolve (jclass));

		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue [] parameters) => Call (instance, Add ("<init>" + jniCtorSignature), parameters);

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue [] parameters) => Call (jclass, constructorId, parameters);

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parameters) => Call (jclass, jmethod, parameters);

		// The stand-in Java class keeps what a static setX call sets, and answers isX from it.
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue [] parameters)
		{
			Call (jclass, jmethod, parameters);
			lock (statics)
				return statics.TryGetValue (Property (jclass, jmethod, "is"), out var value) && (bool) value;
		}

		static void Call (IntPtr jclass, IntPtr jmethod, JValue [] parameters)
		{
			var args = parameters.Select (p => Show (p.Value));
			Console.WriteLine ("jni: {0}.{1}({2})", Resolve (jclass), Resolve (jmethod), string.Join (", ", args));
			if (parameters.Length == 1 && ((string) Resolve (jmethod)).StartsWith ("set", StringComparison.Ordinal))
				lock (statics)
					statics [Property (jclass, jmethod, "set")] = parameters [0].Value;
		}

		static string Property (IntPtr jclass, IntPtr jmethod, string prefix)
		{
			var method = (string) Resolve (jmethod);
			return Resolve (jclass) + "." + method.Substring (prefix.Length, method.IndexOf ('(') - prefix.Length);
		}

		static string Show (object value)
		{
			switch (value) {
			case null: return "null";
			case string s: return "\"" + s + "\"";
			case Array a: return "[" + string.Join (", ", a.Cast<object> ().Select (Show)) + "]";
			case bool b: return b ? "true" : "false";
			default: return value is Java.Lang.Object ? value.GetType ().Name : value.ToString ();
			}
		}
	}
}
