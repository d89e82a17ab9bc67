/*
 * Runs a stored action once, when the object is disposed; later Dispose calls do nothing.
 */
namespace Talrolio.Native.RTC {
    using System;
    using System.Threading;

    internal class DisposableAction : IDisposable {
        private Action<Object> _action;
        private readonly Object _state;

        /// <summary>
        /// Wraps the parameterless action as the state object, so both constructors share the one
        /// invoke path.
        /// </summary>
        public DisposableAction(Action action)
            : this((state) => ((Action)state).Invoke(), action) {
        }

        public DisposableAction(Action<Object> action, Object state) {
            _action = action;
            _state = state;
        }

        protected virtual void Dispose(bool disposing) {
            if (disposing) {
                // The atomic swap to a no-op means that only one of several Dispose calls, even
                // concurrent ones, gets and runs the original action.
                var action = Interlocked.Exchange(ref _action, (state) => { });
                action(_state);
            }
        }

        public void Dispose() {
            Dispose(true);
        }

        public static readonly DisposableAction Empty = new DisposableAction(() => { });
    }
}
