namespace Quasaren.Common.Static
{
    /// <summary>
    /// Fixed settings shared by the program's files.
    /// </summary>
    public static class Constants
    {
        /// <summary>
        /// The format the map editor saves maps in; the map viewer reads them back as XML.
        /// </summary>
        public const Seldelor.Utilities.Serializers.SerializationMethod SerializationMethod = Seldelor.Utilities.Serializers.SerializationMethod.Xml;
    }
}
