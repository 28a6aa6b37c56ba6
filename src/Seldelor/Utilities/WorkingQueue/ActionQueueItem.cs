/*
 * A queue item that passes the element it carries to an action. Its callback step does nothing, so
 * processing the item is just that one call.
 */
using System;

namespace Seldelor.Utilities.WorkingQueue
{
    public class ActionQueueItem<T> : QueueItemBase
    {
        internal ActionQueueItem(Action<T> action, T element)
        {
            Action = action;
            Element = element;
        }

        private Action<T> Action { get; set; }
        public T Element { get; }

        protected override void Execute()
        {
            Action(Element);
        }

        protected override void CallbackAction()
        {
        }

        public override string ToString()
        {
            return $"ActionItem: {Element}";
        }
    }
}
