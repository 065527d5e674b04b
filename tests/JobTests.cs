/*
 * One short test a job of ../shared/jobs.md, through the binding as a caller uses it, on the
 * stand-in host in stubs/; JavaVM.Calls shows what the Java objects received.
 */
using System;
using System.Linq;
using System.Reflection;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Helper;
using Android.Support.V7.Widget.Util;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

namespace Tests {

	class MyAdapter : RecyclerView.Adapter {
	}

	class MyCallback : SortedListAdapterCallback {
		public readonly System.Collections.Generic.List<string> Ran = new System.Collections.Generic.List<string> ();

		public MyCallback (RecyclerView.Adapter adapter) : base (adapter) {}

		public override void OnMoved (int fromPosition, int toPosition)
		{
			Ran.Add ($"OnMoved ({fromPosition}, {toPosition})");
			base.OnMoved (fromPosition, toPosition);
		}
	}

	public class JobTests {

		static string[] Received (IntPtr self)
		{
			return JavaVM.Calls.Where (c => c.Self == self).Select (c => c.ToString ()).ToArray ();
		}

		[Fact]
		public void Job1_AssemblyHasTheNameTheConnectorsName ()
		{
			var connector = typeof (IItemTouchUIUtil).GetMethod ("ClearView").GetCustomAttribute<RegisterAttribute> ().Connector;
			Assert.EndsWith (", " + typeof (SortedListAdapterCallback).Assembly.GetName ().Name, connector);
		}

		[Fact]
		public void Job2_CSharpCallbackTellsTheJavaAdapter ()
		{
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			callback.OnInserted (0, 2);
			callback.OnChanged (1, 3);
			callback.OnMoved (4, 1);
			callback.OnRemoved (2, 1);
			Assert.Equal (new [] { "notifyItemRangeInserted (0, 2)", "notifyItemRangeChanged (1, 3)", "notifyItemMoved (4, 1)", "notifyItemRangeRemoved (2, 1)" }, Received (adapter.Handle));
			Assert.NotEqual (IntPtr.Zero, new MyCallback (null).Handle);
		}

		[Fact]
		public void Job3_JavaCallRunsTheOverrideAndItsBase ()
		{
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			JavaVM.Call (callback.Handle, "onMoved", "(II)V", 5, 2);
			JavaVM.Call (callback.Handle, "onRemoved", "(II)V", 3, 1);
			Assert.Equal (new [] { "OnMoved (5, 2)" }, callback.Ran);
			Assert.Equal (new [] { "notifyItemMoved (5, 2)", "notifyItemRangeRemoved (3, 1)" }, Received (adapter.Handle));
		}

		[Fact]
		public void Job4_WrappedJavaCallbackReachesTheJavaObject ()
		{
			var adapter = JavaVM.New ("android/support/v7/widget/RecyclerView$Adapter", "()V");
			var handle = JavaVM.New ("android/support/v7/widget/util/SortedListAdapterCallback", "(Landroid/support/v7/widget/RecyclerView$Adapter;)V", adapter);
			var callback = Java.Lang.Object.GetObject<SortedListAdapterCallback> (handle, JniHandleOwnership.DoNotTransfer);
			callback.OnMoved (1, 6);
			callback.OnChanged (2, 4);
			Assert.Equal ("SortedListAdapterCallbackInvoker", callback.GetType ().Name);
			Assert.Equal (new [] { "notifyItemMoved (1, 6)", "notifyItemRangeChanged (2, 4)" }, Received (adapter));
		}
	}
}
