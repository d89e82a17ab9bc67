// Stand-in for Android's WebView: keeps the address it was told to load (and its history); pages are not fetched or drawn.
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Util;

namespace Android.Webkit
{
    public class WebView : Android.Widget.FrameLayout
    {
        readonly List<string> _history = new List<string>();

        public WebView(Context context) : base(context) { }
        public WebView(Context context, IAttributeSet attrs) : base(context, attrs) { }

        public string Url => _history.Count > 0 ? _history[_history.Count - 1] : null;
        public WebSettings Settings { get; } = new WebSettings();
        public WebViewClient Client { get; private set; }

        public void SetWebViewClient(WebViewClient client) => Client = client;

        public void LoadUrl(string url)
        {
            // Unlike Android, where LoadUrl does not consult ShouldOverrideUrlLoading, this stub
            // asks the client first and, on true, records no history entry.
            if (Client != null && Client.ShouldOverrideUrlLoading(this, url)) return;
            _history.Add(url);
            Client?.OnPageFinished(this, url);
        }

        public bool CanGoBack() => _history.Count > 1;
        public void GoBack() { if (CanGoBack()) _history.RemoveAt(_history.Count - 1); }

        /// <summary>What AndroidHost prints: the page's address.</summary>
        public override string Describe() => "url=" + Url;
    }

    public class WebSettings : Java.Lang.Object
    {
        public bool JavaScriptEnabled { get; set; }
        public bool DomStorageEnabled { get; set; }
    }

    public class WebViewClient : Java.Lang.Object
    {
        public virtual bool ShouldOverrideUrlLoading(WebView view, string url) => false;
        public virtual void OnPageFinished(WebView view, string url) { }
    }
}
