/*
 * An empty public class whose only member is a constructor that does nothing.
 */
namespace ApplicationServers.Common
{
    public class CommonClass
    {
        public CommonClass()
        {
            
        }
    }
}
