namespace Quasaren.Net.TorreTo.Sdp
{
    /// <summary>
    /// A key and its value from an attribute line; Value is null for a bare token such as
    /// "H264/90000" or "recvonly".
    /// </summary>
    public class AttributeKeyValue
    {
        private string key;
        private string value;

        public AttributeKeyValue()
        {
        }

        public AttributeKeyValue(string key, string value)
        {
            this.key = key;
            this.value = value;
        }

        public string Key { get => key; set => key = value; }

        public string Value { get => value; set => this.value = value; }

        public override string ToString()
        {
            return value == null ? key : key + "=" + value;
        }
    }
}
