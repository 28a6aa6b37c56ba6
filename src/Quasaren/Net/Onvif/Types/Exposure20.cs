namespace Quasaren.Net.Onvif.Types {
    #pragma warning disable // Disable all warnings

    [System.Serializable]
    [System.CodeDom.Compiler.GeneratedCode("System.Xml", "4.0.30319.225")]
    [System.ComponentModel.DesignerCategory("code")]
    [System.Xml.Serialization.XmlType(Namespace = "http://www.onvif.org/ver10/schema")]
    [System.Xml.Serialization.XmlRoot(Namespace = "http://www.onvif.org/ver10/schema", IsNullable = true)]
    public class Exposure20 : System.ComponentModel.INotifyPropertyChanged {

        private ExposureMode modeField;

        private ExposurePriority priorityField;

        private bool priorityFieldSpecified;

        private Rectangle windowField;

        private float minExposureTimeField;

        private bool minExposureTimeFieldSpecified;

        private float maxExposureTimeField;

        private bool maxExposureTimeFieldSpecified;

        private float minGainField;

        private bool minGainFieldSpecified;

        private float maxGainField;

        private bool maxGainFieldSpecified;

        private float minIrisField;

        private bool minIrisFieldSpecified;

        private float maxIrisField;

        private bool maxIrisFieldSpecified;

        private float exposureTimeField;

        private bool exposureTimeFieldSpecified;

        private float gainField;

        private bool gainFieldSpecified;

        private float irisField;

        private bool irisFieldSpecified;

        private static System.Xml.Serialization.XmlSerializer serializer;

        [System.Xml.Serialization.XmlElement(Order = 0)]
        public ExposureMode Mode {
            get { return modeField; }
            set {
                if (!modeField.Equals(value)) {
                    modeField = value;
                    OnPropertyChanged("Mode");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public ExposurePriority Priority {
            get { return priorityField; }
            set {
                if (!priorityField.Equals(value)) {
                    priorityField = value;
                    OnPropertyChanged("Priority");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool PrioritySpecified {
            get { return priorityFieldSpecified; }
            set {
                if (!priorityFieldSpecified.Equals(value)) {
                    priorityFieldSpecified = value;
                    OnPropertyChanged("PrioritySpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public Rectangle Window {
            get { return windowField; }
            set {
                if (windowField == null || !windowField.Equals(value)) {
                    windowField = value;
                    OnPropertyChanged("Window");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 3)]
        public float MinExposureTime {
            get { return minExposureTimeField; }
            set {
                if (!minExposureTimeField.Equals(value)) {
                    minExposureTimeField = value;
                    OnPropertyChanged("MinExposureTime");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MinExposureTimeSpecified {
            get { return minExposureTimeFieldSpecified; }
            set {
                if (!minExposureTimeFieldSpecified.Equals(value)) {
                    minExposureTimeFieldSpecified = value;
                    OnPropertyChanged("MinExposureTimeSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 4)]
        public float MaxExposureTime {
            get { return maxExposureTimeField; }
            set {
                if (!maxExposureTimeField.Equals(value)) {
                    maxExposureTimeField = value;
                    OnPropertyChanged("MaxExposureTime");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MaxExposureTimeSpecified {
            get { return maxExposureTimeFieldSpecified; }
            set {
                if (!maxExposureTimeFieldSpecified.Equals(value)) {
                    maxExposureTimeFieldSpecified = value;
                    OnPropertyChanged("MaxExposureTimeSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 5)]
        public float MinGain {
            get { return minGainField; }
            set {
                if (!minGainField.Equals(value)) {
                    minGainField = value;
                    OnPropertyChanged("MinGain");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MinGainSpecified {
            get { return minGainFieldSpecified; }
            set {
                if (!minGainFieldSpecified.Equals(value)) {
                    minGainFieldSpecified = value;
                    OnPropertyChanged("MinGainSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 6)]
        public float MaxGain {
            get { return maxGainField; }
            set {
                if (!maxGainField.Equals(value)) {
                    maxGainField = value;
                    OnPropertyChanged("MaxGain");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MaxGainSpecified {
            get { return maxGainFieldSpecified; }
            set {
                if (!maxGainFieldSpecified.Equals(value)) {
                    maxGainFieldSpecified = value;
                    OnPropertyChanged("MaxGainSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 7)]
        public float MinIris {
            get { return minIrisField; }
            set {
                if (!minIrisField.Equals(value)) {
                    minIrisField = value;
                    OnPropertyChanged("MinIris");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MinIrisSpecified {
            get { return minIrisFieldSpecified; }
            set {
                if (!minIrisFieldSpecified.Equals(value)) {
                    minIrisFieldSpecified = value;
                    OnPropertyChanged("MinIrisSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 8)]
        public float MaxIris {
            get { return maxIrisField; }
            set {
                if (!maxIrisField.Equals(value)) {
                    maxIrisField = value;
                    OnPropertyChanged("MaxIris");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool MaxIrisSpecified {
            get { return maxIrisFieldSpecified; }
            set {
                if (!maxIrisFieldSpecified.Equals(value)) {
                    maxIrisFieldSpecified = value;
                    OnPropertyChanged("MaxIrisSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 9)]
        public float ExposureTime {
            get { return exposureTimeField; }
            set {
                if (!exposureTimeField.Equals(value)) {
                    exposureTimeField = value;
                    OnPropertyChanged("ExposureTime");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool ExposureTimeSpecified {
            get { return exposureTimeFieldSpecified; }
            set {
                if (!exposureTimeFieldSpecified.Equals(value)) {
                    exposureTimeFieldSpecified = value;
                    OnPropertyChanged("ExposureTimeSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 10)]
        public float Gain {
            get { return gainField; }
            set {
                if (!gainField.Equals(value)) {
                    gainField = value;
                    OnPropertyChanged("Gain");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool GainSpecified {
            get { return gainFieldSpecified; }
            set {
                if (!gainFieldSpecified.Equals(value)) {
                    gainFieldSpecified = value;
                    OnPropertyChanged("GainSpecified");
                }
            }
        }

        [System.Xml.Serialization.XmlElement(Order = 11)]
        public float Iris {
            get { return irisField; }
            set {
                if (!irisField.Equals(value)) {
                    irisField = value;
                    OnPropertyChanged("Iris");
                }
            }
        }

        [System.Xml.Serialization.XmlIgnore]
        public bool IrisSpecified {
            get { return irisFieldSpecified; }
            set {
                if (!irisFieldSpecified.Equals(value)) {
                    irisFieldSpecified = value;
                    OnPropertyChanged("IrisSpecified");
                }
            }
        }

        private static System.Xml.Serialization.XmlSerializer Serializer {
            get {
                if (serializer == null) {
                    serializer = new System.Xml.Serialization.XmlSerializer(typeof(Exposure20));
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

        public static bool Deserialize(string xml, out Exposure20 obj, out System.Exception exception) {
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

        public static bool Deserialize(string xml, out Exposure20 obj) {
            System.Exception exception;
            return Deserialize(xml, out obj, out exception);
        }

        public static Exposure20 Deserialize(string xml) {
            using (var stringReader = new System.IO.StringReader(xml)) {
                return (Exposure20)Serializer.Deserialize(System.Xml.XmlReader.Create(stringReader));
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

        public static bool LoadFromFile(string fileName, out Exposure20 obj, out System.Exception exception) {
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

        public static bool LoadFromFile(string fileName, out Exposure20 obj) {
            System.Exception exception;
            return LoadFromFile(fileName, out obj, out exception);
        }

        public static Exposure20 LoadFromFile(string fileName) {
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
