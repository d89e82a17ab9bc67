/*
 * Renders a bulletin section's text and its sub-sections as markdown in a single layout. When a
 * link in that text is tapped, the link's argument is handed to the view platform to open as a URL
 * or deep link.
 */
using Akavache;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using Talrolio.Droid;
using Talrolio.SDK.Models;
using Java.Lang;
using Suzy.SDK;

namespace Talrolio.Native.Droid
{
    public class CellBulletinTextDetail : CoreCell<BulletinSection>
    {
        public CellBulletinTextDetail () : base ("CellBulletinTextDetail") {}
        
        public override int ResourceID => Resource.Layout.CellBulletinTextDetail;
        
        protected MarkdownLinearLayout lblText => GetControl<MarkdownLinearLayout>(Resource.Id.lblText);
        
        private bool _initialized;

        /// <summary>
        /// Built once per cell instance and reused on every bind.
        /// </summary>
        private MarkdownOptions _bodyOptions;
        
        private void EnsureInitialized ()
        {
            ExecuteMethod(nameof(EnsureInitialized), () =>
            {
                if (_initialized) return;

                _initialized = true;

                // The options set a font size of 16, keep the divider, and route link taps to
                // OnLinkTapped.
                _bodyOptions = new MarkdownOptions(35)
                {
                    FontSize = 16,
                    SuppressDivider = false,
                    LinkTapped = OnLinkTapped
                };
            });
        }

        public override void BindData (object owner, Context context, BulletinSection data)
        {
            ExecuteMethod(nameof(BindData), () =>
            {
                EnsureInitialized();

                Data = data;
                
                // The shared options are passed on each call, so the font size and link handler
                // are the same for every section this cell shows.
                lblText.SetText(_bodyOptions, data.text, data.sections);
            });
        }

        protected void OnLinkTapped (CoreClickableSpan span, View view)
        {
            ExecuteMethod(nameof(OnLinkTapped), () =>
            {
                Container.ViewPlatform.OpenUrlOrDeepLink(span.Argument);
            });
        }
    }
}
