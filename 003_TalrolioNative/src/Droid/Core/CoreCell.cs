using System;
using Android.Content;
using Android.Views;

namespace Talrolio.Native.Droid
{
    /// <summary>
    /// One row of a list: inflates its layout once, keeps the item it shows, and binds an item to
    /// its controls. A list reuses a cell (its view's ViewHolder tag) for another item of the same
    /// cell type.
    /// </summary>
    public abstract class CoreCell<T> : Java.Lang.Object
    {
        protected CoreCell(string trackPrefix)
        {
            TrackPrefix = trackPrefix;
        }

        public string TrackPrefix { get; }

        public abstract int ResourceID { get; }

        public virtual View View { get; set; }

        public virtual Context Context { get; set; }

        public object Owner { get; set; }

        /// <summary>Background and text colours of a highlighted row (null: not highlighted).</summary>
        public Tuple<Android.Graphics.Color, Android.Graphics.Color> HighlightColors { get; set; }

        public T Data { get; set; }

        public ContainerScope Container => ContainerScope.Instance;

        public ITalrolioApp TalrolioApp => Container.TalrolioApp;

        /// <summary>Inflates the cell's layout and tags the view with the cell.</summary>
        public View CreateView(Context context, ViewGroup parent)
        {
            Context = context;
            View = LayoutInflater.From(context).Inflate(ResourceID, parent, false);
            View.SetTag(Resource.Id.ViewHolder, this);
            OnViewCreated(View);
            return View;
        }

        public virtual void OnViewCreated(View view)
        {
        }

        /// <summary>Called on view creation or on view conversion (a cached view reused), before new data is bound.</summary>
        public virtual void OnViewCreatedOrConverted(IArrayAdapter adapter, int position, View view)
        {
        }

        public abstract void BindData(object owner, Context context, T data);

        public TControl GetControl<TControl>(int id) where TControl : View => View?.FindViewById<TControl>(id);

        public void ExecuteMethod(Action action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethod(methodName, action);

        public System.Threading.Tasks.Task ExecuteMethodAsync(Func<System.Threading.Tasks.Task> action, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteMethodAsync(methodName, action);

        public TResult ExecuteFunction<TResult>(Func<TResult> function, [System.Runtime.CompilerServices.CallerMemberName] string methodName = "") => ExecuteFunction(methodName, function);

        public dynamic ExecuteFunction(string methodName, Func<dynamic> function) => CoreUtility.ExecuteFunction<object>(TrackPrefix + "." + methodName, () => function());

        public void ExecuteMethod(string methodName, Action action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethod(TrackPrefix + "." + methodName, action, onError, logOnError);

        public TResult ExecuteFunction<TResult>(string methodName, Func<TResult> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunction(TrackPrefix + "." + methodName, function, onError, logOnError);

        public System.Threading.Tasks.Task ExecuteMethodAsync(string methodName, Func<System.Threading.Tasks.Task> action, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethodAsync(TrackPrefix + "." + methodName, action, onError, logOnError);

        public System.Threading.Tasks.Task<TResult> ExecuteFunctionAsync<TResult>(string methodName, Func<System.Threading.Tasks.Task<TResult>> function, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunctionAsync(TrackPrefix + "." + methodName, function, onError, logOnError);

        public void ExecuteMethodOnMainThread(string methodName, Action action) => View.Post(() => ExecuteMethod(methodName, action));

        public void LogError(Exception ex, string tag = "") => Container.Track.LogError(ex, TrackPrefix + ":" + tag);
    }
}
