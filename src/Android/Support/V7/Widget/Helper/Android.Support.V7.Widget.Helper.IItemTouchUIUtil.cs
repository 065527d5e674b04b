using System;
using Android.Runtime;

namespace Android.Support.V7.Widget.Helper {
	// Metadata.xml XPath interface reference: path="/api/package[@name='android.support.v7.widget.helper']/interface[@name='ItemTouchUIUtil']"
	[global::Android.Runtime.Register ("android/support/v7/widget/helper/ItemTouchUIUtil", "", "Android.Support.V7.Widget.Helper.IItemTouchUIUtilInvoker")]
	public interface IItemTouchUIUtil : IJavaObject, IDisposable {

		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.helper']/interface[@name='ItemTouchUIUtil']/method[@name='clearView' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("clearView", "(Landroid/view/View;)V", "GetClearView_Landroid_view_View_Handler:Android.Support.V7.Widget.Helper.IItemTouchUIUtilInvoker, Xamarin.Android.Support.v7.RecyclerView")]
		void ClearView (global::Android.Views.View view);

		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.helper']/interface[@name='ItemTouchUIUtil']/method[@name='onDraw' and count(parameter)=7 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='android.support.v7.widget.RecyclerView'] and parameter[3][@type='android.view.View'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='int'] and parameter[7][@type='boolean']]"
		[Register ("onDraw", "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V", "GetOnDraw_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZHandler:Android.Support.V7.Widget.Helper.IItemTouchUIUtilInvoker, Xamarin.Android.Support.v7.RecyclerView")]
		void OnDraw (global::Android.Graphics.Canvas canvas, global::Android.Support.V7.Widget.RecyclerView recyclerView, global::Android.Views.View view, float dX, float dY, int actionState, bool isCurrentlyActive);

		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.helper']/interface[@name='ItemTouchUIUtil']/method[@name='onDrawOver' and count(parameter)=7 and parameter[1][@type='android.graphics.Canvas'] and parameter[2][@type='android.support.v7.widget.RecyclerView'] and parameter[3][@type='android.view.View'] and parameter[4][@type='float'] and parameter[5][@type='float'] and parameter[6][@type='int'] and parameter[7][@type='boolean']]"
		[Register ("onDrawOver", "(Landroid/graphics/Canvas;Landroid/support/v7/widget/RecyclerView;Landroid/view/View;FFIZ)V", "GetOnDrawOver_Landroid_graphics_Canvas_Landroid_support_v7_widget_RecyclerView_Landroid_view_View_FFIZHandler:Android.Support.V7.Widget.Helper.IItemTouchUIUtilInvoker, Xamarin.Android.Support.v7.RecyclerView")]
		void OnDrawOver (global::Android.Graphics.Canvas canvas, global::Android.Support.V7.Widget.RecyclerView recyclerView, global::Android.Views.View view, float dX, float dY, int actionState, bool isCurrentlyActive);

		// Metadata.xml XPath method reference: path="/api/package[@name='android.support.v7.widget.helper']/interface[@name='ItemTouchUIUtil']/method[@name='onSelected' and count(parameter)=1 and parameter[1][@type='android.view.View']]"
		[Register ("onSelected", "(Landroid/view/View;)V", "GetOnSelected_Landroid_view_View_Handler:Android.Support.V7.Widget.Helper.IItemTouchUIUtilInvoker, Xamarin.Android.Support.v7.RecyclerView")]
		void OnSelected (global::Android.Views.View view);

	}
}
