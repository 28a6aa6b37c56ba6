/*
 * Shape of a reply with a result string and an array of keys, each with a type, key text and
 * sequence number.
 */
namespace SearcherDevices.Net
{
    public class Series4000LoginTransKey
    {

        public string result { get; set; }
        public TransKeyData data { get; set; }
    }

    public class TransKeyData
    {
        public Key_Lists[] Key_lists { get; set; }
    }

    public class Key_Lists
    {
        public string type { get; set; }
        public string key { get; set; }
        public int seq { get; set; }
    }
}
