namespace Quasaren.Net.Onvif.schedule
{
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public class ServiceCapabilities
    {
        
        private System.Xml.XmlElement[] anyField;
        
        private uint maxLimitField;
        
        private uint maxSchedulesField;
        
        private uint maxTimePeriodsPerDayField;
        
        private uint maxSpecialDayGroupsField;
        
        private uint maxDaysInSpecialDayGroupField;
        
        private uint maxSpecialDaysSchedulesField;
        
        private bool extendedRecurrenceSupportedField;
        
        private bool specialDaysSupportedField;
        
        private bool stateReportingSupportedField;
        
        private bool clientSuppliedTokenSupportedField;

        public ServiceCapabilities()
        {
            this.clientSuppliedTokenSupportedField = false;
        }
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxLimit
        {
            get
            {
                return this.maxLimitField;
            }
            set
            {
                this.maxLimitField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxSchedules
        {
            get
            {
                return this.maxSchedulesField;
            }
            set
            {
                this.maxSchedulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxTimePeriodsPerDay
        {
            get
            {
                return this.maxTimePeriodsPerDayField;
            }
            set
            {
                this.maxTimePeriodsPerDayField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxSpecialDayGroups
        {
            get
            {
                return this.maxSpecialDayGroupsField;
            }
            set
            {
                this.maxSpecialDayGroupsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxDaysInSpecialDayGroup
        {
            get
            {
                return this.maxDaysInSpecialDayGroupField;
            }
            set
            {
                this.maxDaysInSpecialDayGroupField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public uint MaxSpecialDaysSchedules
        {
            get
            {
                return this.maxSpecialDaysSchedulesField;
            }
            set
            {
                this.maxSpecialDaysSchedulesField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool ExtendedRecurrenceSupported
        {
            get
            {
                return this.extendedRecurrenceSupportedField;
            }
            set
            {
                this.extendedRecurrenceSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool SpecialDaysSupported
        {
            get
            {
                return this.specialDaysSupportedField;
            }
            set
            {
                this.specialDaysSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool StateReportingSupported
        {
            get
            {
                return this.stateReportingSupportedField;
            }
            set
            {
                this.stateReportingSupportedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool ClientSuppliedTokenSupported
        {
            get
            {
                return this.clientSuppliedTokenSupportedField;
            }
            set
            {
                this.clientSuppliedTokenSupportedField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public class SpecialDayGroupExtension
    {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public class ScheduleExtension
    {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/schedule/wsdl")]
    public class SpecialDaysScheduleExtension
    {
        
        private System.Xml.XmlElement[] anyField;
        
        [System.Xml.Serialization.XmlAnyElementAttribute(Order=0)]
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
}
