// Stands in for Android.App.FragmentManager: transactions and back stack pops run later on the UI looper, in order.
using System;
using System.Collections.Generic;
using System.Linq;
using Android.Views;

namespace Android.App
{
    public class FragmentManager : Java.Lang.Object
    {
        readonly Activity activity;
        readonly List<List<(int container, Fragment removed, Fragment added)>> backStack = new List<List<(int, Fragment, Fragment)>>();
        readonly Dictionary<int, Fragment> shown = new Dictionary<int, Fragment>();
        int nextId;

        internal FragmentManager(Activity activity) { this.activity = activity; }

        public int BackStackEntryCount => backStack.Count;

        public FragmentTransaction BeginTransaction() => new FragmentTransaction(this);

        public void PopBackStack() => ActivityThread.Post(() => Pop());

        internal int Commit(List<(int container, Fragment fragment)> ops, bool toBackStack)
        {
            int id = toBackStack ? nextId++ : -1;
            ActivityThread.Post(() =>
            {
                var entry = new List<(int, Fragment, Fragment)>();
                foreach (var (container, fragment) in ops)
                {
                    entry.Add((container, Hide(container), fragment));
                    Show(container, fragment);
                }
                if (toBackStack) backStack.Add(entry);
            });
            return id;
        }

        bool Pop()
        {
            if (backStack.Count == 0) return false;
            var entry = backStack[backStack.Count - 1];
            backStack.RemoveAt(backStack.Count - 1);
            for (int i = entry.Count - 1; i >= 0; i--)
            {
                var (container, removed, _) = entry[i];
                Hide(container);
                if (removed != null) Show(container, removed);
            }
            return true;
        }

        internal void Attach(Fragment fragment)
        {
            fragment.Activity = activity;
            if (!fragment.Created)
            {
                fragment.Created = true;
                fragment.OnCreate(null);
            }
        }

        void Show(int container, Fragment fragment)
        {
            var group = activity.FindViewById<ViewGroup>(container) ?? throw new InvalidOperationException("No view found for id " + container);
            Attach(fragment);
            shown[container] = fragment;
            fragment.View = fragment.OnCreateView(activity.LayoutInflater, group, null);
            if (fragment.View != null) group.AddView(fragment.View);
            fragment.OnResume();
        }

        Fragment Hide(int container)
        {
            if (!shown.TryGetValue(container, out var old)) return null;
            shown.Remove(container);
            old.OnDestroyView();
            old.View?.Parent?.RemoveView(old.View);
            old.View = null;
            return old;
        }

        internal void ResumeShown()
        {
            foreach (var f in shown.Values.ToList()) f.OnResume();
        }
    }

    public class FragmentTransaction : Java.Lang.Object
    {
        readonly FragmentManager manager;
        readonly List<(int, Fragment)> ops = new List<(int, Fragment)>();
        bool toBackStack;

        internal FragmentTransaction(FragmentManager manager) { this.manager = manager; }

        public FragmentTransaction Replace(int containerViewId, Fragment fragment)
        {
            ops.Add((containerViewId, fragment));
            return this;
        }
        /// <summary>
        /// The name is ignored, so entries can only be popped one at a time from the top.
        /// </summary>
        public FragmentTransaction AddToBackStack(string name) { toBackStack = true; return this; }
        /// <summary>
        /// Animations are ignored, so fragments swap with no transition.
        /// </summary>
        public FragmentTransaction SetCustomAnimations(int enter, int exit, int popEnter, int popExit) => this;
        public int Commit() => manager.Commit(ops, toBackStack);
    }
}
