/*
 * Renders a text's markdown sections as a vertical stack of views. SetText clears the layout and
 * adds one view per section: a media view for an image or video, a blank view for a divider unless
 * it is suppressed, and a text view for anything else. Consecutive numbered bullets are counted.
 * In each text line, markdown links, bare http(s) URLs and @mentions become CoreClickableSpans.
 * Each span's Argument holds the target, and a tap goes to MarkdownOptions.LinkTapped.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;
using Talrolio.Native.Droid.Controls.Markdown;
using Talrolio.SDK;
using Talrolio.SDK.Models;

namespace Talrolio.Droid
{
    public enum MarkdownFormat
    {
        Standard,
        Remark
    }

    /// <summary>How a markdown block is shown: the room its margins take, the font size, and what a tapped link does.</summary>
    /// <summary>The markdown settings of a view showing every kind of section.</summary>
    public static class MarkdownView
    {
        public const MarkdownFormat AllEnabled = MarkdownFormat.Standard;
    }

    public class MarkdownOptions
    {
        /// <summary>
        /// Each constructor sets only its own value. The other keeps its default: Format Standard,
        /// or margin 0.
        /// </summary>
        public MarkdownOptions(int totalHorizontalMargin)
        {
            TotalHorizontalMargin = totalHorizontalMargin;
        }

        public MarkdownOptions(MarkdownFormat format)
        {
            Format = format;
        }

        public MarkdownFormat Format { get; }
        public int TotalHorizontalMargin { get; set; }
        /// <summary>
        /// Applied as TextView.TextSize, which Android reads in scaled pixels.
        /// </summary>
        public float FontSize { get; set; } = 14;
        public bool SuppressDivider { get; set; }
        public Action<CoreClickableSpan, View> LinkTapped { get; set; }
    }

    /// <summary>A tappable part of a text (a link or an @mention); Argument is its target.</summary>
    public class CoreClickableSpan : ClickableSpan
    {
        public CoreClickableSpan(string argument, Action<CoreClickableSpan, View> tapped)
        {
            Argument = argument;
            Tapped = tapped;
        }

        public string Argument { get; }
        public Action<CoreClickableSpan, View> Tapped { get; }

        public override void OnClick(View widget) => Tapped?.Invoke(this, widget);
    }

    /// <summary>
    /// Shows a text's markdown sections one under another: text, headers and bullets as text
    /// lines (links and @mentions tappable), images and videos as media views.
    /// </summary>
    public class MarkdownLinearLayout : BaseLinearLayout
    {
        static readonly Regex Links = new Regex(@"\[([^\]]+)\]\(([^)]+)\)|(https?://\S+)|(@\w+)");

        public MarkdownLinearLayout(Context context) : base(context) { Orientation = Orientation.Vertical; }
        public MarkdownLinearLayout(Context context, IAttributeSet attrs) : base(context, attrs) { Orientation = Orientation.Vertical; }
        public MarkdownLinearLayout(IntPtr javaReference, JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public void SetText(MarkdownOptions options, string text, List<MarkdownSection> sections)
        {
            // Clearing first makes a repeated call replace the content instead of appending to it.
            RemoveAllViews();
            // With no sections, the raw text becomes a single text line.
            if (sections == null || sections.Count == 0)
            {
                AddText(options, text);
                return;
            }
            int number = 0;
            foreach (var section in sections)
            {
                // The counter grows over a run of numbered bullets and resets on any other kind.
                // For example, number, number, text, number gives 1, 2, then 1.
                number = section.kind == MarkdownSectionKind.bullet_number ? number + 1 : 0;
                switch (section.kind)
                {
                    case MarkdownSectionKind.image:
                    case MarkdownSectionKind.video:
                        var media = new MarkdownMediaView(Context);
                        AddView(media);
                        media.SetMedia(options, section);
                        break;
                    case MarkdownSectionKind.divider:
                        if (!options.SuppressDivider) AddView(new View(Context));
                        break;
                    case MarkdownSectionKind.bullet_text:
                        AddText(options, "• " + section.text);
                        break;
                    case MarkdownSectionKind.bullet_number:
                        AddText(options, number + ". " + section.text);
                        break;
                    default:
                        AddText(options, section.text);
                        break;
                }
            }
        }

        void AddText(MarkdownOptions options, string text)
        {
            // In the displayed text a markdown link is reduced to its label, while URLs and
            // mentions stay as written.
            var plain = Links.Replace(text ?? string.Empty, m => m.Groups[1].Success ? m.Groups[1].Value : m.Value);
            var spannable = new SpannableString(plain);
            int shift = 0;
            foreach (Match m in Links.Matches(text ?? string.Empty))
            {
                var shown = m.Groups[1].Success ? m.Groups[1].Value : m.Value;
                // A markdown link's target is its parenthesised part. A URL or mention is its own
                // target.
                var target = m.Groups[2].Success ? m.Groups[2].Value : m.Value;
                // shift counts the characters removed by earlier link replacements, which maps an
                // index in the original text to one in the displayed text. For "[ab](x.io) @me",
                // the link spans 0 to 2 and shift becomes 8, so "@me" moves from 11 to 3 and spans
                // 3 to 6.
                var start = m.Index - shift;
                spannable.SetSpan(new CoreClickableSpan(target, options.LinkTapped), start, start + shown.Length, SpanTypes.ExclusiveExclusive);
                shift += m.Length - shown.Length;
            }
            var view = new TextView(Context) { TextFormatted = spannable, TextSize = options.FontSize };
            AddView(view);
        }
    }
}
