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
		public MyCallback (RecyclerView.Adapter adapter) : base (adapter) {}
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
	}
}
