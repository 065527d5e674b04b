/*
 * Concrete subclass of the abstract callback, used to wrap Java instances of it from a handle and
 * an ownership mode.
 */
using System;
using Android.Runtime;

namespace Android.Support.V7.Widget.Util {
	// Metadata.xml XPath class reference: path="/api/package[@name='android.support.v7.widget.util']/class[@name='SortedListAdapterCallback']"
	[global::Android.Runtime.Register ("android/support/v7/widget/util/SortedListAdapterCallback", DoNotGenerateAcw=true)]
	internal partial class SortedListAdapterCallbackInvoker : SortedListAdapterCallback {

		static IntPtr id_areContentsTheSame_Ljava_lang_Object_Ljava_lang_Object_;
		static IntPtr id_areItemsTheSame_Ljava_lang_Object_Ljava_lang_Object_;
		static IntPtr id_compare_Ljava_lang_Object_Ljava_lang_Object_;
		public SortedListAdapterCallbackInvoker (IntPtr handle, JniHandleOwnership transfer) : base (handle, transfer) {}

		/// <summary>
		/// Returning the invoker type here makes GetType() equal ThresholdType, so the base methods
		/// always take the virtual Java call path.
		/// </summary>
		protected override System.Type ThresholdType {
			get { return typeof (SortedListAdapterCallbackInvoker); }
		}

	}
}
