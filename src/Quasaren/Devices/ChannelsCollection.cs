using Quasaren.Common.Interfaces.Devices;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Quasaren.Common.Crypt;

namespace Quasaren.Devices;


/// <summary>
/// Definition of the ChannelsCollection class.
/// </summary>
[Serializable]
public class ChannelsCollection : List<ICameraStream>, IXmlSerializable
{
	/// <summary>
	/// Constructor of the ChannelsCollection class.
	/// </summary>
	public ChannelsCollection()
	{
	}
	/// <summary>
	/// Constructor of the ChannelsCollection class.
	/// </summary>
	/// <param name="collection">The collection to init this object.</param>
	public ChannelsCollection(IEnumerable<ICameraStream> collection) : base(collection) 
	{
	}
	/// <summary>
	/// Gets the schema.
	/// </summary>
	/// <returns>The XmlSchema.</returns>
	public XmlSchema? GetSchema()
	{
		return null;
	}
	/// <summary>
	/// Reads the XML.
	/// </summary>
	/// <param name="reader">XmlReader object.</param>
	public void ReadXml(XmlReader reader)
	{
		// An empty element has no end tag, so reading start and end tags here would fail.
		if (!reader.IsEmptyElement)
		{
			reader.ReadStartElement();
			while (reader.IsStartElement())
			{
				// Each child must carry its concrete type name in ObjectType. The first child
				// without one stops reading.
				string typeStr = reader.GetAttribute("ObjectType");
				if (String.IsNullOrEmpty(typeStr)) break;                
				// If the name does not resolve as written, it is read as RC4-encrypted Base64 and
				// resolved again.
				Type? itemType = Type.GetType(typeStr);
				if(itemType == null)
				{
					typeStr = RC4.DecryptFromBase64(typeStr);
					itemType = Type.GetType(typeStr);
				}
				// Only concrete ICameraStream types are built from the stored name. Anything else
				// aborts the whole read.
				if (itemType == null || itemType.IsAbstract || !typeof(ICameraStream).IsAssignableFrom(itemType))
					throw new XmlException("Unsupported channel type.");
				XmlSerializer xser = new XmlSerializer(itemType);
				Add((ICameraStream)xser.Deserialize(reader));
			}
			reader.ReadEndElement();
		}
		else
		{
			reader.Read();
		}
	}
	/// <summary>
	/// Writes the XML.
	/// </summary>
	/// <param name="writer">XmlWriter object.</param>
	public void WriteXml(XmlWriter writer)
	{
		// Each item is written with a serializer for its runtime type. No ObjectType attribute is
		// written here.
		foreach (ICameraStream cs in this)
		{
			XmlSerializer xser = new XmlSerializer(cs.GetType());
			xser.Serialize(writer,cs);			
		}
	}
}
