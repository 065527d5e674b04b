/*
 * Binds the package's Java BuildConfig class, which the type registrations map a Java object of to.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.RecyclerView {
	[global::Android.Runtime.Register ("android/support/v7/recyclerview/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {

		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}
	}
}
