/*
 * Shape of a reply with a result string and an empty data object.
 */
namespace SearcherDevices.Net
{
    public class Series4000DefaultResponse
    {
        public string result { get; set; }
        public DefaultData data { get; set; }
    }

    public class DefaultData
    {
    }
}
