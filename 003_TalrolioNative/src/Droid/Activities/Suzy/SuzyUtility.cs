/*
 * Turns a small markdown-like markup into an Android SpannableString. ParseMarkDown scans the
 * trimmed text once, toggling style flags on marker runs and collecting the plain text between
 * markers. Each run is flushed as an Annotation holding its range in the output, a font type and
 * an underline decoration. After the scan every annotation is applied through ApplyFont, which
 * picks one of four lazily loaded typefaces and optionally underlines. The typefaces are cached in
 * static fields, so whichever instance's Context loads a font first supplies it to all instances.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Text;
using Android.Views;
using Android.Widget;
using Talrolio;
using Talrolio.Droid;

namespace Talrolio.Native.Droid.Activities.Suzy
{
    public class SuzyUtility
    {
        /// <summary>
        /// BOLD_SINGLE and ITALIC1 are both "*", so one star toggles italic, two bold and three
        /// bold italic.
        /// </summary>
        private const string BOLD_SINGLE = "*";
         private const string BOLD = "**";
        private const string BOLDITALIC = "***";

        /// <summary>
        /// UNDERLINE_SINGLE equals ITALIC2, so one underscore toggles italic and two toggle
        /// underline.
        /// </summary>
        private const string UNDERLINE_SINGLE = "_";
        private const string UNDERLINE = "__";

        /// <summary>
        /// A single "~" matches no case in the switch and is kept as ordinary text; only "~~" is a
        /// marker.
        /// </summary>
        private const string STRIKE_SINGLE = "~";
        private const string STRIKE = "~~";

        private const string ITALIC1 = "*";
        private const string ITALIC2 = "_";

        /// <summary>
        /// Shared across all instances and loaded on first use by the Font properties.
        /// </summary>
        private static Typeface _fontRegular = null;
        private static Typeface _fontItalic = null;
        private static Typeface _fontBold = null;
        private static Typeface _fontBoldItalic = null;

        public SuzyUtility(Context context) {
            Context = context;
        }

        public Context Context { get; set; }


        public SpannableString ParseMarkDown(float fontsize, string text) {
        	// The size is converted once through ToSp with this Context and applied to every span.
        	float fontSizeSp = fontsize.ToSp(Context);
            var allText = new StringBuilder();
            var annotations = new List<Annotation>();
            // Null or whitespace-only input skips parsing and returns an empty SpannableString
            // with no spans.
            if (string.IsNullOrWhiteSpace(text) == false) {
                text = text.Trim();
                var inBold = false;
                var inItalic = false;
                var inStrike = false;
                var inUnderline = false;
                var builder = new StringBuilder();
                // Flushes pending text under the current flags. The range is half-open and
                // measured before appending; for example, with allText "Hi " (3 chars) and builder
                // "there", the annotation covers 3 to 8. An empty builder records nothing.
                Action addAnnotation = () => {
                    if (builder.Length > 0) {
                        var start = allText.Length;
                        var end = allText.Length + builder.Length;
                        var a = new Annotation() {
                            start = start,
                            end = end
                        };
                        if (inBold && inItalic) {
                            a.type = "bolditalic";
                        }
                        else if (inBold) {
                            a.type = "bold";
                        }
                        else if (inItalic) {
                            a.type = "italic";
                        }
                        else {
                            a.type = "regular";
                        }
                        if (inUnderline) {
                            a.decoration = "underline";
                        }
                        else {
                            a.decoration = "none";
                        }
                        annotations.Add(a);
                        allText.Append(builder.ToString());
                        builder.Clear();
                    }
                };
                // Markers are read greedily by looking one character ahead, so "___" becomes "__"
                // then "_", and "****" becomes "***" then "*".
                for (var i = 0; i < text.Length; i++) {
                    var c = text[i].ToString();
                    if (c == UNDERLINE_SINGLE) {
                        if (i + 1 < text.Length) {
                            if (text[i + 1].ToString() == UNDERLINE_SINGLE) {
                                c += text[i + 1].ToString();
                                i++;
                            }
                        }
                    }
                    if (c == STRIKE_SINGLE) {
                        if (i + 1 < text.Length) {
                            if (text[i + 1].ToString() == STRIKE_SINGLE) {
                                c += text[i + 1].ToString();
                                i++;
                            }
                        }
                    }
                    // A star pair is formed first and then extended to three by the next check;
                    // for "***", i advances twice and c ends as BOLDITALIC.
                    if (c == BOLD_SINGLE) {
                        if (i + 1 < text.Length) {
                            if (text[i + 1].ToString() == BOLD_SINGLE) {
                                c += text[i + 1].ToString();
                                i++;
                            }
                        }
                    }
                    if (c == BOLD) {
                        if (i + 1 < text.Length) {
                            if (text[i + 1].ToString() == BOLD_SINGLE) {
                                c += text[i + 1].ToString();
                                i++;
                            }
                        }
                    }
                    switch (c) {
                    // Every opening branch flushes pending text first so it keeps the old style.
                    // For example, "a**b**" records "a" as regular, then "b" as bold.
                    case BOLDITALIC: {
                            if (inBold && inItalic) {
                                addAnnotation();
                                inBold = false;
                                inItalic = false;
                            }
                            else {
                                if (builder.Length > 0) {
                                    addAnnotation();
                                }
                                inBold = true;
                                inItalic = true;
                            }
                            break;
                        }
                    case BOLD: {
                            if (inBold) {
                                addAnnotation();
                                inBold = false;
                            }
                            else {
                                if (builder.Length > 0) {
                                    addAnnotation();
                                }
                                inBold = true;
                            }
                            break;
                        }
                    case STRIKE: {
                            if (inStrike) {
                                addAnnotation();
                                inStrike = false;
                            }
                            else {
                                if (builder.Length > 0) {
                                    addAnnotation();
                                }
                                inStrike = true;
                            }
                            break;
                        }
                    case UNDERLINE: {
                            if (inUnderline) {
                                addAnnotation();
                                inUnderline = false;
                            }
                            else {
                                if (builder.Length > 0) {
                                    addAnnotation();
                                }
                                inUnderline = true;
                            }
                            break;
                        }
                    case ITALIC2:
                    case ITALIC1: {
                            if (inItalic) {
                                addAnnotation();
                                inItalic = false;
                            }
                            else {
                                if (builder.Length > 0) {
                                    addAnnotation();
                                }
                                inItalic = true;
                            }
                            break;
                        }
                    default: {
                            // Only a one-character c reaches here, because every multi-character
                            // form built above matches a case.
                            builder.Append(c[0]);
                            break;
                        }
                    }
                }
                // Flags are cleared before the trailing flush, so text after an unclosed marker is
                // unstyled; for example, "**abc" yields "abc" as regular.
                if (builder.Length > 0) {
                    inItalic = false;
                    inBold = false;
                    inStrike = false;
                    inUnderline = false;
                    addAnnotation();
                }
            }
            // The annotation offsets index into allText, which holds the text with all markers
            // removed.
            SpannableString spannableString = new SpannableString(allText.ToString());
            foreach (var annon in annotations) {
                if (string.IsNullOrEmpty(annon.type) == false) {
                    switch (annon.type) {
                    case "bolditalic":
                        ApplyFont(spannableString, annon.start, annon.end, fontSizeSp, true, true, annon.decoration == "underline");
                        break;
                    case "bold":
                        ApplyFont(spannableString, annon.start, annon.end, fontSizeSp, true, false, annon.decoration == "underline");
                        break;
                    case "italic":
                        ApplyFont(spannableString, annon.start, annon.end, fontSizeSp, false, true, annon.decoration == "underline");
                        break;
                    // Covers "regular", the only other type addAnnotation writes.
                    default:
                        ApplyFont(spannableString, annon.start, annon.end, fontSizeSp, false, false, annon.decoration == "underline");
                        break;
                    }
                }
            }
            return spannableString;
        }
        private void ApplyFont(SpannableString spannable, int ixStart, int ixEnd, float fontSizeSp, bool bold, bool italic, bool underline) {
            // Underline is applied separately from the typeface, so any of the four fonts can also
            // be underlined.
            if (underline) {
                spannable.SetRangeDecoration(ixStart, ixEnd, true);
            }
            if (bold && italic) {
                spannable.SetRangeFont(ixStart, ixEnd, FontBoldItalic, fontSizeSp);
            }
            else if (bold) {
                spannable.SetRangeFont(ixStart, ixEnd, FontBold, fontSizeSp);
            }
            else if (italic) {
                spannable.SetRangeFont(ixStart, ixEnd, FontItalic, fontSizeSp);
            }
            else {
                spannable.SetRangeFont(ixStart, ixEnd, FontRegular, fontSizeSp);
            }
        }
        public Typeface FontRegular {
            get {
                // The ?? caches only a non-null font; if GetFont returns null, it is called again
                // on the next access.
                return _fontRegular = _fontRegular ?? FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_REGULAR);
            }
        }
        public Typeface FontItalic {
            get {
                return _fontItalic = _fontItalic ?? FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_ITALIC);
            }
        }
        public Typeface FontBold {
            get {
                return _fontBold = _fontBold ?? FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD);
            }
        }
        public Typeface FontBoldItalic {
            get {
                return _fontBoldItalic = _fontBoldItalic ?? FontLoader.GetFont(Context.Assets, CoreAssumptions.FONT_BOLD_ITALIC);
            }
        }

        /// <summary>
        /// One styled run: start is inclusive and end exclusive in the parsed text, type is one of
        /// bolditalic, bold, italic or regular, and decoration is underline or none.
        /// </summary>
        public class Annotation
        {
            public int start { get; set; }
            public int end { get; set; }
            public String type { get; set; }
            public String decoration { get; set; }
        }
    }
}
