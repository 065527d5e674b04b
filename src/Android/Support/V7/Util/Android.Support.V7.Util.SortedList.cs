/*
 * Binds the Java sorted list; its nested Callback is the base of SortedListAdapterCallback, with
 * the four change notifications that a subclass overrides.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.Util {
	[global::Android.Runtime.Register ("android/support/v7/util/SortedList", DoNotGenerateAcw=true)]
	public class SortedList : global::Java.Lang.Object {

		protected SortedList (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register ("android/support/v7/util/SortedList$Callback", DoNotGenerateAcw=true)]
		public abstract class Callback : global::Java.Lang.Object {

			protected Callback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			public abstract void OnChanged (int position, int count);

			public abstract void OnInserted (int position, int count);

			public abstract void OnMoved (int fromPosition, int toPosition);

			public abstract void OnRemoved (int position, int count);
		}
	}
}
