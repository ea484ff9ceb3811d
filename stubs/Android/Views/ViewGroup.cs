// Stands in for Android.Views.ViewGroup: a view holding a list of children.
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Views
{
    public class ViewGroup : View
    {
        readonly List<View> children = new List<View>();

        public ViewGroup(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public int ChildCount => children.Count;
        public View GetChildAt(int index) => index >= 0 && index < children.Count ? children[index] : null;

        public void AddView(View child)
        {
            // A child that already has a parent is moved here in this stub, unlike Android, which
            // throws IllegalStateException.
            child.Parent?.RemoveView(child);
            children.Add(child);
            child.Parent = this;
        }

        public void RemoveView(View child)
        {
            if (children.Remove(child)) child.Parent = null;
        }

        public virtual bool OnInterceptTouchEvent(MotionEvent ev) => false;

        internal override View FindById(int id)
        {
            if (Id == id) return this;
            foreach (var child in children)
            {
                var found = child.FindById(id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
