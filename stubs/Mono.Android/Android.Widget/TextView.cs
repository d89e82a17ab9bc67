// Stand-in for Android's TextView: a view that keeps its text (plain or styled), hint, colour and editor-action listeners.
using System;
using Android.Content;
using Android.Graphics;
using Android.Util;
using Android.Views;
using Android.Views.InputMethods;

namespace Android.Widget
{
    public class TextView : View
    {
        Java.Lang.ICharSequence _text = new Java.Lang.String("");

        public TextView(Context context) : base(context) { }

        public TextView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            if (attrs == null) return;
            var text = attrs.GetAttributeValue(AttributeSet.AndroidNs, "text");
            if (text != null) Text = context.Resources.Text(text);
            var hint = attrs.GetAttributeValue(AttributeSet.AndroidNs, "hint");
            if (hint != null) Hint = context.Resources.Text(hint);
        }

        public TextView(Context context, IAttributeSet attrs, int defStyleAttr) : this(context, attrs) { }

        protected TextView(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer) { }

        public virtual string Text
        {
            get => _text.ToString();
            set => TextFormatted = new Java.Lang.String(value ?? "");
        }

        public Java.Lang.ICharSequence TextFormatted
        {
            get => _text;
            set
            {
                var before = _text.ToString();
                _text = value ?? new Java.Lang.String("");
                if (before != _text.ToString()) OnTextChanged(before);
            }
        }

        /// <summary>
        /// The buffer type is ignored, so this behaves like the plain Text setter.
        /// </summary>
        public void SetText(string text, BufferType type) => Text = text;
        public void SetText(int resid) => Text = Context.Resources.GetString(resid);
        public void SetText(Java.Lang.ICharSequence text, BufferType type) => TextFormatted = text;
        public void Append(string text) => Text += text;

        public string Hint { get; set; }
        public Java.Lang.ICharSequence HintFormatted { get => new Java.Lang.String(Hint ?? ""); set => Hint = value?.ToString(); }
        public int Length() => Text.Length;
        public float TextSize { get; set; } = 14;
        /// <summary>
        /// The unit is ignored and the size is kept as given, unlike Android, which converts it by
        /// the unit.
        /// </summary>
        public void SetTextSize(ComplexUnitType unit, float size) => TextSize = size;
        public Color CurrentTextColor { get; private set; } = Color.Black;
        public void SetTextColor(Color color) => CurrentTextColor = color;
        /// <summary>
        /// Empty in this stub, unlike Android, which applies the colour; the ColorStateList
        /// overload below is empty as well.
        /// </summary>
        public void SetHintTextColor(Color color) { }
        public void SetTextColor(Android.Content.Res.ColorStateList colors) { }
        public Typeface Typeface { get; set; }
        public void SetTypeface(Typeface tf, TypefaceStyle style) => Typeface = tf;
        public GravityFlags Gravity { get; set; }
        public int MaxLines { get; set; } = int.MaxValue;
        public void SetMaxLines(int maxLines) => MaxLines = maxLines;
        /// <summary>
        /// SetLines and both SetSingleLine overloads do nothing here, unlike Android, where they
        /// change how many lines the view shows.
        /// </summary>
        public void SetLines(int lines) { }
        public void SetSingleLine(bool singleLine) { }
        public void SetSingleLine() { }
        /// <summary>
        /// Counts newline-separated pieces of the text, unlike Android, which counts laid-out lines
        /// after wrapping.
        /// </summary>
        public int LineCount => Text.Split('\n').Length;
        public Android.Text.TextUtils.TruncateAt Ellipsize { get; set; }
        public Android.Text.InputTypes InputType { get; set; }
        public ImeAction ImeOptions { get; set; }
        public Android.Text.Method.IMovementMethod MovementMethod { get; set; }
        public Android.Text.Method.ITransformationMethod TransformationMethod { get; set; }
        /// <summary>
        /// The compound drawables and line spacing are not applied in this stub.
        /// </summary>
        public void SetCompoundDrawablesWithIntrinsicBounds(int left, int top, int right, int bottom) { }
        public void SetCompoundDrawablesWithIntrinsicBounds(Android.Graphics.Drawables.Drawable left, Android.Graphics.Drawables.Drawable top, Android.Graphics.Drawables.Drawable right, Android.Graphics.Drawables.Drawable bottom) { }
        public void SetLineSpacing(float add, float mult) { }
        public Android.Text.IEditable EditableText => TextFormatted as Android.Text.IEditable;

        public event EventHandler<Android.Text.TextChangedEventArgs> TextChanged;
        public event EventHandler<Android.Text.AfterTextChangedEventArgs> AfterTextChanged;
        public event EventHandler<Android.Text.TextChangedEventArgs> BeforeTextChanged;
        public event EventHandler<EditorActionEventArgs> EditorAction;

        readonly System.Collections.Generic.List<Android.Text.ITextWatcher> _watchers = new System.Collections.Generic.List<Android.Text.ITextWatcher>();
        public void AddTextChangedListener(Android.Text.ITextWatcher watcher) => _watchers.Add(watcher);
        public void RemoveTextChangedListener(Android.Text.ITextWatcher watcher) => _watchers.Remove(watcher);

        protected virtual void OnTextChanged(string before)
        {
            var now = _text;
            BeforeTextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(new Java.Lang.String(before), 0, before.Length, now.Length()));
            foreach (var w in _watchers.ToArray()) w.OnTextChanged(now, 0, before.Length, now.Length());
            TextChanged?.Invoke(this, new Android.Text.TextChangedEventArgs(now, 0, before.Length, now.Length()));
            foreach (var w in _watchers.ToArray()) w.AfterTextChanged(now as Android.Text.IEditable);
            AfterTextChanged?.Invoke(this, new Android.Text.AfterTextChangedEventArgs(now as Android.Text.IEditable));
        }

        /// <summary>The editor action (the keyboard's return key); true when a handler took it.</summary>
        public bool OnEditorAction(ImeAction action)
        {
            var args = new EditorActionEventArgs(true, action, null);
            if (EditorAction == null) return false;
            EditorAction(this, args);
            return args.Handled;
        }

        public override string Describe()
        {
            var text = Text;
            var s = "\"" + text.Replace("\n", "\\n") + "\"";
            if (text.Length == 0 && !string.IsNullOrEmpty(Hint)) s += " hint \"" + Hint + "\"";
            if (!Enabled) s += " (disabled)";
            return s;
        }

        public enum BufferType { Normal, Spannable, Editable }

        public class EditorActionEventArgs : EventArgs
        {
            public EditorActionEventArgs(bool handled, ImeAction actionId, KeyEvent e) { Handled = handled; ActionId = actionId; Event = e; }
            public bool Handled { get; set; }
            public ImeAction ActionId { get; }
            public KeyEvent Event { get; }
        }
    }
}
