/*
 * Stand-in for the Android runtime and its Java VM: the managed wrappers of Java objects.
 */
using System;
using System.Reflection;
using Android.Runtime;

namespace Java.Lang {

	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object : IJavaObject, IDisposable {
		static IntPtr java_class_handle;

		public IntPtr Handle { get; private set; }

		public unsafe Object ()
		{
			SetHandle (JNIEnv.StartCreateInstance (GetType (), "()V", null), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, "()V", null);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			SetHandle (handle, transfer);
		}

		/// <summary>
		/// The transfer argument is ignored in this stub, which only stores the handle and the
		/// peer; in Xamarin.Android, SetHandle uses it to decide which JNI reference to keep and
		/// which to delete.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			if (value != IntPtr.Zero)
				JavaVM.peers [value] = this;
		}

		protected virtual IntPtr ThresholdClass {
			get { return JNIEnv.FindClass ("java/lang/Object", ref java_class_handle); }
		}

		protected virtual Type ThresholdType {
			get { return typeof (Object); }
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JavaVM.peers.TryGetValue (handle, out var peer))
				return (T) (object) peer;
			var type = TypeManager.GetJavaToManagedType (JavaVM.Get<JavaVM.JavaObject> (handle).Class.Name);
			if (type == null || !typeof (T).IsAssignableFrom (type))
				type = typeof (T);
			if (type.IsInterface)
				type = type.Assembly.GetType (type.GetCustomAttribute<RegisterAttribute> ().Connector, true);
			else if (type.IsAbstract)
				type = type.Assembly.GetType (type.FullName + "Invoker", true);
			return (T) Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object [] { handle, transfer }, null);
		}

		public void Dispose ()
		{
			JavaVM.peers.Remove (Handle);
			Handle = IntPtr.Zero;
		}
	}
}

namespace Android.Views {

	[Register ("android/view/View", DoNotGenerateAcw=true)]
	public class View : global::Java.Lang.Object {
		public View () {}
		protected View (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}

namespace Android.Graphics {

	[Register ("android/graphics/Canvas", DoNotGenerateAcw=true)]
	public class Canvas : global::Java.Lang.Object {
		public Canvas () {}
		protected Canvas (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) {}
	}
}
