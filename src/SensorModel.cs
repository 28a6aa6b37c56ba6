using System;
using System.Xml.Serialization;

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
[System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
public partial class vca {
    
    private vca_header vca_hdrField;
    
    private @object[] objectsField;
    
    private @event[] eventsField;
    
    private count[] countsField;
    
    private tamperinfo tamperinfoField;
    
    private blobmap blobmapField;
    
    public vca_header vca_hdr {
        get {
            return this.vca_hdrField;
        }
        set {
            this.vca_hdrField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public @object[] objects {
        get {
            return this.objectsField;
        }
        set {
            this.objectsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public @event[] events {
        get {
            return this.eventsField;
        }
        set {
            this.eventsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
    public count[] counts {
        get {
            return this.countsField;
        }
        set {
            this.countsField = value;
        }
    }
    
    public tamperinfo tamperinfo {
        get {
            return this.tamperinfoField;
        }
        set {
            this.tamperinfoField = value;
        }
    }
    
    public blobmap blobmap {
        get {
            return this.blobmapField;
        }
        set {
            this.blobmapField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class vca_header {
    
    private uint frame_idField;
    
    private uint vca_statusField;
    
    public uint frame_id {
        get {
            return this.frame_idField;
        }
        set {
            this.frame_idField = value;
        }
    }
    
    public uint vca_status {
        get {
            return this.vca_statusField;
        }
        set {
            this.vca_statusField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class blobmap {
    
    private uint wField;
    
    private uint hField;
    
    private byte[] dataField;
    
    public uint w {
        get {
            return this.wField;
        }
        set {
            this.wField = value;
        }
    }
    
    public uint h {
        get {
            return this.hField;
        }
        set {
            this.hField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
    public byte[] data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class tampermap {
    
    private uint wField;
    
    private uint hField;

    private string dataField;
    
    public uint w {
        get {
            return this.wField;
        }
        set {
            this.wField = value;
        }
    }
    
    public uint h {
        get {
            return this.hField;
        }
        set {
            this.hField = value;
        }
    }
    
    public string data {
        get {
            return this.dataField;
        }
        set {
            this.dataField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class tamperinfo {
    
    private uint alarmField;
    
    private tampermap tampermapField;
    
    public uint alarm {
        get {
            return this.alarmField;
        }
        set {
            this.alarmField = value;
        }
    }
    
    public tampermap tampermap {
        get {
            return this.tampermapField;
        }
        set {
            this.tampermapField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class count {
    
    private uint idField;
    
    private string nameField;
    
    private uint valField;
    
    public uint id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    public uint val {
        get {
            return this.valField;
        }
        set {
            this.valField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class vcaTime {
    
    private uint sField;
    
    private uint msField;
    
    public uint s {
        get {
            return this.sField;
        }
        set {
            this.sField = value;
        }
    }
    
    public uint ms {
        get {
            return this.msField;
        }
        set {
            this.msField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class @event {
    
    private uint idField;
    
    private string typeField;
    
    private uint rule_idField;
    
    private bool rule_idFieldSpecified;
    
    private string rule_nameField;
    
    private uint[] zone_idField;
    
    private string[] zone_nameField;
    
    private uint[] obj_idField;
    
    private string[] obj_cls_nameField;
    
    private uint statusField;
    
    private bool statusFieldSpecified;
    
    private vcaTime start_timeField;
    
    private vcaTime end_timeField;
    
    private bbox bbField;
    
    public uint id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public string type {
        get {
            return this.typeField;
        }
        set {
            this.typeField = value;
        }
    }
    
    public uint rule_id {
        get {
            return this.rule_idField;
        }
        set {
            this.rule_idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool rule_idSpecified {
        get {
            return this.rule_idFieldSpecified;
        }
        set {
            this.rule_idFieldSpecified = value;
        }
    }
    
    public string rule_name {
        get {
            return this.rule_nameField;
        }
        set {
            this.rule_nameField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("zone_id")]
    public uint[] zone_id {
        get {
            return this.zone_idField;
        }
        set {
            this.zone_idField = value;
        }
    }

    public int ZoneId
    {
        get
        {
            if(zone_id!=null && zone_id.Length>0) return (int)zone_id[0];
            return -1;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("zone_name")]
    public string[] zone_name {
        get {
            return this.zone_nameField;
        }
        set {
            this.zone_nameField = value;
        }
    }

    public string ZoneName
    {
        get
        {
            if (zone_name != null && zone_name.Length>0) return zone_name[0];
            return "";
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("obj_id")]
    public uint[] obj_id {
        get {
            return this.obj_idField;
        }
        set {
            this.obj_idField = value;
        }
    }
    
    [System.Xml.Serialization.XmlElementAttribute("obj_cls_name")]
    public string[] obj_cls_name {
        get {
            return this.obj_cls_nameField;
        }
        set {
            this.obj_cls_nameField = value;
        }
    }
    
    public uint status {
        get {
            return this.statusField;
        }
        set {
            this.statusField = value;
        }
    }

    public Quasaren.Devices.Welnolio.Events.VCA_Status Status
    {
        get { return (Quasaren.Devices.Welnolio.Events.VCA_Status)status; }
    }

    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool statusSpecified {
        get {
            return this.statusFieldSpecified;
        }
        set {
            this.statusFieldSpecified = value;
        }
    }
    
    public vcaTime start_time {
        get {
            return this.start_timeField;
        }
        set {
            this.start_timeField = value;
        }
    }
    
    public vcaTime end_time {
        get {
            return this.end_timeField;
        }
        set {
            this.end_timeField = value;
        }
    }
    
    public bbox bb {
        get {
            return this.bbField;
        }
        set {
            this.bbField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class bbox {
    
    private ushort xField;
    
    private ushort yField;
    
    private ushort wField;
    
    private ushort hField;
    
    public ushort x {
        get {
            return this.xField;
        }
        set {
            this.xField = value;
        }
    }
    
    public ushort y {
        get {
            return this.yField;
        }
        set {
            this.yField = value;
        }
    }
    
    public ushort w {
        get {
            return this.wField;
        }
        set {
            this.wField = value;
        }
    }
    
    public ushort h {
        get {
            return this.hField;
        }
        set {
            this.hField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class point {
    
    private ushort xField;
    
    private ushort yField;
    
    public ushort x {
        get {
            return this.xField;
        }
        set {
            this.xField = value;
        }
    }
    
    public ushort y {
        get {
            return this.yField;
        }
        set {
            this.yField = value;
        }
    }
}

[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.42")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
public partial class @object {
    
    private uint idField;
    
    private int chField;

    private bool chFieldSpecified;

    private int csField;
    
    private bool csFieldSpecified;
    
    private int caField;
    
    private bool caFieldSpecified;
    
    private int clsField;
    
    private bool clsFieldSpecified;
    
    private string cls_nameField;
    
    private bbox bbField;
    
    private point[] trailField;
    
    private string flagsField;
    
    public uint id {
        get {
            return this.idField;
        }
        set {
            this.idField = value;
        }
    }
    
    public int ch {
        get {
            return this.chField;
        }
        set {
            this.chField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool chSpecified {
        get {
            return this.chFieldSpecified;
        }
        set {
            this.chFieldSpecified = value;
        }
    }
    
    public int cs {
        get {
            return this.csField;
        }
        set {
            this.csField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool csSpecified {
        get {
            return this.csFieldSpecified;
        }
        set {
            this.csFieldSpecified = value;
        }
    }
    
    public int ca {
        get {
            return this.caField;
        }
        set {
            this.caField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool caSpecified {
        get {
            return this.caFieldSpecified;
        }
        set {
            this.caFieldSpecified = value;
        }
    }
    
    public int cls {
        get {
            return this.clsField;
        }
        set {
            this.clsField = value;
        }
    }
    
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool clsSpecified {
        get {
            return this.clsFieldSpecified;
        }
        set {
            this.clsFieldSpecified = value;
        }
    }
    
    public string cls_name {
        get {
            return this.cls_nameField;
        }
        set {
            this.cls_nameField = value;
        }
    }
    
    public bbox bb {
        get {
            return this.bbField;
        }
        set {
            this.bbField = value;
        }
    }
    
    [System.Xml.Serialization.XmlArrayItemAttribute("pt", IsNullable=false)]
    public point[] trail {
        get {
            return this.trailField;
        }
        set {
            this.trailField = value;
        }
    }
    
    public string flags {
        get {
            return this.flagsField;
        }
        set {
            this.flagsField = value;
        }
    }
}
