/*
 * Holds a message text and the string naming its source, both replaceable after construction; the
 * class does not derive from EventArgs.
 */
namespace Quasaren.Common.Base.Events
{
	public class MessagesEventArgs
	{
		private string msg;
		public string Msg
		{
			get
			{
				return this.msg;
			}
			set
			{
				this.msg = value;
			}
		}

        private string source;
        public string Source
        {
            get
            {
                return this.source;
            }
            set
            {
                this.source = value;
            }
        }

		public MessagesEventArgs(string msg, string source)
		{
			this.msg = msg;
		    this.source = source;
		}
	}
}
