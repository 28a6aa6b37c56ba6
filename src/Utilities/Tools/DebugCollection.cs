using System.Collections.Generic;

namespace Utilities.Tools
{
    /// <summary>
    /// Debug history of the last items (frames, frame times). It keeps at most capacity items and
    /// only while it is enabled; a disabled collection drops everything it is given.
    /// </summary>
    public class DebugCollection
    {
        private readonly Queue<object> _items;
        private readonly int _capacity;
        private readonly object _sync = new object();

        public DebugCollection(int capacity, bool enabled)
        {
            _capacity = capacity;
            Enabled = enabled;
            _items = new Queue<object>(enabled ? capacity : 0);
        }

        public bool Enabled { get; set; }

        public void AddItem(object item)
        {
            if (!Enabled)
            {
                return;
            }

            lock (_sync)
            {
                if (_items.Count >= _capacity)
                {
                    _items.Dequeue();
                }
                _items.Enqueue(item);
            }
        }
    }
}
