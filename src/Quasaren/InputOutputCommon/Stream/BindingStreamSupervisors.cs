/*
 * Wraps supervisors in a BindingList for data binding. The copy constructor fills it with clones,
 * so edits here leave the source StreamSupervisors untouched. The clones carry the name,
 * QuasarenId and camera ids but no conditions.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace Quasaren.InputOutputCommon.Stream
{
    public class BindingStreamSupervisors
    {
        public BindingList<StreamSupervisor> BindingList;

        public BindingStreamSupervisors()
        {
            BindingList = new BindingList<StreamSupervisor>();
        }

        public BindingStreamSupervisors(StreamSupervisors previous)
            : this()
        {
            foreach (var item in previous.List)
            {
                StreamSupervisor upItem = item.Clone() as StreamSupervisor;
                BindingList.Add(upItem);
            }
        }

        public bool SupervisorExist(string Name)
        {
            var exist = BindingList.Where(a => a.Name == Name);

            // True when at least one supervisor has exactly this name.
            return (exist.Count() > 0) ? true : false;
        }

        public List<StreamSupervisor> ToStreamSupervisorsList
        {
            get
            {
                // Returns a new List on each read, so adding to it or removing from it does not
                // change BindingList.
                return BindingList.ToList<StreamSupervisor>();
            }
        }

    }
}
