/*
 * Runs subclass methods through CoreUtility's wrappers, naming each call "prefix.method" for the
 * log. The OrSkip variants keep a set per instance of method names that are running, so a second
 * call with the same name returns at once without running while the first has not finished.
 * Subclasses release resources by overriding Dispose(bool).
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Talrolio.SDK;

namespace Talrolio.Native
{
    /// <summary>
    /// Base of the app's plain classes: runs their methods through CoreUtility under the class's
    /// track prefix, and lets a methodName skip a call while it is still running.
    /// </summary>
    public abstract class BaseClass : IDisposable
    {
        /// <summary>
        /// Holds bare method names, not prefixed ones, and is touched only under its own lock.
        /// </summary>
        readonly HashSet<string> _running = new HashSet<string>();

        protected BaseClass(string trackPrefix)
        {
            TrackPrefix = trackPrefix;
        }

        public string TrackPrefix { get; set; }


        /// <summary>
        /// With prefix "ConversationViewModel" and "Start" this gives
        /// "ConversationViewModel.Start".
        /// </summary>
        protected string Name(string methodName) => TrackPrefix + "." + methodName;

        public void ExecuteMethod(string methodName, Action method, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethod(Name(methodName), method, onError, logOnError);

        public T ExecuteFunction<T>(string methodName, Func<T> method, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunction(Name(methodName), method, onError, logOnError);

        public Task ExecuteMethodAsync(string methodName, Func<Task> method, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteMethodAsync(Name(methodName), method, onError, logOnError);

        public Task<T> ExecuteFunctionAsync<T>(string methodName, Func<Task<T>> method, Action<Exception> onError = null, bool logOnError = true)
            => CoreUtility.ExecuteFunctionAsync(Name(methodName), method, onError, logOnError);

        /// <summary>Runs the function under the name, letting its exception reach the caller after logging it.</summary>
        public async Task<T> ExecuteThrowingFunction<T>(string methodName, Func<Task<T>> function)
        {
            try
            {
                return await function();
            }
            catch (Exception ex)
            {
                // Throwing the caught exception inside ExecuteMethod makes CoreUtility log it
                // under this name; throw; then rethrows it with its stack trace.
                CoreUtility.ExecuteMethod(Name(methodName), () => throw ex);
                throw;
            }
        }

        /// <summary>Runs the action unless the same methodName of this object is still running.</summary>
        public void ExecuteMethodOrSkip(string methodName, Action method, Action<Exception> onError = null, bool logOnError = true)
        {
            lock (_running)
            {
                // Add returns false when the name is already there, so the call is skipped. The
                // lock covers only the set, not the call.
                if (!_running.Add(methodName)) return;
            }
            try
            {
                ExecuteMethod(methodName, method, onError, logOnError);
            }
            finally
            {
                // Removal in finally frees the name for the next call however the run ends.
                lock (_running) _running.Remove(methodName);
            }
        }

        public async Task ExecuteMethodOrSkipAsync(string methodName, Func<Task> method, Action<Exception> onError = null, bool logOnError = true)
        {
            lock (_running)
            {
                // The name stays in the set across awaits until the task ends, so a call made
                // while the first is awaiting is skipped.
                if (!_running.Add(methodName)) return;
            }
            try
            {
                await ExecuteMethodAsync(methodName, method, onError, logOnError);
            }
            finally
            {
                lock (_running) _running.Remove(methodName);
            }
        }

        /// <summary>
        /// Tags are written as prefix:tag.
        /// </summary>
        public void LogError(Exception ex, string tag = "") => Container.Track.LogError(ex, TrackPrefix + ":" + tag);
        public void LogWarning(string message, string tag = "") => Container.Track.LogWarning(message, TrackPrefix + ":" + tag);
        public void LogTrace(string message, string tag = "") => Container.Track.LogTrace(TrackPrefix + ":" + tag + " " + message);

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }
}
