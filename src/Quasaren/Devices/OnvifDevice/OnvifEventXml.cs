/*
 * Parses ONVIF event notifications from XML into queryable objects. XmlParser loads a body, finds
 * each WS-Notification NotificationMessage and builds one OnvifEventXml per message. Each
 * constructor reads the topic, the PropertyOperation attribute and the SimpleItem name/value pairs
 * under Source, Key and Data into three lists. The lookup methods then search those lists by name,
 * by value or by substring. OnvifEvent is a separate small holder that pairs an EventType with an
 * optional string parameter.
 */
using Quasaren.Net.Onvif.events;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml.Linq;

namespace Quasaren.Devices.OnvifDevice {
  public class OnvifEvent : IOnvifEvent {
    public EventType eventType;
    public string parameter;
    private OnvifEvent() { }
    public OnvifEvent(EventType Type) { eventType=Type; }
    public OnvifEvent(EventType Type, string Parameter) {
      eventType=Type;
      parameter=Parameter;
    }
    /// <summary>
    /// EventType is implemented explicitly, so code holding an OnvifEvent uses the public eventType
    /// field while code holding IOnvifEvent uses this property; both read and write the same field.
    /// </summary>
    EventType IOnvifEvent.EventType { get { return eventType; } set { eventType=value; } }
    public string Parameter { get { return parameter; } set { parameter=value; } }
  }
  public class OnvifEventXml {
    /// <summary>
    /// Element names are matched in these namespaces: Topic is looked up in the WS-BaseNotification
    /// namespace, and Source, Key, Data, Message and SimpleItem in the ONVIF schema namespace.
    /// </summary>
    private static XNamespace wsnt = (XNamespace)"http://docs.oasis-open.org/wsn/b-2";
    private static XNamespace schema = (XNamespace)"http://www.onvif.org/ver10/schema";
    /// <summary>
    /// Each of these is the first matching element anywhere beneath the message, or null when the
    /// message has none.
    /// </summary>
    public XElement topicXML;
    public XElement sourceXML;
    public XElement keyXML;
    public XElement dataXML;
    /// <summary>
    /// Initialised to empty lists so the lookup methods still work when the constructor stops
    /// before assigning them.
    /// </summary>
    private List<SimpleElement> sourceElements = new List<SimpleElement>();
    private List<SimpleElement> keyElements = new List<SimpleElement>();
    private List<SimpleElement> dataElements = new List<SimpleElement>();

    public string Topic { get { return topic; } }
    public string OperationProperty {
      get { return operationProperty; }
      private set { operationProperty=value; }
    }
    private string topic="";
    private string operationProperty="";

    /// <summary>
    /// Any exception here is swallowed, so a message without a Topic leaves topic empty and the
    /// three item lists empty; the query methods then find no items.
    /// </summary>
    public OnvifEventXml(XElement element) {
      try {
        //Координаты социализированной части сообщения
        topicXML = element.Descendants(wsnt + "Topic").FirstOrDefault();
        sourceXML = element.Descendants(schema + "Source").FirstOrDefault();
        keyXML = element.Descendants(schema + "Key").FirstOrDefault();
        dataXML =element.Descendants(schema + "Data").FirstOrDefault();
        XElement message = element.Descendants(schema + "Message").FirstOrDefault();
        if(message != null) {
          XAttribute a = message.Attributes("PropertyOperation").FirstOrDefault();
          if(a != null) operationProperty = a.Value;
        }

        // Removes the prefix wherever it occurs, e.g. "tns1:VideoSource/MotionAlarm" becomes
        // "VideoSource/MotionAlarm"; other prefixes are kept. A missing Topic throws here, before
        // any list is filled.
        topic = topicXML.Value.Replace("tns1:", "");

        // Assigned in this order, so if a SimpleItem under Key throws, sourceElements is already
        // filled while keyElements and dataElements stay empty.
        sourceElements = ExtractSimpleElement(sourceXML);
        keyElements = ExtractSimpleElement(keyXML);
        dataElements = ExtractSimpleElement(dataXML);
      } catch (Exception e) { }
    }
    /// <summary>
    /// Rebuilds a NotificationMessage as an XML string from a deserialized holder: the topic text
    /// comes from the first Topic.Any node, and the message's OuterXml is appended as is.
    /// </summary>
    public static string NotifyToString(NotificationMessageHolderType notify) {
      StringBuilder sb = new StringBuilder();
      sb.AppendFormat("<wsnt:NotificationMessage xmlns:wsnt=\"{0}\">", wsnt);
      // Argument 0 is not used by this format string; only the Dialect ({1}) and the topic text
      // ({2}) are inserted.
      sb.AppendFormat("<wsnt:Topic Dialect=\"{1}\">{2}</wsnt:Topic>", wsnt, notify.Topic.Dialect, notify.Topic.Any[0].Value.ToString());
      sb.Append(notify.Message.OuterXml);
      sb.AppendFormat("</wsnt:NotificationMessage>");
      return sb.ToString();
    }

