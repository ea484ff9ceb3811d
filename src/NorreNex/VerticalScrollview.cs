using System;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using Java.Lang;

namespace NorreNex {
	/// <summary>
	/// A ScrollView that also feeds intercepted touches to its own scrolling while still letting
	/// children get click events.
	/// </summary>
	public class VerticalScrollview: ScrollView {

		public VerticalScrollview(Context context) :
			base(context)
		{
		}

		public VerticalScrollview(Context context, IAttributeSet attrs) :
			base(context, attrs)
		{
		}

		public VerticalScrollview(Context context, IAttributeSet attrs, int defStyle) :
			base(context, attrs, defStyle)
		{
		}

		/// <summary>
		/// Never intercepts, so children always receive the whole gesture. Down, Move and Cancel
		/// are also passed to the scroll view so it keeps scrolling.
		/// </summary>
		public override bool OnInterceptTouchEvent(MotionEvent ev) {
			var action = ev.Action;
			switch (action) {
			case MotionEventActions.Down:
				// call super onTouchEvent, so that it will process down correctly
				// and then itemClick event will be registered correctly
				base.OnTouchEvent(ev);
				break;
			case MotionEventActions.Move:
				// call super onTouchEvent, so that it will process move action correctly and thus help 
				// scroll the listview.
				base.OnTouchEvent(ev);
				break;
			case MotionEventActions.Cancel:
				// pass the cancel to super, so the the childview can react to this event
				base.OnTouchEvent(ev);
				break;
			case MotionEventActions.Up:
				// let childview handle the up event,do nothing here
				// get scrollView to handle it.
				return false;
			default:
				break;
			}
			return false;
		}

		/// <summary>
		/// Returning true claims the rest of the gesture once a touch reaches this view.
		/// </summary>
		public override bool OnTouchEvent(MotionEvent ev)
		{
			base.OnTouchEvent(ev);
			// Always return true here, so that this view will receive all other 
			// touch events (move,up,down )
			// If you want the listview to responds to event, you can handle that by 
			// overriding the OnInterceptTouchEvent
			return true;
		}
	}
}
