// ReSharper disable once CheckNamespace

namespace Quasaren.Common.Devices.CameraApi.TV.Cgi {
    using System.Xml.Serialization;

    /// <summary>
    /// Root of the stream configuration reply; all child types are anonymous types in the same ipc
    /// namespace so element names match the reply exactly.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace="http://www.ipc.com/ver10")]
    [System.Xml.Serialization.XmlRootAttribute("config", Namespace="http://www.ipc.com/ver10", IsNullable=false)]
    public class CameraConfig {
        
        /// <summary>
        /// This field stays null when the reply has no types element, because XmlSerializer only
        /// creates a child object for an element it finds. The same holds for every child-object
        /// field below, so readers must check each for null before using it.
        /// </summary>
        private configTypes typesField;
        
        /// <summary>
        /// This field holds the per-stream settings. Code that walks streams must allow for it
        /// being null when a reply has no streams element.
        /// </summary>
        private configStreams streamsField;
        
        /// <summary>
        /// The bound stream id is stored as a byte, like configStreamsItem.id, so it can be
        /// compared directly with the id read from each stream item.
        /// </summary>
        private configAlarmSnapBindStreamId alarmSnapBindStreamIdField;
        
        private configSliceSwitch sliceSwitchField;
        
        /// <summary>
        /// The watermark switch and its text are kept in separate child objects, and each carries
        /// its own type attribute from the reply.
        /// </summary>
        private configWatermark watermarkField;
        
        /// <summary>
        /// Read as decimal so a version such as 1.7 parses; a non-numeric value makes
        /// deserialization fail.
        /// </summary>
        private decimal versionField;
        
        /// <summary>
        /// Elements are matched by both local name and the ipc namespace. A types element in
        /// another namespace is not matched, so this property stays null.
        /// </summary>
        public configTypes types {
            get {
                return this.typesField;
            }
            set {
                this.typesField = value;
            }
        }
        
        public configStreams streams {
            get {
                return this.streamsField;
            }
            set {
                this.streamsField = value;
            }
        }
        
        public configAlarmSnapBindStreamId alarmSnapBindStreamId {
            get {
                return this.alarmSnapBindStreamIdField;
            }
            set {
                this.alarmSnapBindStreamIdField = value;
            }
        }
        
        public configSliceSwitch sliceSwitch {
            get {
                return this.sliceSwitchField;
            }
            set {
                this.sliceSwitchField = value;
            }
        }
        
        /// <summary>
        /// A value that fails to parse anywhere in the reply makes XmlSerializer.Deserialize throw
        /// for the whole document, not just for that field.
        /// </summary>
        public configWatermark watermark {
            get {
                return this.watermarkField;
            }
            set {
                this.watermarkField = value;
            }
        }
        
