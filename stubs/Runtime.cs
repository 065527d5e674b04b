/*
 * Stand-in for the Android runtime and its Java VM: the runtime's types that the binding calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using Java.Interop;

namespace Android.Runtime {

	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor, Inherited = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name)
		{
			Name = name;
		}

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	public interface IJavaObject {
		IntPtr Handle { get; }
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	public static class JNINativeWrapper {
		public static Delegate CreateDelegate (Delegate dlg)
		{
			// Returns the delegate unchanged; in Xamarin.Android, CreateDelegate wraps it so that
			// a managed exception thrown in the handler is caught and handed to the runtime
			// instead of unwinding into Java.
			return dlg;
		}
	}

	public static class TypeManager {
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();
		static readonly HashSet<Assembly> registered = new HashSet<Assembly> ();

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			string prefix = javaType + ":";
			return mappings.FirstOrDefault (m => m.StartsWith (prefix, StringComparison.Ordinal))?.Substring (prefix.Length);
		}

		// Runs RegisterPackages of each new loaded assembly, as the Android runtime does.
		public static Type GetJavaToManagedType (string className)
		{
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				if (registered.Add (assembly))
					assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages")?.Invoke (null, null);
			int slash = className.LastIndexOf ('/');
			return slash > 0 && packages.TryGetValue (className.Substring (0, slash), out var lookup) ? lookup (className) : null;
		}
	}

	public static unsafe class JNIEnv {

		public static IntPtr FindClass (string name, ref IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				handle = JavaVM.Handle (JavaVM.FindClass (name));
			return handle;
		}

		public static IntPtr GetMethodID (IntPtr klass, string name, string signature)
		{
			var cls = JavaVM.Get<JavaVM.JavaClass> (klass);
			return JavaVM.Handle (cls.Find (name, signature) ?? throw new MissingMethodException (cls.Name, name + signature));
		}

		public static IntPtr GetObjectClass (IntPtr handle)
		{
			return JavaVM.Handle (JavaVM.Get<JavaVM.JavaObject> (handle).Class);
		}

		public static IntPtr NewObject (IntPtr klass, IntPtr ctor, JniArgumentValue* args)
		{
			var cls = JavaVM.Get<JavaVM.JavaClass> (klass);
			var self = JavaVM.Handle (new JavaVM.JavaObject { Class = cls });
			var m = JavaVM.Get<JavaVM.JavaMethod> (ctor);
			JavaVM.Run (cls, self, m.Name, m.Signature, Args (m.Signature, args));
			return self;
		}

		public static IntPtr StartCreateInstance (Type type, string signature, JniArgumentValue* args)
		{
			return JavaVM.Handle (new JavaVM.JavaObject { Class = JavaVM.PeerClass (type) });
		}

		public static void FinishCreateInstance (IntPtr handle, string signature, JniArgumentValue* args)
		{
			JavaVM.Call (handle, "<init>", signature, Args (signature, args));
		}

		public static void CallVoidMethod (IntPtr handle, IntPtr method, JniArgumentValue* args)
		{
			var m = JavaVM.Get<JavaVM.JavaMethod> (method);
			JavaVM.Call (handle, m.Name, m.Signature, Args (m.Signature, args));
		}

		public static void CallNonvirtualVoidMethod (IntPtr handle, IntPtr klass, IntPtr method, JniArgumentValue* args)
		{
			var m = JavaVM.Get<JavaVM.JavaMethod> (method);
			JavaVM.Run (JavaVM.Get<JavaVM.JavaClass> (klass), handle, m.Name, m.Signature, Args (m.Signature, args));
		}

		// One argument for each parameter of the signature, read as its kind.
		static object[] Args (string signature, JniArgumentValue* args)
		{
			var values = new List<object> ();
			for (int i = 1; signature [i] != ')'; i++) {
				char kind = signature [i];
				if (kind == 'L')
					i = signature.IndexOf (';', i);
				values.Add (args [values.Count].As (kind));
			}
			return values.ToArray ();
		}
	}
}

namespace Java.Interop {

	[StructLayout (LayoutKind.Explicit)]
	public struct JniArgumentValue {
		[FieldOffset (0)] int i;
		[FieldOffset (0)] float f;
		[FieldOffset (0)] byte z;
		[FieldOffset (0)] IntPtr l;

		public JniArgumentValue (int value) : this () { i = value; }
		public JniArgumentValue (float value) : this () { f = value; }
		public JniArgumentValue (bool value) : this () { z = (byte) (value ? 1 : 0); }
		public JniArgumentValue (IntPtr value) : this () { l = value; }

		internal object As (char kind)
		{
			return kind switch { 'I' => i, 'F' => f, 'Z' => z != 0, _ => l };
		}
	}
}
