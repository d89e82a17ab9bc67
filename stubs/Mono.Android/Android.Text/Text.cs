// Stand-in for Android's text types: editable and styled text, text watchers and their event arguments.
using System;
using System.Collections.Generic;
using Java.Lang;

namespace Android.Text
{
    public interface ISpanned : ICharSequence { }
    public interface ISpannable : ISpanned
    {
        void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags);
    }
    public interface IEditable : ISpannable { }

    /// <summary>Text with spans (styles) attached to ranges; only the characters are kept for the screen.</summary>
    public class SpannableString : Java.Lang.Object, ISpannable
    {
        readonly string _text;
        public SpannableString(string text) { _text = text ?? ""; }
        public SpannableString(ICharSequence text) : this(text?.ToString()) { }
        public List<(Java.Lang.Object span, int start, int end)> Spans { get; } = new List<(Java.Lang.Object, int, int)>();
        /// <summary>
        /// Setting a span that is already present adds a second entry here, and the range and flags
        /// go unchecked. Android moves the existing span instead, and throws
        /// IndexOutOfBoundsException for a range outside the text.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) => Spans.Add((what, start, end));
        public void RemoveSpan(Java.Lang.Object what) => Spans.RemoveAll(s => s.span == what);
        public int Length() => _text.Length;
        public char CharAt(int index) => _text[index];
        public override string ToString() => _text;
    }

    public class SpannableStringBuilder : Java.Lang.Object, IEditable
    {
        readonly System.Text.StringBuilder _text = new System.Text.StringBuilder();
        public SpannableStringBuilder() { }
        public SpannableStringBuilder(string text) { _text.Append(text); }
        public SpannableStringBuilder(ICharSequence text) { _text.Append(text?.ToString()); }
        public SpannableStringBuilder Append(string text) { _text.Append(text); return this; }
        public SpannableStringBuilder Append(ICharSequence text) { _text.Append(text?.ToString()); return this; }
        /// <summary>
        /// Spans are dropped in this stub, while Android's SpannableStringBuilder keeps them.
        /// </summary>
        public void SetSpan(Java.Lang.Object what, int start, int end, SpanTypes flags) { }
        public int Length() => _text.Length;
        public char CharAt(int index) => _text[index];
        public override string ToString() => _text.ToString();
    }

    [Flags]
    public enum SpanTypes { ExclusiveExclusive = 33, ExclusiveInclusive = 34, InclusiveExclusive = 17, InclusiveInclusive = 18 }

    [Flags]
    public enum InputTypes
    {
        Null = 0, ClassText = 1, ClassNumber = 2, ClassPhone = 3, ClassDatetime = 4,
        TextVariationEmailAddress = 32, TextVariationPassword = 128, TextVariationVisiblePassword = 144,
        TextFlagCapSentences = 16384, TextFlagAutoCorrect = 32768, TextVariationLongMessage = 80, TextFlagMultiLine = 131072, TextFlagNoSuggestions = 524288,
        NumberFlagDecimal = 8192, TextVariationPersonName = 96, TextFlagCapWords = 8192,
    }

    public interface ITextWatcher : Android.Runtime.IJavaObject
    {
        void AfterTextChanged(IEditable s);
        void BeforeTextChanged(ICharSequence s, int start, int count, int after);
        void OnTextChanged(ICharSequence s, int start, int before, int count);
    }

    public class TextChangedEventArgs : EventArgs
    {
        public TextChangedEventArgs(ICharSequence text, int start, int beforeCount, int afterCount)
        {
            Text = text?.ToString(); Start = start; BeforeCount = beforeCount; AfterCount = afterCount;
        }
        public IEnumerable<char> Text { get; }
        public int Start { get; }
        public int BeforeCount { get; }
        public int AfterCount { get; }
    }

    public class AfterTextChangedEventArgs : EventArgs
    {
        public AfterTextChangedEventArgs(IEditable editable) { Editable = editable; }
        public IEditable Editable { get; }
    }

    public static class TextUtils
    {
        public static bool IsEmpty(string str) => string.IsNullOrEmpty(str);
        /// <summary>
        /// Only the characters are joined here, so the spans of the inputs are lost, while
        /// Android's TextUtils.concat carries them over.
        /// </summary>
        public static ICharSequence ConcatFormatted(params ICharSequence[] text) => new SpannableString(string.Concat(System.Array.ConvertAll(text ?? new ICharSequence[0], t => t?.ToString())));
        public static bool IsEmpty(ICharSequence str) => str == null || str.Length() == 0;

        public sealed class TruncateAt : Java.Lang.Object
        {
            TruncateAt() { }
            public static TruncateAt End { get; } = new TruncateAt();
            public static TruncateAt Middle { get; } = new TruncateAt();
            public static TruncateAt Start { get; } = new TruncateAt();
            public static TruncateAt Marquee { get; } = new TruncateAt();
        }
    }
}
