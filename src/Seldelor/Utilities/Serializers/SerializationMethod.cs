namespace Seldelor.Utilities.Serializers
{
    /// <summary>
    /// The formats that Serializer writes and reads. None (0) is the value of a field that was
    /// never set.
    /// </summary>
    public enum SerializationMethod
    {
        None = 0,
        /// <summary>BinaryFormatter.</summary>
        Binary = 1,
        /// <summary>XmlSerializer.</summary>
        Xml = 2,
        /// <summary>Json.NET text; object-typed members carry their type name.</summary>
        Json = 3,
        /// <summary>Json.NET BSON; object-typed members carry their type name.</summary>
        Bson = 4,
        /// <summary>MessagePack, contractless (no attributes needed on the types).</summary>
        ASAP = 5,

        // Other spellings of the same formats, as the callers write them.
        Bin = Binary,
        XML = Xml,
        JSON = Json,
        json = Json,
        BSON = Bson,

        // Names under which configuration files are saved; every one of those files is read back
        // by the default (XML) load, so they write the same XML.
        XmlSerialize = Xml,
        XmlStandard = Xml,
        XmlString = Xml,
        XmlTextWriter = Xml,
        DataContractXmlSerializer = Xml,
        Soap = Xml,
        BinaryOrXml = Xml,
    }
}
