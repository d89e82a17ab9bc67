/*
 * Holds a Dictionary helper that writes a key whether or not it already exists, and a text span
 * that draws a drawable resource inline with text at a fixed height, aligned against the line it
 * sits on.
 */
using System;
using System.Collections.Generic;
using Android.Content;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Text;
using Android.Text.Style;
using Android.Widget;
using Talrolio.Native.Services.MediaUploader;
using Talrolio.SDK;
using Talrolio.SDK.Models;
using Talrolio.SDK.Models.Requests;
using Talrolio.Native.Droid.Core.Controls;
using Android.App;

namespace Talrolio.Native.Droid
{
    public static class DictionaryHelper
    {
        /// <summary>
        /// The indexer setter adds a missing key or overwrites an existing one, so unlike Add a
        /// duplicate key does not throw; a null key still throws.
        /// </summary>
        public static void AddReplace<TKey, TVal>(this Dictionary<TKey, TVal> dictionary, TKey key, TVal val)
        {
            dictionary[key] = val;
        }
    }

    public class EmojiconSpan : DynamicDrawableSpan
    {
        #region Public Constructors

        public EmojiconSpan(Context context, int resourceId, int size, int verticalAlignment, int textSize) :
            base(verticalAlignment)
        {
            mContext = context;
            mResourceId = resourceId;
            // Height and width both start at size; the Drawable getter later recomputes the width
            // from the image's aspect ratio.
            mSize = mHeight = mWidth = size;
            mTextSize = textSize;
        }

        #endregion Public Constructors

        #region Public Properties

        public override Drawable Drawable
        {
            get
            {
                // Loaded once and kept in mDrawable. Width keeps the image's proportions: size 40
                // and an 80×64 image give 40*80/64 = 50. mTop centres it on the text size:
                // textSize 48 gives (48-40)/2 = 4. Any exception leaves mDrawable null, and null
                // is returned.
                if (mDrawable == null)
                {
                    try
                    {
                        mDrawable = mContext.Resources.GetDrawable(mResourceId);
                        mHeight = mSize;
                        mWidth = mHeight * mDrawable.IntrinsicWidth / mDrawable.IntrinsicHeight;
                        mTop = (mTextSize - mHeight) / 2;
                        mDrawable.SetBounds(0, mTop, mWidth, mTop + mHeight);
                    }
                    catch (Exception)
                    {
                    }
                }
                return mDrawable;
            }
        }

        #endregion Public Properties

        #region Public Methods

        public override void Draw(Canvas canvas, Java.Lang.ICharSequence text, int start, int end, float x, int top, int y,
                        int bottom, Paint paint)
        {
            var d = GetCachedDrawable();
            canvas.Save();

            var drawableBottom = bottom - d.Bounds.Bottom;
            // By default the translation puts the bounds' bottom at the line bottom; baseline
            // alignment instead centres the image in the line and removes mTop, e.g. top 0, bottom
            // 60, bounds 4 to 44: 0+30-20-4 = 6.
            if (VerticalAlignment == SpanAlign.Baseline)
            {
                drawableBottom = top + ((bottom - top) / 2) - ((d.Bounds.Bottom - d.Bounds.Top) / 2) - mTop;
            }

            canvas.Translate(x, (float)drawableBottom);
            d.Draw(canvas);
            canvas.Restore();
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Keeps the drawable only through a weak reference; when that reference is missing or
        /// cleared it reads the Drawable property again and wraps the result.
        /// </summary>
        private Drawable GetCachedDrawable()
        {
            Drawable ret = null;

            if (mDrawableRef == null || !mDrawableRef.TryGetTarget(out ret) || ret == null)
            {
                ret = Drawable;
                mDrawableRef = new System.WeakReference<Drawable>(ret);
            }

            return ret;
        }

        #endregion Private Methods

        #region Private Fields

        private Context mContext;
        private int mResourceId;
        private int mSize;
        private int mTextSize;
        private int mHeight;
        private int mWidth;
        private int mTop;

        private Drawable mDrawable = null;
        private System.WeakReference<Drawable> mDrawableRef = null;

        #endregion Private Fields
    }
}
