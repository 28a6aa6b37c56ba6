/*
 * A queue item that runs a function, keeps its return value in Result and then hands it to an
 * optional callback.
 */
using System;

namespace Seldelor.Utilities.WorkingQueue
{
    public class FuncQueueItem<TResult> : QueueItemBase
    {
        internal FuncQueueItem(Func<TResult> func, Action<TResult> callback)
        {
            Function = func;
            Callback = callback;
        }

        private Action<TResult> Callback { get; set; }
        private Func<TResult> Function { get; set; }
        internal TResult Result { get; private set; }

        protected override void Execute()
        {
            // If func throws, the callback never runs and the waiter gets the exception.
            Result = Function();
        }

        protected override void CallbackAction()
        {
            // Runs on the worker thread; a null callback is skipped.
            Callback?.Invoke(Result);
        }
    }
}
