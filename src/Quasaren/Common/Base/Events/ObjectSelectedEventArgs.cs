/*
 * Hands one selected object of any type, possibly null, to handlers through the read-only Selected
 * property.
 */
namespace Quasaren.Common.Base.Events
{
	public class ObjectSelectedEventArgs
	{
        private object selected;


		public object Selected
		{
			get
			{
                return selected;
			}
		}


        public ObjectSelectedEventArgs(object selected)
        {
            this.selected = selected;
        }
	}
}
