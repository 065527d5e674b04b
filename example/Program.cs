/*
 * The example: does the host's part for each job of the binding, on the stand-in host in stubs/,
 * and prints what the Java side and the C# side received.
 */
using System;
using System.Linq;
using Android.Runtime;
using Android.Support.V7.Widget;
using Android.Support.V7.Widget.Util;

namespace Example {

	class MyAdapter : RecyclerView.Adapter {
	}

	class MyCallback : SortedListAdapterCallback {
		public MyCallback (RecyclerView.Adapter adapter) : base (adapter) {}
	}

	static class Program {

		static void Show (string title, IntPtr self)
		{
			Console.WriteLine (title);
			foreach (var call in JavaVM.Calls.Where (c => c.Self == self))
				Console.WriteLine ("  Java received " + call);
		}

		static void Main ()
		{
			// Job 2: a C# callback around a C# adapter tells the Java adapter of each change.
			var adapter = new MyAdapter ();
			var callback = new MyCallback (adapter);
			callback.OnInserted (0, 2);
			callback.OnChanged (1, 3);
			callback.OnMoved (4, 1);
			callback.OnRemoved (2, 1);
			Show ("Job 2: OnInserted (0, 2), OnChanged (1, 3), OnMoved (4, 1), OnRemoved (2, 1) on a C# callback", adapter.Handle);
			Console.WriteLine ("  a callback with a null adapter has handle @" + new MyCallback (null).Handle);
		}
	}
}
