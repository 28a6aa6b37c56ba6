namespace Quasaren.Net.Onvif.doorcontrol;

[System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.2.0-preview1.23462.5")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.onvif.org/ver10/doorcontrol/wsdl")]
public enum DoorMode
{
    Unknown, 
    
    Locked, 
    
    Unlocked, 
    
    Accessed, 
    
    Blocked, 
    
    LockedDown, 
    
    LockedOpen, 
    
    DoubleLocked,
}