    /// <summary>
    /// Положить sourceElements sourceElement
    /// </summary>
    private List<SimpleElement> ExtractSimpleElement(XElement element) {      
      List<SimpleElement> result = new List<SimpleElement>(); 
      if(element != null) {
        // Collects SimpleItem elements at any depth below the given block, in document order.
        IEnumerable<XElement> simpleItems = element.Descendants(schema + "SimpleItem");
        foreach(var el in simpleItems)
          result.Add(new SimpleElement(el));
      }  
      return result;
    }
    /// <summary>
    /// Compares values only and ignores names; returns true at the first match.
    /// </summary>
    private bool ListContains(List<SimpleElement> list, string value) {      
      foreach(var el in list) {
        if(el.Value == value) return true;

      }
      return false;
    }
    /// <summary>
    /// The name must match exactly, while the value is an ordinal, case-sensitive substring test:
    /// name "Token" with value "1" matches an item whose value is "VS_1".
    /// </summary>
    private bool ListContainsPartFit(List<SimpleElement> list, string name, string value) {
      foreach(var el in list) {
        if(el.Name == name && el.Value.Contains(value)) return true;

      }
      return false;
    }
    private bool ListContains(List<SimpleElement> list, string name, string value) {
      foreach(var el in list) {
        if(el.Name == name && el.Value == value) return true;

      }
      return false;
    }
    public bool SourceContainsPartFit(string name, string value) {
      return ListContainsPartFit(sourceElements, name, value);
    }
    public bool DataContainsValue(string value) { 
      return ListContains(dataElements, value);
    }
    /// <summary>
    /// The first item with that name wins; returns null when none matches, unlike
    /// sourceElementsValue, which returns "".
    /// </summary>
    private string ValueFromList(List<SimpleElement> list, string name) {
      foreach(var el in list) {
        if(el.Name == name) return el.Value;
      }
      return null;
    }

    public string DataValue(string name) {
      return ValueFromList(dataElements, name);
    }
    public string KeyValue(string name) {
      return ValueFromList(keyElements, name);
    }
    public bool DataContainsSimpleElements(string name, string value) {
      return ListContains(dataElements, name, value);
    }

    public static OnvifEventXml[] XmlParser(string body) {
      List<OnvifEventXml> notifyList = new List<OnvifEventXml>();
      TextReader tr = new StringReader(body);
      // Malformed XML makes Load throw, and nothing here catches it, so the exception reaches the
      // caller.
      XDocument doc = XDocument.Load(tr);

      //Ищем нодс с полной информацией об эвенте
      IEnumerable<XElement> notifyMesage = doc.Descendants(wsnt + "NotificationMessage");

      // One object per NotificationMessage, in document order; the result is an empty array when
      // the body has none.
      foreach (var nm in notifyMesage) {
        OnvifEventXml notify = new OnvifEventXml(nm);
        notifyList.Add(notify);
      }

      return notifyList.ToArray();
    }
    /// <summary>
    /// Produces, for example, "[VideoSource/MotionAlarm] (Source: 1 ; -&gt;State: true ; )".
    /// </summary>
    public override string ToString() {
      return "[" + topic + "] (" + SourceSimpleElements() + "->" + DataSimpleElements() + ")";
    }
    public string DataSimpleElements() { return SimpleElements(dataElements); }
    public string SourceSimpleElements() { return SimpleElements(sourceElements); }
    /// <summary>
    /// Each item becomes "Name: Value ; " with the items joined in list order, so an empty list
    /// yields "".
    /// </summary>
    public string SimpleElements(List<SimpleElement> list) {
      string result = "";
      foreach(var el in list) {
        result += el.Name + ": " + el.Value + " ; ";
        }
        return result;
      }
   
    /// <summary>
    /// Returns the value of the first source item with that name, or "" when there is none.
    /// </summary>
    public string sourceElementsValue(string ElementName) {
      try {
        foreach (var aOnvNotify in sourceElements) {
          if (aOnvNotify.Name == ElementName) return aOnvNotify.Value;
        }
      return "";
      } catch (Exception ex) { 
        return "";
      }
    }

    /// <summary>
    /// Both attributes are read without a check, so a SimpleItem that lacks either one makes
    /// FirstOrDefault return null and .Value throw; the OnvifEventXml constructor absorbs that
    /// exception.
    /// </summary>
    public class SimpleElement {
      public string Name;
      public string Value;
      public SimpleElement(XElement element) {        
        Name = element.Attributes("Name").FirstOrDefault().Value;
        Value = element.Attributes("Value").FirstOrDefault().Value;
      }
    }
  }
}
