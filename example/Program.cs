/*
 * The example: does the host's part for each use of the binding, on the stand-in host in stubs/,
 * and prints what the Java side and the C# side received.
 */
using System;
using System.Linq;
using Android.Runtime;
using Android.Views;
using Android.Graphics;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Support.V7.Widget.Util;

namespace Example {

	/// <summary>
	/// Has no members of its own; constructing it runs the parameterless Adapter constructor, and
	/// its Java peer's class descends from the registered RecyclerView$Adapter class, so the notify
	/// calls it receives are recorded in JavaVM.Calls.
	/// </summary>
	class MyAdapter : RecyclerView.Adapter {
	}

	/// <summary>
	/// Overrides two of the four notifications; each prints a line and then calls the base, whose
	/// forwarding is what the Java adapter records, so dropping a base call would drop that
	/// notification.
	/// </summary>
	class MyCallback : SortedListAdapterCallback {
		public MyCallback (RecyclerView.Adapter adapter) : base (adapter) {}

		public override void OnInserted (int position, int count)
		{
			Console.WriteLine ($"  C# OnInserted ({position}, {count}) ran");
			base.OnInserted (position, count);
		}

		public override void OnMoved (int fromPosition, int toPosition)
		{
			Console.WriteLine ($"  C# OnMoved ({fromPosition}, {toPosition}) ran");
			base.OnMoved (fromPosition, toPosition);
		}
	}

	class MyUtil : Java.Lang.Object, IItemTouchUIUtil {
		static void Ran (string method, params object[] args) => Console.WriteLine ($"  C# {method} ({string.Join (", ", args.Select (Program.Of))}) ran");
		public void ClearView (View view) => Ran ("ClearView", view);
		public void OnSelected (View view) => Ran ("OnSelected", view);
		public void OnDraw (Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive) =>
			Ran ("OnDraw", c, recyclerView, view, dX, dY, actionState, isCurrentlyActive);
		public void OnDrawOver (Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive) =>
			Ran ("OnDrawOver", c, recyclerView, view, dX, dY, actionState, isCurrentlyActive);
	}

	static class Program {

		internal static string Of (object value)
		{
			// A Java object prints as its runtime type name, a space, then @ and its handle; null
			// prints as null and any other value through ToString.
			return value is Java.Lang.Object o ? o.GetType ().Name + " @" + o.Handle : value?.ToString () ?? "null";
		}

		static void Show (string title, IntPtr self)
		{
			Console.WriteLine (title);
			// JavaVM.Calls is never cleared, so this filters the whole log by receiver handle;
			// handles are not reused, so each title lists only the calls made on that one object.
			foreach (var call in JavaVM.Calls.Where (c => c.Self == self))
				Console.WriteLine ("  Java received " + call);
		}

