/*
 * Tree node bound to a Schedule. BaseObject and the Schedule property share one field, and a value
 * of another type is stored as null. The caption comes from the SetTexts override.
 */
using Quasaren.Common.Base.Schedule;

namespace Quasaren.Config.Config_GUI.Nodes
{
    public class SchedulerNode : BaseNode
    {
        private Schedule schedule = null;

        protected override void SetTexts()
        {
            Text = text_Schedule;
        }
        /// <summary>
        /// Field initializers run before the base constructor, so this text exists for any early
        /// SetTexts call.
        /// </summary>
        private string text_Schedule = "Schedule";
        
        public SchedulerNode()
        {
            
        }
        public Schedule Schedule
        {
            get { return schedule; }
            set { schedule = value; }
        }
        public override object BaseObject
        {
            get { return Schedule; }
            set { Schedule = value as Schedule; }
        }
    }
}
