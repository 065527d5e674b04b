/*
 * The binding's tests, one for each use, on the stand-in host in stubs/.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Graphics;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Support.V7.Widget.Util;
using Android.Views;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {

	/// <summary>
	/// Its Java peer's class inherits the recording notify methods of RecyclerView$Adapter, so
	/// Received (adapter.Handle) lists what the callback told it.
	/// </summary>
	class MyAdapter : RecyclerView.Adapter {
	}

	class MyCallback : SortedListAdapterCallback {
		/// <summary>
		/// Only OnMoved is overridden, so this list shows which Java calls reached a C# override.
		/// </summary>
		public readonly List<string> Ran = new List<string> ();

		public MyCallback (RecyclerView.Adapter adapter) : base (adapter) {}

		public override void OnMoved (int fromPosition, int toPosition)
		{
			Ran.Add ($"OnMoved ({fromPosition}, {toPosition})");
			base.OnMoved (fromPosition, toPosition);
		}
	}

	class MyUtil : Java.Lang.Object, IItemTouchUIUtil {
		/// <summary>
		/// Holds the argument objects themselves; Assert.Equal then compares the wrappers by
		/// reference, which passes only if each handle came back as the very instance the test
		/// created.
		/// </summary>
		public readonly List<object[]> Ran = new List<object[]> ();
		public void ClearView (View view) => Ran.Add (new object [] { "ClearView", view });
		public void OnSelected (View view) => Ran.Add (new object [] { "OnSelected", view });
		public void OnDraw (Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive) =>
			Ran.Add (new object [] { "OnDraw", c, recyclerView, view, dX, dY, actionState, isCurrentlyActive });
		public void OnDrawOver (Canvas c, RecyclerView recyclerView, View view, float dX, float dY, int actionState, bool isCurrentlyActive) =>
			Ran.Add (new object [] { "OnDrawOver", c, recyclerView, view, dX, dY, actionState, isCurrentlyActive });
	}

	/// <summary>
	/// xUnit builds a new instance for each test, so each test gets a fresh canvas, view and
	/// recycler view; JavaVM's log and tables are static and shared, which is why parallel runs are
	/// disabled and results are filtered by handle.
	/// </summary>
	public class BindingTests {
		const string Draw = "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V";
		readonly Canvas canvas = new Canvas ();
		readonly View view = new View ();
		readonly RecyclerView recyclerView = Java.Lang.Object.GetObject<RecyclerView> (JavaVM.New ("android/support/v7/widget/RecyclerView", "()V"), JniHandleOwnership.DoNotTransfer);

		static string[] Received (IntPtr self)
		{
			// Handles are never reused, so filtering the shared log by receiver leaves out every
			// call made in other tests.
			return JavaVM.Calls.Where (c => c.Self == self).Select (c => c.ToString ()).ToArray ();
		}

		[Fact]
		public void AssemblyHasTheNameTheConnectorsName ()
		{
			// JavaVM's Route loads a connector's type with Type.GetType and throwOnError, so the
			// assembly named after the comma must be this binding's own, or a Java call on a C#
			// implementation throws.
			var connector = typeof (IItemTouchUIUtil).GetMethod ("ClearView").GetCustomAttribute<RegisterAttribute> ().Connector;
			Assert.EndsWith (", " + typeof (SortedListAdapterCallback).Assembly.GetName ().Name, connector);
		}

		[Fact]
		public void CSharpCallbackTellsTheJavaAdapter ()
		{
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			callback.OnInserted (0, 2);
			callback.OnChanged (1, 3);
			callback.OnMoved (4, 1);
			callback.OnRemoved (2, 1);
			Assert.Equal (new [] { "notifyItemRangeInserted (0, 2)", "notifyItemRangeChanged (1, 3)", "notifyItemMoved (4, 1)", "notifyItemRangeRemoved (2, 1)" }, Received (adapter.Handle));
			// A null adapter still gives a Java peer with a non-zero handle.
			Assert.NotEqual (IntPtr.Zero, new MyCallback (null).Handle);
		}

		[Fact]
		public void JavaCallRunsTheOverrideAndItsBase ()
		{
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			JavaVM.Call (callback.Handle, "onMoved", "(II)V", 5, 2);
			JavaVM.Call (callback.Handle, "onRemoved", "(II)V", 3, 1);
			// onRemoved has no override, so only OnMoved is listed, while both notifications still
			// reach the adapter below.
			Assert.Equal (new [] { "OnMoved (5, 2)" }, callback.Ran);
			Assert.Equal (new [] { "notifyItemMoved (5, 2)", "notifyItemRangeRemoved (3, 1)" }, Received (adapter.Handle));
		}

		[Fact]
		public void WrappedJavaCallbackReachesTheJavaObject ()
		{
			var adapter = JavaVM.New ("android/support/v7/widget/RecyclerView$Adapter", "()V");
			var handle = JavaVM.New ("android/support/v7/widget/util/SortedListAdapterCallback", "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", adapter);
			var callback = Java.Lang.Object.GetObject<SortedListAdapterCallback> (handle, JniHandleOwnership.DoNotTransfer);
			callback.OnMoved (1, 6);
			callback.OnChanged (2, 4);
			// No peer exists for a handle made in Java, so GetObject creates a new wrapper,
			// expected to be the Invoker.
			Assert.Equal ("SortedListAdapterCallbackInvoker", callback.GetType ().Name);
			Assert.Equal (new [] { "notifyItemMoved (1, 6)", "notifyItemRangeChanged (2, 4)" }, Received (adapter));
		}

		[Fact]
		public void WrappedJavaItemTouchUIUtilReceivesEachCall ()
		{
			var util = Java.Lang.Object.GetObject<IItemTouchUIUtil> (JavaVM.New ("android/support/v7/widget/helper/ItemTouchUIUtilImpl", "()V"), JniHandleOwnership.DoNotTransfer);
			util.OnSelected (view);
			util.OnDraw (canvas, recyclerView, view, 1.5f, -2f, 2, true);
			util.OnDrawOver (canvas, null, view, 0.25f, 4f, 1, false);
			// A null view is sent as the zero handle and recorded as clearView (null).
			util.ClearView (null);
			// Recorded handles print as @ plus the number, and floats in the invariant culture, so
			// 1.5f and -2f appear as 1.5 and -2.
			string c = "@" + canvas.Handle, r = "@" + recyclerView.Handle, v = "@" + view.Handle;
			Assert.Equal ("IItemTouchUIUtilInvoker", util.GetType ().Name);
			Assert.Equal (new [] { $"onSelected ({v})", $"onDraw ({c}, {r}, {v}, 1.5, -2, 2, true)", $"onDrawOver ({c}, null, {v}, 0.25, 4, 1, false)", "clearView (null)" }, Received (util.Handle));
		}

		[Fact]
		public void JavaCallsReachTheCSharpItemTouchUIUtil ()
		{
			var util = new MyUtil ();
			JavaVM.Call (util.Handle, "onSelected", "(Landroid/view/View;)V", view.Handle);
			JavaVM.Call (util.Handle, "onDraw", Draw, canvas.Handle, recyclerView.Handle, view.Handle, 3f, 0.5f, 1, true);
			// The zero handle must arrive in OnDrawOver as a null RecyclerView.
			JavaVM.Call (util.Handle, "onDrawOver", Draw, canvas.Handle, IntPtr.Zero, view.Handle, -1f, 2.5f, 0, false);
			JavaVM.Call (util.Handle, "clearView", "(Landroid/view/View;)V", view.Handle);
			Assert.Equal (new [] {
				new object [] { "OnSelected", view },
				new object [] { "OnDraw", canvas, recyclerView, view, 3f, 0.5f, 1, true },
				new object [] { "OnDrawOver", canvas, null, view, -1f, 2.5f, 0, false },
				new object [] { "ClearView", view },
			}, util.Ran);
		}

		[Fact]
		public void RegistrationsMapBuildConfigAndNoOtherName ()
		{
			var config = Java.Lang.Object.GetObject<Java.Lang.Object> (JavaVM.New ("android/support/v7/recyclerview/BuildConfig", "()V"), JniHandleOwnership.DoNotTransfer);
			Assert.IsType<Android.Support.V7.RecyclerView.BuildConfig> (config);
			// R is in the same package as BuildConfig, yet the lookup must give null for it rather
			// than any type.
			Assert.Null (TypeManager.GetJavaToManagedType ("android/support/v7/recyclerview/R"));
		}
	}
}
