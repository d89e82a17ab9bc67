/*
 * Small helpers for Android views. They set a view's visibility, size, weight and relative rules,
 * turn hex strings into colours, load, turn upright and resize bitmaps, style ranges of spannable
 * text, convert dp and sp to pixels, and hide the keyboard when a text field's return key is
 * pressed. The layout size helpers turn dp into pixels with ToDip. They keep a view's existing
 * layout params of the right kind, or else build that kind from what the view has.
 */
using System;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Text;
using Android.Text.Style;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// Helpers on views, colours, text and sizes.
    /// </summary>
    public static class _ViewExtensions
    {
        /// <summary>Gone takes no room; visible again when false.</summary>
        public static void SetVisible(this View view, bool visible) => view.Visibility = visible ? ViewStates.Visible : ViewStates.Gone;

        /// <summary>
        /// Same as SetGone(true): the view is hidden and takes no room.
        /// </summary>
        public static void SetGone(this View view) => view.SetGone(true);

        /// <summary>
        /// The action runs on the UI thread, wrapped by CoreUtility.ExecuteMethod under the given
        /// method name.
        /// </summary>
        public static void ExecuteMethodOnMainThread(this Activity activity, string methodName, Action action) => activity.RunOnUiThread(() => CoreUtility.ExecuteMethod(methodName, action));

        public static void SetGone(this View view, bool gone) => view.Visibility = gone ? ViewStates.Gone : ViewStates.Visible;

        /// <summary>Hidden keeps its room; visible again when false.</summary>
        public static void SetHidden(this View view, bool hidden) => view.Visibility = hidden ? ViewStates.Invisible : ViewStates.Visible;

        /// <summary>"#RRGGBB" or "#AARRGGBB" to a colour.</summary>
        public static Color ConvertHexToColor(this string hex) => Color.ParseColor(hex);

        /// <summary>
        /// A plain drawable filled with the colour; the hex string follows the rules of
        /// ConvertHexToColor.
        /// </summary>
        public static Android.Graphics.Drawables.Drawable ConvertHexToDrawable(this string hex) => new Android.Graphics.Drawables.ColorDrawable(hex.ConvertHexToColor());

        /// <summary>
        /// Loads the picture at the path no larger than it needs to be for the given bounds (sampling
        /// down by powers of two), turned upright when its EXIF orientation says it was taken sideways.
        /// </summary>
        public static Bitmap LoadBitmapRotateIfNeeded(this string path, int maxWidth, int maxHeight)
        {
            // The first decode reads only the picture's width and height, without loading its
            // pixels.
            var bounds = new BitmapFactory.Options { InJustDecodeBounds = true };
            BitmapFactory.DecodeFile(path, bounds);
            var sample = 1;
            // The sample is doubled while halving it once more would still leave a side at or
            // above its bound. For example, 4000×3000 with bounds 1000×1000 goes 1, 2, 4 and stops
            // there, because 4000/8 is 500, so the picture decodes at about 1000×750.
            while (bounds.OutWidth / (sample * 2) >= maxWidth || bounds.OutHeight / (sample * 2) >= maxHeight)
            {
                sample *= 2;
            }
            var bitmap = BitmapFactory.DecodeFile(path, new BitmapFactory.Options { InSampleSize = sample });
            if (bitmap == null)
            {
                // A file that cannot be decoded gives null, before the EXIF data is read.
                return null;
            }
            var orientation = new Android.Media.ExifInterface(path).GetAttributeInt(Android.Media.ExifInterface.TagOrientation, 1);
            // EXIF orientation 6, 3 and 8 turn into 90, 180 and 270 degrees clockwise; any other
            // value, including the default of 1, leaves the bitmap as decoded.
            var degrees = orientation == 6 ? 90 : orientation == 3 ? 180 : orientation == 8 ? 270 : 0;
            if (degrees == 0)
            {
                return bitmap;
            }
            var matrix = new Matrix();
            matrix.PostRotate(degrees);
            return Bitmap.CreateBitmap(bitmap, 0, 0, bitmap.Width, bitmap.Height, matrix, true);
        }

        /// <summary>Scales the bitmap to cover width×height and cuts the middle out.</summary>
        public static Bitmap ResizeCenterCrop(this Bitmap source, int width, int height, bool recycleSource)
        {
            // The larger of the two ratios lets the scaled picture cover both sides. For example,
            // 400×200 into 100×100 gives 0.5, so the picture scales to 200×100 and the crop starts
            // at x 50, y 0.
            var scale = Math.Max((float)width / source.Width, (float)height / source.Height);
            var scaled = Bitmap.CreateScaledBitmap(source, (int)Math.Ceiling(source.Width * scale), (int)Math.Ceiling(source.Height * scale), true);
            var cropped = Bitmap.CreateBitmap(scaled, (scaled.Width - width) / 2, (scaled.Height - height) / 2, width, height);
            // The source is recycled only when it is not the bitmap being returned, so the result
            // stays usable.
            if (recycleSource && source != cropped)
            {
                source.Recycle();
            }
            return cropped;
        }

        /// <summary>Size in dp (MatchParent and WrapContent pass through); null leaves that side as it is.</summary>
        static int Size(Context context, int value) => value < 0 ? value : value.ToDip(context);

        public static void SetLinearLayoutSize(this View view, Context context, int? width = null, int? height = null, int? size_mod = null)
        {
            // Keeps LinearLayout params the view already has; any other params become LinearLayout
            // ones with the same size, and a view with none starts at match-parent width and
            // wrap-content height.
            var layout = view.LayoutParameters as LinearLayout.LayoutParams ?? new LinearLayout.LayoutParams(view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent));
            if (width.HasValue) layout.Width = Size(context, width.Value);
            if (height.HasValue) layout.Height = Size(context, height.Value);
            // size_mod is applied after height, so when both are given it decides the height.
            if (size_mod.HasValue) layout.Height = Size(context, size_mod.Value);
            view.LayoutParameters = layout;
        }

        public static void SetLinearLayoutWeight(this View view, Context context, float weight)
        {
            // With no layout params the view starts at width 0 and match-parent height, so the
            // weight sets how much of the row it takes.
            var layout = view.LayoutParameters as LinearLayout.LayoutParams ?? new LinearLayout.LayoutParams(view.LayoutParameters ?? new ViewGroup.LayoutParams(0, ViewGroup.LayoutParams.MatchParent));
            layout.Weight = weight;
            view.LayoutParameters = layout;
        }

        public static void SetRelativeLayoutSize(this View view, Context context, int? width = null, int? height = null)
        {
            var layout = view.LayoutParameters as RelativeLayout.LayoutParams ?? new RelativeLayout.LayoutParams(view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            if (width.HasValue) layout.Width = Size(context, width.Value);
            if (height.HasValue) layout.Height = Size(context, height.Value);
            view.LayoutParameters = layout;
        }

        public static void SetRelativeLayoutRule(this View view, Context context, LayoutRules rule, int anchor = -1)
        {
            var layout = view.LayoutParameters as RelativeLayout.LayoutParams ?? new RelativeLayout.LayoutParams(view.LayoutParameters ?? new ViewGroup.LayoutParams(ViewGroup.LayoutParams.WrapContent, ViewGroup.LayoutParams.WrapContent));
            // The anchor defaults to -1; the rule is added to the view's RelativeLayout params,
            // which are created here if the view has others or none.
            layout.AddRule(rule, anchor);
            view.LayoutParameters = layout;
        }

        /// <summary>The bitmap scaled to fit inside width×height keeping its shape (never enlarged).</summary>
        public static Bitmap ResizeAspectFit(this Bitmap source, int width, int height, bool recycleSource = false)
        {
            // The smaller ratio makes both sides fit, and capping it at 1 means the bitmap is
            // never enlarged. For example, 2000×1000 into 500×500 gives 0.25 and a 500×250 result.
            var scale = Math.Min(1f, Math.Min((float)width / source.Width, (float)height / source.Height));
            // Already fits: the source itself comes back, and it is not recycled even when
            // recycleSource is set.
            if (scale >= 1f) return source;
            // Each side is at least one pixel, so a very thin picture still gives a valid bitmap.
            var scaled = Bitmap.CreateScaledBitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale)), true);
            if (recycleSource) source.Recycle();
            return scaled;
        }

        /// <summary>Emoji in the text are drawn by the system font at the text's size; nothing to replace.</summary>
        public static SpannableString EnsureEmojis(this SpannableString text, Context context, int textSize) => text;

        public static void OnReturnDismiss(this TextView field) => field.EditorAction += (sender, e) =>
        {
            // Only Done, Go and Send are handled; any other action keeps its default behaviour and
            // leaves the keyboard up.
            e.Handled = e.ActionId == Android.Views.InputMethods.ImeAction.Done || e.ActionId == Android.Views.InputMethods.ImeAction.Go || e.ActionId == Android.Views.InputMethods.ImeAction.Send;
            if (e.Handled)
            {
                var imm = (Android.Views.InputMethods.InputMethodManager)field.Context.GetSystemService(Context.InputMethodService);
                imm?.HideSoftInputFromWindow(field.WindowToken, 0);
            }
        };

        /// <summary>
        /// Density-independent pixels to device pixels, rounded; for example, 16 at a density of
        /// 2.0 gives 32.
        /// </summary>
        public static int ToDip(this int value, Context context) => (int)Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Dip, value, context.Resources.DisplayMetrics));

        public static float ToDip(this float value, Context context) => TypedValue.ApplyDimension(ComplexUnitType.Dip, value, context.Resources.DisplayMetrics);

        /// <summary>
        /// Scaled pixels also follow the user's font size setting, so text sizes grow with it.
        /// </summary>
        public static int ToSp(this int value, Context context) => (int)Math.Round(TypedValue.ApplyDimension(ComplexUnitType.Sp, value, context.Resources.DisplayMetrics));

        public static float ToSp(this float value, Context context) => TypedValue.ApplyDimension(ComplexUnitType.Sp, value, context.Resources.DisplayMetrics);

        public static int GetScreenWidth(this Context context) => context.Resources.DisplayMetrics.WidthPixels;

        public static int GetScreenHeight(this Context context) => context.Resources.DisplayMetrics.HeightPixels;

        /// <summary>Draws the range [start, end) in the font at the size (pixels).</summary>
        public static void SetRangeFont(this SpannableString text, int start, int end, Typeface font, float size)
        {
            // Both spans are exclusive at their ends, so text typed at either edge of the range
            // does not take on the font or size.
            text.SetSpan(new TypefaceSpan(font), start, end, SpanTypes.ExclusiveExclusive);
            text.SetSpan(new AbsoluteSizeSpan((int)size), start, end, SpanTypes.ExclusiveExclusive);
        }

        public static void SetRangeDecoration(this SpannableString text, int start, int end, bool underline)
        {
            if (underline)
            {
                text.SetSpan(new UnderlineSpan(), start, end, SpanTypes.ExclusiveExclusive);
            }
        }

        /// <summary>
        /// Styles the first occurrence of part within fullText: typeface style, colour, font and,
        /// when given, text size.
        /// </summary>
        public static void SetStyleSpan(this ISpannable text, string fullText, string part, TypefaceStyle style, Color color, Typeface typeface, float textSize = 0f)
        {
            // Finds the first match by ordinal comparison; a null or empty part, or one not found,
            // leaves the text unstyled. The index is taken in fullText, so fullText must hold the
            // same characters as the spannable.
            var start = string.IsNullOrEmpty(part) ? -1 : fullText.IndexOf(part, StringComparison.Ordinal);
            if (start < 0) return;
            var end = start + part.Length;
            text.SetSpan(new StyleSpan(style), start, end, SpanTypes.ExclusiveExclusive);
            text.SetSpan(new ForegroundColorSpan(color), start, end, SpanTypes.ExclusiveExclusive);
            // A textSize of zero or less leaves the text's own size.
            if (textSize > 0)
            {
                text.SetSpan(new AbsoluteSizeSpan((int)textSize), start, end, SpanTypes.ExclusiveExclusive);
            }
        }
    }
}
