/*
 * Wraps a Java ItemTouchUIUtil for C# callers; Java calls on a C# one arrive through the n_ methods.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Support.V7.Widget.Helper {
	/// <summary>
	/// Built by Java.Lang.Object.GetObject when a Java object is wanted as IItemTouchUIUtil; its
	/// public methods forward to that Java object, and its static n_ methods carry Java's calls on
	/// a C# implementation the other way.
	/// </summary>
	[global::Android.Runtime.Register ("android/support/v7/widget/helper/ItemTouchUIUtil", DoNotGenerateAcw=true)]
	internal class IItemTouchUIUtilInvoker : global::Java.Lang.Object, IItemTouchUIUtil {

		/// <summary>
		/// The Java object's class, resolved once in the constructor; method ids are looked up
		/// against it, so a method missing from its class chain fails on first use, not when the
		/// object is wrapped.
		/// </summary>
		IntPtr class_ref;

		public IItemTouchUIUtilInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer)
		{
			class_ref = JNIEnv.GetObjectClass (Handle);
		}

		/// <summary>
		/// A null wrapper becomes the zero handle, which Java receives as null, so ClearView (null)
		/// arrives as clearView with a null view.
		/// </summary>
		static IntPtr HandleOf (global::Java.Lang.Object value)
		{
			return value == null ? IntPtr.Zero : value.Handle;
		}

		unsafe void CallWithView (ref IntPtr id, string name, global::Android.Views.View view)
		{
			// The id is cached through the ref parameter in the calling method's own field, so
			// each Java method is resolved once per wrapper and then reused.
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, "(Landroid/view/View;)V");
			// One slot per parameter of the signature; the receiver reads the slots in signature
			// order, so their count and order must match it.
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (HandleOf (view));
			JNIEnv.CallVoidMethod (Handle, id, __args);
		}

		unsafe void CallDraw (ref IntPtr id, string name, global::Android.Graphics.Canvas canvas, global::Android.Support.V7.Widget.RecyclerView recyclerView, global::Android.Views.View view, float dX, float dY, int actionState, bool isCurrentlyActive)
		{
			if (id == IntPtr.Zero)
				id = JNIEnv.GetMethodID (class_ref, name, "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V");
			// Seven slots in the order of (Canvas, RecyclerView, View, F, F, I, Z): three handles,
			// then dX, dY, actionState and isCurrentlyActive; swapping dX and dY would go
			// unnoticed, as both are floats.
			JniArgumentValue* __args = stackalloc JniArgumentValue [7];
			__args [0] = new JniArgumentValue (HandleOf (canvas));
			__args [1] = new JniArgumentValue (HandleOf (recyclerView));
			__args [2] = new JniArgumentValue (HandleOf (view));
			__args [3] = new JniArgumentValue (dX);
			__args [4] = new JniArgumentValue (dY);
			__args [5] = new JniArgumentValue (actionState);
			__args [6] = new JniArgumentValue (isCurrentlyActive);
			// A virtual call on the Java object, so the method runs as that object's class defines
			// it.
			JNIEnv.CallVoidMethod (Handle, id, __args);
		}

		static T Wrap<T> (IntPtr handle) where T : class, IJavaObject
		{
			// DoNotTransfer leaves the reference with the caller; an existing peer is returned as
			// it is and the zero handle gives null.
			return global::Java.Lang.Object.GetObject<T> (handle, JniHandleOwnership.DoNotTransfer);
		}

		static Delegate GetClearView_Landroid_view_View_Handler ()
		{
			// Reached by name from a Register connector; the delegate's parameters are the JNI
			// environment, the receiver handle, then one value per Java parameter.
			return JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_ClearView_Landroid_view_View_);
		}

		static void n_ClearView_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			// For a C# implementation the receiver handle maps back to its own peer, so the call
			// lands in that object's ClearView.
			Wrap<IItemTouchUIUtil> (native__this).ClearView (Wrap<global::Android.Views.View> (native_view));
		}

		/// <summary>
		/// Zero until ClearView first runs.
		/// </summary>
		IntPtr id_clearView_Landroid_view_View_;
		public void ClearView (global::Android.Views.View view)
		{
			CallWithView (ref id_clearView_Landroid_view_View_, "clearView", view);
		}

		static Delegate GetOnDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZHandler ()
		{
			return JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, float, float, int, bool>) n_OnDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ);
		}

		static void n_OnDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_recyclerView, IntPtr native_view, float dX, float dY, int actionState, bool isCurrentlyActive)
		{
			// Primitive values pass through unchanged; only the three handles are wrapped, each
			// becoming null when zero.
			Wrap<IItemTouchUIUtil> (native__this).OnDraw (Wrap<global::Android.Graphics.Canvas> (native_canvas), Wrap<global::Android.Support.V7.Widget.RecyclerView> (native_recyclerView), Wrap<global::Android.Views.View> (native_view), dX, dY, actionState, isCurrentlyActive);
		}

		IntPtr id_onDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ;
		public void OnDraw (global::Android.Graphics.Canvas canvas, global::Android.Support.V7.Widget.RecyclerView recyclerView, global::Android.Views.View view, float dX, float dY, int actionState, bool isCurrentlyActive)
		{
			CallDraw (ref id_onDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ, "onDraw", canvas, recyclerView, view, dX, dY, actionState, isCurrentlyActive);
		}

		static Delegate GetOnDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZHandler ()
		{
			return JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, IntPtr, IntPtr, float, float, int, bool>) n_OnDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ);
		}

		static void n_OnDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ (IntPtr jnienv, IntPtr native__this, IntPtr native_canvas, IntPtr native_recyclerView, IntPtr native_view, float dX, float dY, int actionState, bool isCurrentlyActive)
		{
			Wrap<IItemTouchUIUtil> (native__this).OnDrawOver (Wrap<global::Android.Graphics.Canvas> (native_canvas), Wrap<global::Android.Support.V7.Widget.RecyclerView> (native_recyclerView), Wrap<global::Android.Views.View> (native_view), dX, dY, actionState, isCurrentlyActive);
		}

		IntPtr id_onDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ;
		public void OnDrawOver (global::Android.Graphics.Canvas canvas, global::Android.Support.V7.Widget.RecyclerView recyclerView, global::Android.Views.View view, float dX, float dY, int actionState, bool isCurrentlyActive)
		{
			CallDraw (ref id_onDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZ, "onDrawOver", canvas, recyclerView, view, dX, dY, actionState, isCurrentlyActive);
		}

		static Delegate GetOnSelected_Landroid_view_View_Handler ()
		{
			return JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_OnSelected_Landroid_view_View_);
		}

		static void n_OnSelected_Landroid_view_View_ (IntPtr jnienv, IntPtr native__this, IntPtr native_view)
		{
			Wrap<IItemTouchUIUtil> (native__this).OnSelected (Wrap<global::Android.Views.View> (native_view));
		}

		IntPtr id_onSelected_Landroid_view_View_;
		public void OnSelected (global::Android.Views.View view)
		{
			CallWithView (ref id_onSelected_Landroid_view_View_, "onSelected", view);
		}
	}
}
