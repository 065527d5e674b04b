/*
 * Binds the Java recycler view and its nested Adapter. A C# adapter subclass gets its Java peer
 * from the protected parameterless constructor; Java objects are wrapped by handle.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.Widget {
	[global::Android.Runtime.Register ("android/support/v7/widget/RecyclerView", DoNotGenerateAcw=true)]
	public class RecyclerView : global::Java.Lang.Object {

		protected RecyclerView (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("android/support/v7/widget/RecyclerView$Adapter", DoNotGenerateAcw=true)]
		public class Adapter : global::Java.Lang.Object {

			protected Adapter (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			protected Adapter ()
			{
			}
		}
	}
}
