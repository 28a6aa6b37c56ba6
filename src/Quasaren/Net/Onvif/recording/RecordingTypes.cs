namespace Quasaren.Net.Onvif.recording
{
    using System.Diagnostics;
    using System.CodeDom.Compiler;
    using System.Xml.Serialization;
    using System.ServiceModel;
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.ServiceModel.Channels;


    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/recording/wsdl")]
    public class Capabilities
    {

        private System.Xml.XmlElement[] anyField;

        private bool dynamicRecordingsField;

        private bool dynamicRecordingsFieldSpecified;

        private bool dynamicTracksField;

        private bool dynamicTracksFieldSpecified;

        private string[] encodingField;

        private float maxRateField;

        private bool maxRateFieldSpecified;

        private float maxTotalRateField;

        private bool maxTotalRateFieldSpecified;

        private float maxRecordingsField;

        private bool maxRecordingsFieldSpecified;

        private int maxRecordingJobsField;

        private bool maxRecordingJobsFieldSpecified;

        private bool optionsField;

        private bool optionsFieldSpecified;

        private bool metadataRecordingField;

        private bool metadataRecordingFieldSpecified;

        private string[] supportedExportFileFormatsField;

        [XmlAnyElementAttribute(Order = 0)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool DynamicRecordings
        {
            get
            {
                return this.dynamicRecordingsField;
            }
            set
            {
                this.dynamicRecordingsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DynamicRecordingsSpecified
        {
            get
            {
                return this.dynamicRecordingsFieldSpecified;
            }
            set
            {
                this.dynamicRecordingsFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool DynamicTracks
        {
            get
            {
                return this.dynamicTracksField;
            }
            set
            {
                this.dynamicTracksField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool DynamicTracksSpecified
        {
            get
            {
                return this.dynamicTracksFieldSpecified;
            }
            set
            {
                this.dynamicTracksFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public string[] Encoding
        {
            get
            {
                return this.encodingField;
            }
            set
            {
                this.encodingField = value;
            }
        }

        [XmlAttributeAttribute()]
        public float MaxRate
        {
            get
            {
                return this.maxRateField;
            }
            set
            {
                this.maxRateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MaxRateSpecified
        {
            get
            {
                return this.maxRateFieldSpecified;
            }
            set
            {
                this.maxRateFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public float MaxTotalRate
        {
            get
            {
                return this.maxTotalRateField;
            }
            set
            {
                this.maxTotalRateField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MaxTotalRateSpecified
        {
            get
            {
                return this.maxTotalRateFieldSpecified;
            }
            set
            {
                this.maxTotalRateFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public float MaxRecordings
        {
            get
            {
                return this.maxRecordingsField;
            }
            set
            {
                this.maxRecordingsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MaxRecordingsSpecified
        {
            get
            {
                return this.maxRecordingsFieldSpecified;
            }
            set
            {
                this.maxRecordingsFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public int MaxRecordingJobs
        {
            get
            {
                return this.maxRecordingJobsField;
            }
            set
            {
                this.maxRecordingJobsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MaxRecordingJobsSpecified
        {
            get
            {
                return this.maxRecordingJobsFieldSpecified;
            }
            set
            {
                this.maxRecordingJobsFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool Options
        {
            get
            {
                return this.optionsField;
            }
            set
            {
                this.optionsField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool OptionsSpecified
        {
            get
            {
                return this.optionsFieldSpecified;
            }
            set
            {
                this.optionsFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public bool MetadataRecording
        {
            get
            {
                return this.metadataRecordingField;
            }
            set
            {
                this.metadataRecordingField = value;
            }
        }

        [XmlIgnoreAttribute()]
        public bool MetadataRecordingSpecified
        {
            get
            {
                return this.metadataRecordingFieldSpecified;
            }
            set
            {
                this.metadataRecordingFieldSpecified = value;
            }
        }

        [XmlAttributeAttribute()]
        public string[] SupportedExportFileFormats
        {
            get
            {
                return this.supportedExportFileFormatsField;
            }
            set
            {
                this.supportedExportFileFormatsField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class FileProgress
    {

        private string fileNameField;

        private float progressField;

        private System.Xml.XmlElement[] anyField;

        [XmlElementAttribute(Order = 0)]
        public string FileName
        {
            get
            {
                return this.fileNameField;
            }
            set
            {
                this.fileNameField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public float Progress
        {
            get
            {
                return this.progressField;
            }
            set
            {
                this.progressField = value;
            }
        }

        [XmlAnyElementAttribute(Order = 2)]
        public System.Xml.XmlElement[] Any
        {
            get
            {
                return this.anyField;
            }
            set
            {
                this.anyField = value;
            }
        }
    }

    [GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [DebuggerStepThroughAttribute()]
    [XmlTypeAttribute(Namespace = "http://www.onvif.org/ver10/schema")]
    public class ArrayOfFileProgress
    {

        private FileProgress[] fileProgressField;

        private ArrayOfFileProgressExtension extensionField;

        [XmlElementAttribute("FileProgress", Order = 0)]
        public FileProgress[] FileProgress
        {
            get
            {
                return this.fileProgressField;
            }
            set
            {
                this.fileProgressField = value;
            }
        }

        [XmlElementAttribute(Order = 1)]
        public ArrayOfFileProgressExtension Extension
        {
            get
            {
                return this.extensionField;
            }
            set
            {
                this.extensionField = value;
            }
        }
    }
}
