/*
 * Base for outgoing messages: it sets the header type once at construction and puts "Request"
 * before the type name in its text.
 */
namespace Quasaren.Devices.Nvr5k.Messages
{
    public abstract class MessageRequest : Message
    {
        public MessageRequest(HeaderType type)
        {
            HeaderType = type;
        }

        public override string ToString()
        {
            return "Request " + base.ToString();
        }
    }
}
