// Stands in for Android.Widget adapters and adapter views: rows are made through the adapter's GetView when asked.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;
using Android.Views;

namespace Android.Widget
{
    public abstract class BaseAdapter : Java.Lang.Object
    {
        internal event Action Changed;

        public abstract int Count { get; }
        public abstract Java.Lang.Object GetItem(int position);
        public abstract long GetItemId(int position);
        public abstract View GetView(int position, View convertView, ViewGroup parent);
        public virtual void NotifyDataSetChanged() => Changed?.Invoke();
    }

    public abstract class BaseAdapter<T> : BaseAdapter
    {
        public abstract T this[int position] { get; }
        public override Java.Lang.Object GetItem(int position) => null;
    }

    public class AdapterView : ViewGroup
    {
        BaseAdapter adapter;
        List<View> rows;

        public AdapterView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public event EventHandler<ItemClickEventArgs> ItemClick;

        public BaseAdapter Adapter
        {
            get => adapter;
            set
            {
                if (adapter != null) adapter.Changed -= Stale;
                adapter = value;
                if (adapter != null) adapter.Changed += Stale;
                rows = null;
            }
        }

        void Stale() { rows = null; }

        public IList<View> Rows()
        {
            if (rows == null && adapter != null)
            {
                // Kept only once every row is made, so a GetView that throws fails again on the next showing.
                var made = new List<View>();
                // Every row is made at once with a null convertView, unlike Android, which makes
                // only the rows on screen and passes recycled views back.
                for (int i = 0; i < adapter.Count; i++) made.Add(adapter.GetView(i, null, this));
                rows = made;
            }
            return (IList<View>)rows ?? new View[0];
        }

        public bool PerformItemClick(View view, int position, long id)
        {
            if (ItemClick == null) return false;
            ItemClick(this, new ItemClickEventArgs(this, view, position, id));
            return true;
        }

        public class ItemClickEventArgs : EventArgs
        {
            public ItemClickEventArgs(AdapterView parent, View view, int position, long id)
            {
                Parent = parent; View = view; Position = position; Id = id;
            }
            public AdapterView Parent { get; }
            public View View { get; }
            public int Position { get; }
            public long Id { get; }
        }
    }

    public class ListView : AdapterView
    {
        public ListView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public bool FastScrollEnabled { get; set; }
        /// <summary>
        /// Does nothing in this stub; Android marks the row checked when a choice mode is set.
        /// </summary>
        public void SetItemChecked(int position, bool value) { }
    }

    public class GridView : AdapterView
    {
        public GridView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }
}