        /// <summary>
        /// No namespace is given, so version is read as an unprefixed attribute. XmlConvert parses
        /// it the same way in every culture, so 1.7 reads as 1.7 even where the local decimal
        /// separator is a comma.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public decimal version {
            get {
                return this.versionField;
            }
            set {
                this.versionField = value;
            }
        }
    }

    /// <summary>
    /// These arrays have no XmlElement attribute, so each is read from a wrapper element named
    /// after the property. The enum children inside the wrapper become the strings.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configTypes {
        
        /// <summary>
        /// Each list holds the enum values the camera offers for the matching per-stream setting.
        /// </summary>
        private string[] bitRateTypeField;
        
        /// <summary>
        /// Worked case: a quality wrapper holding three enum children gives a three-item array. A
        /// missing wrapper leaves the field null.
        /// </summary>
        private string[] qualityField;
        
        private string[] encodeTypeField;
        
        /// <summary>
        /// Holds the enum strings offered for encodeLevel. Nothing links them to the encodeLevel
        /// text chosen on each stream item.
        /// </summary>
        private string[] encodeLevelField;
        
        /// <summary>
        /// Items are the enum children of bitRateType; nulls are not written when serializing.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("enum", IsNullable=false)]
        public string[] bitRateType {
            get {
                return this.bitRateTypeField;
            }
            set {
                this.bitRateTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("enum", IsNullable=false)]
        public string[] quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("enum", IsNullable=false)]
        public string[] encodeType {
            get {
                return this.encodeTypeField;
            }
            set {
                this.encodeTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("enum", IsNullable=false)]
        public string[] encodeLevel {
            get {
                return this.encodeLevelField;
            }
            set {
                this.encodeLevelField = value;
            }
        }
    }

    /// <summary>
    /// Two attributes on the streams element fill type and count, while repeated child elements
    /// fill item.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreams {
        
        /// <summary>
        /// When the reply has no item children, this array is not filled. Readers should not assume
        /// it is non-null, or that its length equals count.
        /// </summary>
        private configStreamsItem[] itemField;
        
        private string typeField;
        
        /// <summary>
        /// A byte, so a count attribute above 255 or negative fails the parse; nothing checks that
        /// it equals the number of items.
        /// </summary>
        private byte countField;
        
        /// <summary>
        /// Stream items sit directly under streams with no wrapper element, so this is a flat list
        /// rather than an array element.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("item")]
        public configStreamsItem[] item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// The type attribute is kept as raw text; it is not mapped to an enum or checked here.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// When serialized back, count is always written, even as 0, because a value-type attribute
        /// here has no absent state.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
            }
        }
    }

    /// <summary>
    /// Child elements are matched by name, not position, so the reply may list them in any order.
    /// Unknown children are skipped rather than failing the parse.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItem {
        
        private configStreamsItemName nameField;
        
        /// <summary>
        /// The resolution is kept exactly as the reply's text; no width or height is parsed from it
        /// here.
        /// </summary>
        private string resolutionField;
        
        private configStreamsItemFrameRate frameRateField;
        
        /// <summary>
        /// Only the chosen text is kept. Nothing here checks it against the strings listed in
        /// configTypes.bitRateType.
        /// </summary>
        private configStreamsItemBitRateType bitRateTypeField;
        
        private configStreamsItemMaxBitRate maxBitRateField;
        
        /// <summary>
        /// Bit rates are read as ushort, so any listed value above 65535 fails the whole parse.
        /// </summary>
        private ushort[] bitRateListsField;
        
        /// <summary>
        /// This holds the capability list for encoding, while encodeTypeField below holds the
        /// chosen value as plain text.
        /// </summary>
        private configStreamsItemEncodeTypeCaps encodeTypeCapsField;
        
        /// <summary>
        /// Nothing checks this string against encodeTypeCaps or configTypes.encodeType before it is
        /// used or sent back.
        /// </summary>
        private string encodeTypeField;
        
        private string encodeLevelField;
        
        private configStreamsItemQuality qualityField;
        
        /// <summary>
        /// The field name starts in lowercase, but the element name comes from the property GOP,
        /// because XmlSerializer maps property names, not field names.
        /// </summary>
        private configStreamsItemGOP gOPField;
        
        /// <summary>
        /// Stream id is a byte attribute; values outside 0 to 255 fail deserialization.
        /// </summary>
        private byte idField;
        
        public configStreamsItemName name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        public string resolution {
            get {
                return this.resolutionField;
            }
            set {
                this.resolutionField = value;
            }
        }
        
        public configStreamsItemFrameRate frameRate {
            get {
                return this.frameRateField;
            }
            set {
                this.frameRateField = value;
            }
        }
        
        public configStreamsItemBitRateType bitRateType {
            get {
                return this.bitRateTypeField;
            }
            set {
                this.bitRateTypeField = value;
            }
        }
        
        public configStreamsItemMaxBitRate maxBitRate {
            get {
                return this.maxBitRateField;
            }
            set {
                this.maxBitRateField = value;
            }
        }
        
        /// <summary>
        /// Wrapped list: bitRateLists contains item children, unlike the unwrapped item list on
        /// streams.
        /// </summary>
        [System.Xml.Serialization.XmlArrayItemAttribute("item", IsNullable=false)]
        public ushort[] bitRateLists {
            get {
                return this.bitRateListsField;
            }
            set {
                this.bitRateListsField = value;
            }
        }
        
        public configStreamsItemEncodeTypeCaps encodeTypeCaps {
            get {
                return this.encodeTypeCapsField;
            }
            set {
                this.encodeTypeCapsField = value;
            }
        }
        
        public string encodeType {
            get {
                return this.encodeTypeField;
            }
            set {
                this.encodeTypeField = value;
            }
        }
        
        public string encodeLevel {
            get {
                return this.encodeLevelField;
            }
            set {
                this.encodeLevelField = value;
            }
        }
        
        public configStreamsItemQuality quality {
            get {
                return this.qualityField;
            }
            set {
                this.qualityField = value;
            }
        }
        
        /// <summary>
        /// Property named GOP so it maps to an element of the same uppercase name.
        /// </summary>
        public configStreamsItemGOP GOP {
            get {
                return this.gOPField;
            }
            set {
                this.gOPField = value;
            }
        }
        
        /// <summary>
        /// The array keeps the document order of the item elements. The id is read separately and
        /// need not match the item's index.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte id {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
            }
        }
    }

    /// <summary>
    /// The element's text goes into Value through XmlText, while type and maxLen are attributes on
    /// the same element.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemName {
        
        private string typeField;
        
        /// <summary>
        /// maxLen is the camera's stated limit for the name; nothing here enforces it on Value.
        /// </summary>
        private byte maxLenField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// maxLen is parsed as a byte, so a stated limit above 255 fails the parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte maxLen {
            get {
                return this.maxLenField;
            }
            set {
                this.maxLenField = value;
            }
        }
        
        /// <summary>
        /// For a name element with type and maxLen attributes and the text Main, Value receives
        /// Main and the attributes fill the other two properties.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// This has the same text-plus-type shape as the name element, but the text is converted to a
    /// number instead of kept as a string.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemFrameRate {
        
        private string typeField;
        
        /// <summary>
        /// Frame rate text is parsed as a byte, so only whole numbers 0 to 255 are accepted.
        /// </summary>
        private byte valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// This has the text-plus-type shape again, with string text, so any bit-rate-type text is
    /// accepted without a check.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemBitRateType {
        
        private string typeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// min and max describe the range the camera allows; Value is not checked against them here.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemMaxBitRate {
        
        private string typeField;
        
        /// <summary>
        /// ushort limits all three values to 0 to 65535; larger numbers in the reply fail the
        /// parse.
        /// </summary>
        private ushort minField;
        
        /// <summary>
        /// Worked case: a max of 8192 parses to 8192, while a max of 70000 is beyond ushort and
        /// fails the parse.
        /// </summary>
        private ushort maxField;
        
        private ushort valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// min and max are attributes of the maxBitRate element and Value is its text. Worked case:
        /// attributes 64 and 4096 with text 2048 give min 64, max 4096 and Value 2048.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public ushort Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Only one itemType and one item are held. If the reply repeats item, XmlSerializer keeps the
    /// first and treats the later ones as unknown nodes.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemEncodeTypeCaps {
        
        /// <summary>
        /// Only the itemType's type attribute is captured; any content or extra children are
        /// ignored.
        /// </summary>
        private configStreamsItemEncodeTypeCapsItemType itemTypeField;
        
        /// <summary>
        /// This is a single string, not an array, so several capabilities listed as separate item
        /// elements are not all captured.
        /// </summary>
        private string itemField;
        
        private string typeField;
        
        public configStreamsItemEncodeTypeCapsItemType itemType {
            get {
                return this.itemTypeField;
            }
            set {
                this.itemTypeField = value;
            }
        }
        
        public string item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        /// <summary>
        /// The type attribute of the encodeTypeCaps element itself, kept as text.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemEncodeTypeCapsItemType {
        
        private string typeField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
    }

    /// <summary>
    /// The chosen quality is kept as text, with no check against the strings in
    /// configTypes.quality.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemQuality {
        
        private string typeField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Like maxBitRate, GOP carries min and max attributes around a text value, but the numeric
    /// widths differ. Worked case: min 5, max 300 and value 120 parse to byte 5, ushort 300 and
    /// byte 120.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configStreamsItemGOP {
        
        private string typeField;
        
        /// <summary>
        /// min is a byte but max is a ushort, so a GOP minimum over 255 or a current value over 255
        /// fails the parse even when within max.
        /// </summary>
        private byte minField;
        
        /// <summary>
        /// max uses ushort, so a max of up to 65535 parses even though min and Value are limited to
        /// bytes.
        /// </summary>
        private ushort maxField;
        
        private byte valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte min {
            get {
                return this.minField;
            }
            set {
                this.minField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ushort max {
            get {
                return this.maxField;
            }
            set {
                this.maxField = value;
            }
        }
        
        /// <summary>
        /// Value is a byte, so a GOP above 255 fails deserialization even though max allows more.
        /// </summary>
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// The id is text content, a byte like configStreamsItem.id, so it can be matched against the
    /// stream ids read under streams.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configAlarmSnapBindStreamId {
        
        private string typeField;
        
        private byte valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public byte Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// The text must be one of the accepted boolean literals. Any other text fails the whole
    /// CameraConfig parse, not just this field.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configSliceSwitch {
        
        private string typeField;
        
        /// <summary>
        /// Boolean text must be true, false, 1 or 0 for XmlSerializer to parse it.
        /// </summary>
        private bool valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// Groups two child elements, switch and value, each read from the ipc namespace with its own
    /// type attribute.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configWatermark {
        
        private configWatermarkSwitch switchField;
        
        private configWatermarkValue valueField;
        
        /// <summary>
        /// Escaped with @ because switch is a C# keyword; the element name stays switch.
        /// </summary>
        public configWatermarkSwitch @switch {
            get {
                return this.switchField;
            }
            set {
                this.switchField = value;
            }
        }
        
        /// <summary>
        /// A property named value inside a class is legal; it maps to the value element, not the
        /// setter keyword.
        /// </summary>
        public configWatermarkValue value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// The same boolean text rule as configSliceSwitch applies, so text such as on or yes fails the
    /// parse.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configWatermarkSwitch {
        
        private string typeField;
        
        private bool valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public bool Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    /// <summary>
    /// The watermark text and its maxLen share one element and are read the same way as
    /// configStreamsItemName.
    /// </summary>
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.ipc.com/ver10")]
    public class configWatermarkValue {
        
        private string typeField;
        
        /// <summary>
        /// maxLen is read for reference; the watermark text length is not limited here.
        /// </summary>
        private byte maxLenField;
        
        private string valueField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string type {
            get {
                return this.typeField;
            }
            set {
                this.typeField = value;
            }
        }
        
        /// <summary>
        /// maxLen is parsed as a byte, so a stated limit above 255 fails the parse.
        /// </summary>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public byte maxLen {
            get {
                return this.maxLenField;
            }
            set {
                this.maxLenField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }

    #region PropertyMessage

    // Note the `namespace` parameter here!
    [XmlRoot(ElementName = "config", Namespace = "http://www.ipc.com/ver10")]
    public class PortConfig
    {
        /// <summary>
        /// Maps the config reply that lists the camera's service ports.
        /// </summary>
        [XmlElement(ElementName = "port", Namespace = "http://www.ipc.com/ver10")]
        public Port Port { get; set; }
    }

    /// <summary>
    /// XmlRoot here only applies when Port is read as a document root; nested in PortConfig, the
    /// XmlElement on PortConfig.Port sets the name. PortConfig and CameraConfig share the same root
    /// name and namespace, so which shape a reply is read into depends only on the type passed to
    /// XmlSerializer.
    /// </summary>
    [XmlRoot(ElementName = "port", Namespace = "http://www.ipc.com/ver10")]
    public class Port
    {
        /// <summary>
        /// Ports are ints; a missing element leaves the property at 0 rather than failing.
        /// </summary>
        [XmlElement(ElementName = "httpPort", Namespace = "http://www.ipc.com/ver10")]
        public int HttpPort { get; set; }

        /// <summary>
        /// int accepts any 32-bit value, so nothing here limits ports to the range 0 to 65535.
        /// </summary>
        [XmlElement(ElementName = "netPort", Namespace = "http://www.ipc.com/ver10")]
        public int NetPort { get; set; }

        [XmlElement(ElementName = "rtspPort", Namespace = "http://www.ipc.com/ver10")]
        public int RtspPort { get; set; }

        [XmlElement(ElementName = "httpsPort", Namespace = "http://www.ipc.com/ver10")]
        public int HttpsPort { get; set; }

        /// <summary>
        /// Each element name is given explicitly, so LongPollingPort reads the element
        /// longPollingPort despite the difference in case.
        /// </summary>
        [XmlElement(ElementName = "longPollingPort", Namespace = "http://www.ipc.com/ver10")]
        public int LongPollingPort { get; set; }
    }
    #endregion
}
