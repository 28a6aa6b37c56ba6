namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.onvif.org/ver10/schema", IsNullable = true)]
    public class FocusConfiguration20 : System.ComponentModel.INotifyPropertyChanged {

        private AutoFocusMode autoFocusModeField;

        private float defaultSpeedField;

        private bool defaultSpeedFieldSpecified;

        private float nearLimitField;

        private bool nearLimitFieldSpecified;

        private float farLimitField;

        private bool farLimitFieldSpecified;

        private FocusConfiguration20Extension extensionField;

        private System.Xml.XmlAttribute[] anyAttrField;

        private static System.Xml.Serialization.XmlSerializer serializer;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public AutoFocusMode AutoFocusMode {
            get { return autoFocusModeField; }
            set {
                if (!autoFocusModeField.Equals(value)) {
                    autoFocusModeField = value;
                    OnPropertyChanged("AutoFocusMode");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public float DefaultSpeed {
            get { return defaultSpeedField; }
            set {
                if (!defaultSpeedField.Equals(value)) {
                    defaultSpeedField = value;
                    OnPropertyChanged("DefaultSpeed");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool DefaultSpeedSpecified {
            get { return defaultSpeedFieldSpecified; }
            set {
                if (!defaultSpeedFieldSpecified.Equals(value)) {
                    defaultSpeedFieldSpecified = value;
                    OnPropertyChanged("DefaultSpeedSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public float NearLimit {
            get { return nearLimitField; }
            set {
                if (!nearLimitField.Equals(value)) {
                    nearLimitField = value;
                    OnPropertyChanged("NearLimit");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool NearLimitSpecified {
            get { return nearLimitFieldSpecified; }
            set {
                if (!nearLimitFieldSpecified.Equals(value)) {
                    nearLimitFieldSpecified = value;
                    OnPropertyChanged("NearLimitSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public float FarLimit {
            get { return farLimitField; }
            set {
                if (!farLimitField.Equals(value)) {
                    farLimitField = value;
                    OnPropertyChanged("FarLimit");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool FarLimitSpecified {
            get { return farLimitFieldSpecified; }
            set {
                if (!farLimitFieldSpecified.Equals(value)) {
                    farLimitFieldSpecified = value;
                    OnPropertyChanged("FarLimitSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        public FocusConfiguration20Extension Extension {
            get { return extensionField; }
            set {
                if (extensionField == null || !extensionField.Equals(value)) {
                    extensionField = value;
                    OnPropertyChanged("Extension");
                }
            }
        }

        [System.Xml.Serialization.XmlAnyAttribute]
        public System.Xml.XmlAttribute[] AnyAttr {
            get { return anyAttrField; }
            set {
                if (anyAttrField == null || !anyAttrField.Equals(value)) {
                    anyAttrField = value;
                    OnPropertyChanged("AnyAttr");
                }
            }
        }

        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if (serializer == null) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(FocusConfiguration20));
                }
                return serializer;
            }
        }

        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        public virtual void OnPropertyChanged(string propertyName) {
            PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
        }

        public virtual string Serialize() {
            using (var memoryStream = new System.IO.MemoryStream()) {
                Serializer.Serialize(memoryStream, this);
                memoryStream.Seek(0, System.IO.SeekOrigin.Begin);
                using (var streamReader = new System.IO.StreamReader(memoryStream)) {
                    return streamReader.ReadToEnd();
                }
            }
        }

        public static bool Deserialize(string xml, out FocusConfiguration20 obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = Deserialize(xml);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool Deserialize(string xml, out FocusConfiguration20 obj) {
            System.Exception exception;
            return Deserialize(xml, out obj, out exception);
        }

        public static FocusConfiguration20 Deserialize(string xml) {
            using (var stringReader = new System.IO.StringReader(xml)) {
                return (FocusConfiguration20)Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader));
            }
        }

        public virtual bool SaveToFile(string fileName, out System.Exception exception) {
            exception = null;
            try {
                SaveToFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public virtual void SaveToFile(string fileName) {
            string xmlString = Serialize();
            var fileInfo = new System.IO.FileInfo(fileName);
            using (System.IO.StreamWriter streamWriter = fileInfo.CreateText()) {
                streamWriter.WriteLine(xmlString);
            }
        }

        public static bool LoadFromFile(string fileName, out FocusConfiguration20 obj, out System.Exception exception) {
            exception = null;
            obj = null;
            try {
                obj = LoadFromFile(fileName);
                return true;
            }
            catch (System.Exception ex) {
                exception = ex;
                return false;
            }
        }

        public static bool LoadFromFile(string fileName, out FocusConfiguration20 obj) {
            System.Exception exception;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static FocusConfiguration20 LoadFromFile(string fileName) {
            string xmlString;
            using (var file = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read))
            using (var streamReader = new System.IO.StreamReader(file)) {
                xmlString = streamReader.ReadToEnd();
            }
            return Deserialize(xmlString);
        }
    }

#pragma warning restore // Restore warnings
}
