using System.Collections.Generic;
using System.Linq;
using Quasaren.Common.Base.DataStream;
using Quasaren.Common.Interfaces.NBuffer;

namespace Quasaren.Devices
{
    /// <summary>
    /// Данные - видеокадр, 
    /// Перед видеокадром - гарантано все остальные кадры
    /// Могут быть потери в I-кадрах. (Исключить потерю по количеству)
    /// 
    /// Все, кроме I-кадров по времени  - отложить до момента готовности I кадра
    /// I-кадр нет смысла отправлять в превью и остальные - они не смогут быть восстановлены
    /// Если I-кадры не соответствуют промежутку - то в источнике проблемы
    /// </summary>
    public class PreBuffer
    {
        public int SecondsCapacity
        {
            get { return secondsCapacity; }
            set { secondsCapacity = value; }
        }

        int secondsCapacity = 3;

        Queue<IDataItem> queue = new Queue<IDataItem>();
        /// <summary>
        /// Cообщает о добавленом или измененом видеокадре (скорее всего I-кадре для доступа к данным в нем).
        /// </summary>
        public List<IDataItem> AddFrame(IDataItem item)
        {
            // Null items are ignored and never enter the queue.
            if (item == null) return null;
            // The lock is reentrant, so IsOverload and Clip can take it again from inside here.
            lock (queue)
            {
                queue.Enqueue(item);
                // The check runs after every enqueue. A batch is returned only when the buffer
                // overflows. Otherwise the caller gets null, not an empty list.
                if (IsOverload)
                {
                    return Clip();
                }
                return null;
            }
        }
        /// <summary>
        /// По очереди вылетает самый первый добавленный.
        /// </summary>
        public IDataItem GetFrame()
        {
            lock (queue)
            {
                if (queue.Count > 0)
                    return queue.Dequeue();                    
            }
            return null;
        }
        /// <summary>
        /// Выгребает все в одну пачку. 
        /// </summary>
        public List<IDataItem> Flush()
        {
            List<IDataItem> items = new List<IDataItem>();
            lock (queue)
            {
                while (queue.Count > 0)
                    items.Add(queue.Dequeue());
            }
            return items;
        }
        /// <summary>
        /// Выгребает все в одну пачку до первого видеокадра в очереди.
        /// Если видеокадров нет и все лимиты выполнены, выгребает все.
        /// </summary>
        public List<IDataItem> Clip()
        {
            List<IDataItem> items = new List<IDataItem>();
            lock (queue)
            {
                while (queue.Count > 0)
                {
                    // Dequeues while still overloaded or while the head is not a full frame. The
                    // queue is left starting at a full frame once the limit holds again. Example
                    // with capacity 3, full frames at 0 s and 4 s and the last item at 7.5 s: the
                    // 0–4 s items are returned, and the queue starts at the 4 s frame.
                    if (!IsOverload && queue.Peek().IsFullFrame)
                        break;
                    items.Add(queue.Dequeue());
                }
            }
            return items;
        }
        /// <summary>
        /// Какой промежуток времени занимают кадры в очереди, от первого видеокадра до конца очереди.
        /// </summary>
        public double TotalSeconds
        {
            get
            {
                lock (queue)
                {
                    // Items queued before the first full frame are not counted in the span. With
                    // no full frame the span is 0.
                    IDataItem first = queue.FirstOrDefault(item => item.IsFullFrame);
                    IDataItem last = queue.LastOrDefault();
                    return GetSecondsBetween(first, last);
                }
            }
        }

        private double GetSecondsBetween(IDataItem first, IDataItem last)
        {
            double res = 0;
            // A missing end gives 0, so an empty queue or one with no full frame never counts as
            // overloaded.
            if (first != null && last != null)
            {
                res = (last.DataTimeStamp - first.DataTimeStamp).TotalSeconds;
            }
            return res;
        }

        /// <summary>
        /// Превышен лимит времени хранения информации в памяти.
        /// Значит выводим данные.
        /// </summary>
        public bool IsOverload
        {
            get
            {
                // TotalSeconds takes and releases the lock on its own, so the queue can change
                // before the lock below is taken.
                if (secondsCapacity < TotalSeconds)
                {
                    lock (queue)
                    {
                        List<IDataItem> FullFrames = queue.Where(item => item.IsFullFrame).ToList();
                        // At least two full frames are required, so after clipping a whole span
                        // from a full frame onward is still kept. Example with capacity 3, full
                        // frames at 0 s and 4 s, last at 7.5 s: 7.5 > 3 and 3.5 >= 3, so the
                        // buffer is overloaded.
                        if (FullFrames.Count > 1)
                        {
                            double secondsToLastFrame =
                                GetSecondsBetween(FullFrames[1], queue.Last());
                            if (secondsToLastFrame >= secondsCapacity)
                                return true;
                        }
                    }
                }
                return false;
            }
        }
    }
}
