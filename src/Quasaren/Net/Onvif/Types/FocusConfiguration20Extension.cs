namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.onvif.org/ver10/schema", IsNullable = true)]
    public class FocusConfiguration20Extension : System.ComponentModel.INotifyPropertyChanged {

        private System.Xml.XmlElement[] anyField;

        private static System.Xml.Serialization.XmlSerializer serializer;

        [System.Xml.Serialization.XmlAnyElement(Order = 0)]
        public System.Xml.XmlElement[] Any {
            get { return anyField; }
            set {
                if (anyField == null || !anyField.Equals(value)) {
                    anyField = value;
                    OnPropertyChanged("Any");
                }
            }
        }

        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if (serializer == null) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(FocusConfiguration20Extension));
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

        public static bool Deserialize(string xml, out FocusConfiguration20Extension obj, out System.Exception exception) {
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

        public static bool Deserialize(string xml, out FocusConfiguration20Extension obj) {
            System.Exception exception;
            return Deserialize(xml, out obj, out exception);
        }

        public static FocusConfiguration20Extension Deserialize(string xml) {
            using (var stringReader = new System.IO.StringReader(xml)) {
                return (FocusConfiguration20Extension)Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader));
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

        public static bool LoadFromFile(string fileName, out FocusConfiguration20Extension obj, out System.Exception exception) {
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

        public static bool LoadFromFile(string fileName, out FocusConfiguration20Extension obj) {
            System.Exception exception;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static FocusConfiguration20Extension LoadFromFile(string fileName) {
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
