/*
 * A text span with a transparent, zero-width drawable that draws nothing and whose height is the
 * given size. The drawable is created lazily on first access, with its bounds centred vertically
 * against the text size. It is then cached for later calls.
 */
namespace Talrolio.Native.Droid
{
	using System;

	using Android.Content;
	using Android.Graphics;
	using Android.Graphics.Drawables;
	using Android.Text.Style;
	using Android.Util;
	using Java.Lang;

	using Talrolio;

	public class EmojiconEmptySpan : DynamicDrawableSpan
	{
		private Context mContext;
		private int mSize;
		private int mTextSize;
		private int mHeight;
		private int mWidth;
		private int mTop;
		private Drawable mDrawable;
		private System.WeakReference<Drawable> mDrawableRef;

		public EmojiconEmptySpan(Context context, int size, int verticalAlignment, int textSize) : base(verticalAlignment)
		{
			mContext = context;
			mTextSize = textSize;
			mWidth = mHeight = mSize = size;
		}

		public override Drawable Drawable
		{
			get
			{
				if (mDrawable == null)
				{
					try
					{
						mDrawable = new ColorDrawable(Color.Transparent);

						mHeight = mSize;
						mWidth = 0;
						// Centres the empty drawable on the text: textSize 40 and size 32 give
						// mTop (40 - 32) / 2 = 4 and bounds (0, 4, 0, 36).
						mTop = (mTextSize - mHeight) / 2;
						mDrawable.SetBounds(0, mTop, mWidth, mTop + mHeight);
					}
					catch
					{
					}
				}
				return mDrawable;
			}
		}


		private Drawable GetCachedDrawable()
		{
			Drawable drawable = null;
			// Rebuilds the drawable and its weak reference only when no reference exists yet or
			// its target has been collected.
			if (mDrawableRef == null || !mDrawableRef.TryGetTarget(out drawable) || drawable == null)
			{
				drawable = Drawable;
				mDrawableRef = new System.WeakReference<Drawable>(drawable);
			}
			return drawable;
		}
	}
}
