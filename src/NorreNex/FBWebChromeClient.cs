/*
 * Shows page load progress in the parent activity's title and progress bar, then the page URL once
 * loading completes.
 */
using System;

using Android.Webkit;
using Android.App;

namespace NorreNex
{
    public class FBWebChromeClient : WebChromeClient
    {
        Activity mParentActivity;

        public FBWebChromeClient (Activity parentActivity) : base()
        {
            mParentActivity = parentActivity;
        }

        //////////////////////////////////
        /// WebChromeClient overrides

        public override void OnProgressChanged(WebView view, int newProgress)
        {
            mParentActivity.Title = String.Format("Loading {0}%", newProgress);
            // newProgress runs 0 to 100 and is scaled by 100, so 100% gives 10000, the top of the
            // activity's progress range.
            mParentActivity.SetProgress(newProgress * 100);
            if (newProgress == 100)
            {
                mParentActivity.Title = view.Url;
            }
        }
    }
}
