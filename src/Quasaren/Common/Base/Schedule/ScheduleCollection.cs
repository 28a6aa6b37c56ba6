/*
 * Stores schedules so that every Identifier is a non-empty unique Guid and every Name is unique,
 * and finds them by content, Guid or name. Every member locks the collection; the lock is
 * reentrant, so Add can call the finders while holding it.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Common.Base.Schedule
{
    /// <summary>
    /// Add and Remove hide the List methods with new, so calls through a List&lt;Schedule&gt;
    /// reference skip the checks and the lock.
    /// </summary>
    public class ScheduleCollection : List<Schedule>
    {
        public new void Remove(Schedule item)
        {
            lock (this)
                base.Remove(item);
        }


        public new void Add(Schedule item)
        {
            lock (this)
            {
                while (item.Identifier.Equals(Guid.Empty) || FindByGUID(item.Identifier) != null)
                {
                    item.Identifier = Guid.NewGuid();
                }
                string orgName = item.Name;
                int i = 1;
                while (FindByName(item.Name) != null)
                {
                    // If "Night" and "Night 1" exist, the added item is renamed "Night 2".
                    item.Name = string.Format("{0} {1}", orgName, i++);
                }
                base.Add(item);
            }
        }


        public Schedule FindByContent(Schedule sch)
        {
            lock (this)
            {
                foreach (Schedule m in this)
                {
                    if (!m.IsNotEqual(sch)) return m;
                }
            }
            return null;
        }
        public Schedule FindByGUID(Guid id)
        {

            lock (this)
            {
                foreach (Schedule m in this)
                {
                    if (m.Identifier.Equals(id)) return m;
                }
            }
            return null;
        }
        public Schedule FindByName(string name)
        {

            lock (this)
            {
                foreach (Schedule m in this)
                {
                    if (m.Name == name) return m;
                }
            }
            return null;
        }
    }
}
