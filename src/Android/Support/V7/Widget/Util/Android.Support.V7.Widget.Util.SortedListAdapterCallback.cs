/*
 * Wraps a Java list callback so C# code can build one around a RecyclerView adapter and pass the
 * four change notifications between the two runtimes. Managed calls to OnChanged, OnInserted,
 * OnMoved and OnRemoved pack their two ints into a stack-allocated JNI argument array and invoke
 * the matching Java method. Calls coming from Java arrive through the static n_ methods, which
 * find the managed wrapper for the native handle and dispatch to the virtual method, so a C#
 * override runs. The class handle, method IDs and handler delegates are all static, filled lazily
 * on first use and shared by every instance.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Android.Support.V7.Widget.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']"
	[global::Android.Runtime.Register ("android/support/v7/widget/util/SortedListAdapterCallback", DoNotGenerateAcw=true)]
	public abstract class SortedListAdapterCallback : global::Android.Support.V7.Util.SortedList.Callback {
		/// <summary>
		/// Receives the class reference from FindClass by ref; every read of class_ref goes through
		/// this field.
		/// </summary>
		internal static IntPtr java_class_handle;
		internal static IntPtr class_ref {
			get {
				return JNIEnv.FindClass ("android/support/v7/widget/util/SortedListAdapterCallback", ref java_class_handle);
			}
		}

		/// <summary>
		/// ThresholdClass and ThresholdType feed the dispatch test in each override below, which
		/// decides between a virtual and a nonvirtual Java call.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (SortedListAdapterCallback); }
		}

		/// <summary>
		/// Wraps an existing Java object; transfer tells the base how to treat ownership of the
		/// passed reference.
		/// </summary>
		protected SortedListAdapterCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		static IntPtr id_ctor_Landroid_support_v7_widget_RecyclerView_Adapter_;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']/constructor[@name='SortedListAdapterCallback' and count(parameter)=1 and parameter[1][@type='android.support.v7.widget.RecyclerView.Adapter']]"
		public unsafe SortedListAdapterCallback (global::Android.Support.V7.Widget.RecyclerView.Adapter adapter)
			: base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// The base was given IntPtr.Zero, so a non-zero Handle here means a Java peer is
			// already attached and creating a second one must be skipped.
			if (Handle != IntPtr.Zero)
				return;

			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				// A null adapter is passed to Java as a null reference rather than throwing.
				__args [0] = new JniArgumentValue ((adapter == null) ? IntPtr.Zero : adapter.Handle);
				// For a managed subclass, the Java object is created for the derived runtime type
				// in two steps: StartCreateInstance allocates it and the handle is attached, then
				// FinishCreateInstance runs the Java constructor with the same argument.
				if (GetType () != typeof (SortedListAdapterCallback)) {
					SetHandle (
							global::Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", __args),
							JniHandleOwnership.TransferLocalRef);
					global::Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", __args);
					return;
				}

				// The constructor ID is looked up once and reused by later constructions of this
				// exact type.
				if (id_ctor_Landroid_support_v7_widget_RecyclerView_Adapter_ == IntPtr.Zero)
					id_ctor_Landroid_support_v7_widget_RecyclerView_Adapter_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/support/v7/widget/RecyclerView$Adapter;)V");
				// TransferLocalRef hands the local reference returned by NewObject to SetHandle,
				// which takes it over.
				SetHandle (
						global::Android.Runtime.JNIEnv.NewObject (class_ref, id_ctor_Landroid_support_v7_widget_RecyclerView_Adapter_, __args),
						JniHandleOwnership.TransferLocalRef);
			} finally {
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_OnChanged_II once the handler getter has built it.
		/// </summary>
		static Delegate cb_onChanged_II;
#pragma warning disable 0169
		/// <summary>
		/// Builds the delegate through JNINativeWrapper on the first call and returns the same
		/// instance afterward.
		/// </summary>
		static Delegate GetOnChanged_IIHandler ()
		{
			if (cb_onChanged_II == null)
				cb_onChanged_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnChanged_II);
			return cb_onChanged_II;
		}

		/// <summary>
		/// Gets the managed wrapper for native__this with DoNotTransfer, so the Java reference is
		/// not taken over, then calls the virtual OnChanged.
		/// </summary>
		static void n_OnChanged_II (IntPtr jnienv, IntPtr native__this, int position, int count)
		{
			global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.Util.SortedListAdapterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnChanged (position, count);
		}
#pragma warning restore 0169

		static IntPtr id_onChanged_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']/method[@name='onChanged' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onChanged", "(II)V", "GetOnChanged_IIHandler")]
		public override unsafe void OnChanged (int position, int count)
		{
			// The method ID is resolved on first call and cached for all instances.
			if (id_onChanged_II == IntPtr.Zero)
				id_onChanged_II = JNIEnv.GetMethodID (class_ref, "onChanged", "(II)V");
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue (count);
				// Example: a subclass calling base.OnChanged(2, 1) has GetType() different from
				// ThresholdType, so the nonvirtual call runs the Java base method instead of being
				// routed back to the managed override.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onChanged_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onChanged_II, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_OnInserted_II, built on first request.
		/// </summary>
		static Delegate cb_onInserted_II;
#pragma warning disable 0169
		static Delegate GetOnInserted_IIHandler ()
		{
			if (cb_onInserted_II == null)
				cb_onInserted_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnInserted_II);
			return cb_onInserted_II;
		}

		/// <summary>
		/// Entry point from Java for onInserted; resolves the wrapper without taking ownership and
		/// calls the virtual OnInserted.
		/// </summary>
		static void n_OnInserted_II (IntPtr jnienv, IntPtr native__this, int position, int count)
		{
			global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.Util.SortedListAdapterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnInserted (position, count);
		}
#pragma warning restore 0169

		static IntPtr id_onInserted_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']/method[@name='onInserted' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onInserted", "(II)V", "GetOnInserted_IIHandler")]
		public override unsafe void OnInserted (int position, int count)
		{
			// Resolved once and cached, like the other method IDs in this class.
			if (id_onInserted_II == IntPtr.Zero)
				id_onInserted_II = JNIEnv.GetMethodID (class_ref, "onInserted", "(II)V");
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue (count);
				// Same dispatch rule as OnChanged: virtual call for this exact type, nonvirtual
				// call to the Java base for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onInserted_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onInserted_II, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_OnMoved_II, built on first request.
		/// </summary>
		static Delegate cb_onMoved_II;
#pragma warning disable 0169
		static Delegate GetOnMoved_IIHandler ()
		{
			if (cb_onMoved_II == null)
				cb_onMoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnMoved_II);
			return cb_onMoved_II;
		}

		/// <summary>
		/// Unlike the other three callbacks, the two ints are a source and a target position, not a
		/// position and a count; they are passed on in that order.
		/// </summary>
		static void n_OnMoved_II (IntPtr jnienv, IntPtr native__this, int fromPosition, int toPosition)
		{
			global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.Util.SortedListAdapterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnMoved (fromPosition, toPosition);
		}
#pragma warning restore 0169

		static IntPtr id_onMoved_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']/method[@name='onMoved' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onMoved", "(II)V", "GetOnMoved_IIHandler")]
		public override unsafe void OnMoved (int fromPosition, int toPosition)
		{
			if (id_onMoved_II == IntPtr.Zero)
				id_onMoved_II = JNIEnv.GetMethodID (class_ref, "onMoved", "(II)V");
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				// fromPosition must stay in slot 0 and toPosition in slot 1 to match the (II)V
				// signature order.
				__args [0] = new JniArgumentValue (fromPosition);
				__args [1] = new JniArgumentValue (toPosition);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onMoved_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onMoved_II, __args);
			} finally {
			}
		}

		/// <summary>
		/// Holds the wrapped delegate for n_OnRemoved_II, built on first request.
		/// </summary>
		static Delegate cb_onRemoved_II;
#pragma warning disable 0169
		static Delegate GetOnRemoved_IIHandler ()
		{
			if (cb_onRemoved_II == null)
				cb_onRemoved_II = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int, int>) n_OnRemoved_II);
			return cb_onRemoved_II;
		}

		/// <summary>
		/// Entry point from Java for onRemoved; resolves the wrapper without taking ownership and
		/// calls the virtual OnRemoved.
		/// </summary>
		static void n_OnRemoved_II (IntPtr jnienv, IntPtr native__this, int position, int count)
		{
			global::Java.Lang.Object.GetObject<global::Android.Support.V7.Widget.Util.SortedListAdapterCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer).OnRemoved (position, count);
		}
#pragma warning restore 0169

		static IntPtr id_onRemoved_II;
		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']/method[@name='onRemoved' and count(parameter)=2 and parameter[1][@type='int'] and parameter[2][@type='int']]"
		[Register ("onRemoved", "(II)V", "GetOnRemoved_IIHandler")]
		public override unsafe void OnRemoved (int position, int count)
		{
			if (id_onRemoved_II == IntPtr.Zero)
				id_onRemoved_II = JNIEnv.GetMethodID (class_ref, "onRemoved", "(II)V");
			try {
				JniArgumentValue* __args = stackalloc JniArgumentValue [2];
				__args [0] = new JniArgumentValue (position);
				__args [1] = new JniArgumentValue (count);
				// Same dispatch rule as OnChanged: virtual call for this exact type, nonvirtual
				// call to the Java base for subclasses.
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_onRemoved_II, __args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, id_onRemoved_II, __args);
			} finally {
			}
		}

	}
}