		static void Main ()
		{
			// Interpolated floats in MyUtil's output follow the current culture; the invariant
			// culture makes 1.5f print as 1.5 rather than with a comma.
			System.Globalization.CultureInfo.CurrentCulture = System.Globalization.CultureInfo.InvariantCulture;
			// A C# callback around a C# adapter tells the Java adapter of each change.
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			Console.WriteLine ("OnInserted (0, 2), OnChanged (1, 3), OnMoved (4, 1), OnRemoved (2, 1) on a C# callback");
			callback.OnInserted (0, 2);
			callback.OnChanged (1, 3);
			callback.OnMoved (4, 1);
			callback.OnRemoved (2, 1);
			Show ("  and the Java adapter:", adapter.Handle);
			// A null adapter is accepted and still yields a Java peer, so the printed handle is
			// non-zero.
			Console.WriteLine ("  a callback with a null adapter has handle @" + new MyCallback (null).Handle);

			// Java calls the C# callback; its overrides run, and their base calls reach Java.
			int before = JavaVM.Calls.Count;
			Console.WriteLine ("Java calls onInserted (5, 3) and onMoved (6, 0) on the C# callback");
			// The call is found on the callback's peer class and ends in the C# override, so this
			// prints the C# line, and the loop below then shows notifyItemRangeInserted (5, 3)
			// received by the adapter.
			JavaVM.Call (callback.Handle, "onInserted", "(II)V", 5, 3);
			JavaVM.Call (callback.Handle, "onMoved", "(II)V", 6, 0);
			foreach (var call in JavaVM.Calls.Skip (before))
				Console.WriteLine ("  Java received " + call);

			// A callback made in Java, around a Java adapter, wrapped and called from C#.
			var javaAdapter = JavaVM.New ("android/support/v7/widget/RecyclerView$Adapter", "()V");
			// The Java constructor keeps the adapter's handle in the callback's mAdapter field,
			// and each of the four notifications forwards its two numbers to the matching notify
			// method of that adapter.
			var made = JavaVM.New ("android/support/v7/widget/util/SortedListAdapterCallback", "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", javaAdapter);
			// No peer exists for a handle made in Java, so GetObject builds a new wrapper, which
			// the tests expect to be SortedListAdapterCallbackInvoker.
			var wrapped = Java.Lang.Object.GetObject<SortedListAdapterCallback> (made, JniHandleOwnership.DoNotTransfer);
			wrapped.OnInserted (7, 1);
			wrapped.OnChanged (8, 2);
			wrapped.OnMoved (9, 3);
			wrapped.OnRemoved (1, 4);
			Show ("A Java callback wrapped as " + wrapped.GetType ().Name + ", OnInserted (7, 1), OnChanged (8, 2), OnMoved (9, 3), OnRemoved (1, 4)", javaAdapter);

			// A Java ItemTouchUIUtil wrapped and called from C#.
			var canvas = new Canvas ();
			var view = new View ();
			var recyclerView = Java.Lang.Object.GetObject<RecyclerView> (JavaVM.New ("android/support/v7/widget/RecyclerView", "()V"), JniHandleOwnership.DoNotTransfer);
			// The wrapper's type is printed below; the tests expect IItemTouchUIUtilInvoker, which
			// forwards each call to the Java object.
			var util = Java.Lang.Object.GetObject<IItemTouchUIUtil> (JavaVM.New ("android/support/v7/widget/helper/ItemTouchUIUtilImpl", "()V"), JniHandleOwnership.DoNotTransfer);
			util.OnSelected (view);
			util.OnDraw (canvas, recyclerView, view, 1.5f, -2f, 2, true);
			util.OnDrawOver (canvas, null, view, 0.25f, 4f, 1, false);
			util.ClearView (view);
			Show ($"A Java ItemTouchUIUtil wrapped as {util.GetType ().Name}, called with {Of (canvas)}, {Of (recyclerView)} (then null), {Of (view)}", util.Handle);

			// Java calls a C# IItemTouchUIUtil.
			const string draw = "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V";
			var mine = new MyUtil ();
			Console.WriteLine ("Java calls a C# ItemTouchUIUtil");
			// Java passes only handles; the n_ handlers map them back through the peer table, so
			// MyUtil receives the same View, Canvas and RecyclerView instances, and the zero
			// handle in onDrawOver arrives as null.
			JavaVM.Call (mine.Handle, "onSelected", "(Landroid/view/View;)V", view.Handle);
			JavaVM.Call (mine.Handle, "onDraw", draw, canvas.Handle, recyclerView.Handle, view.Handle, 3f, 0.5f, 1, true);
			JavaVM.Call (mine.Handle, "onDrawOver", draw, canvas.Handle, IntPtr.Zero, view.Handle, -1f, 2.5f, 0, false);
			JavaVM.Call (mine.Handle, "clearView", "(Landroid/view/View;)V", view.Handle);

			// The runtime maps a Java BuildConfig object to its managed type by the registrations.
			var config = Java.Lang.Object.GetObject<Java.Lang.Object> (JavaVM.New ("android/support/v7/recyclerview/BuildConfig", "()V"), JniHandleOwnership.DoNotTransfer);
			Console.WriteLine ("A Java BuildConfig wrapped as " + config.GetType ().FullName);
			Console.WriteLine ("  android/support/v7/recyclerview/R maps to " + Of (TypeManager.GetJavaToManagedType ("android/support/v7/recyclerview/R")));
		}
	}
}
