/*
 * Describes one decoder entry by class id, merit and display name, and offers a factory for a
 * fixed default entry. The Guid is saved as a string through GUID because XML serialization
 * ignores Clsid. Equality and hashing use the class id and name but not merit.
 */
using System;
using System.Text;
using System.Xml.Serialization;

namespace Quasaren.Video
{
    [Serializable]
    public class CodecInfo : ICloneable
    {
        Guid clsid;
        public int merit;
        public string name;

        public CodecInfo()
        {
        }

        public static CodecInfo GetCalsavexAVDecoder()
        {
            // Builds a fixed entry with a hard-coded class id and normal merit.
            CodecInfo codec = new CodecInfo();
            codec.clsid = new Guid("{5644564E-0000-0010-8000-00AA00389B71}");
            codec.merit = 0x200000; // MERIT_NORMAL = 0x200000
            codec.name = "Calsavex AV Decoder";
            return codec;
        }

        [XmlIgnore]
        public Guid Clsid
        {
            get { return clsid; }
            set { clsid = value; }
        }

        // For XML serialization
        public string GUID
        {
            get { return clsid.ToString(); }
            // An unparsable string does not throw; TryParse writes the default Guid instead.
            set { Guid.TryParse(value, out clsid); }
        }

        public override string ToString()
        {
            // Falls back to the type name when name is null or empty.
            if (name != "" && name != null)
                return name;
            else
                return base.ToString();
        }

        public void CopyFrom(CodecInfo ci)
        {
            clsid = ci.clsid;
            merit = ci.merit;
            name = ci.name;
        }

        public object Clone()
        {
            var instance = new CodecInfo();
            instance.clsid = clsid;
            instance.merit = merit;
            instance.name = name;
            return instance;
        }

        public override bool Equals(object obj)
        {
            // Requires the exact runtime type, so a derived instance never equals a base one;
            // merit does not take part.
            if (obj == null || !obj.GetType().Equals(GetType()))
                return false;
            var ci = obj as CodecInfo;
            if (ci == null)
                return false;
            if (clsid != ci.clsid)
                return false;
            if (name != ci.name)
                return false;
            return true;
        }

        public override int GetHashCode()
        {
            // Based on the same fields as Equals, so Equals-equal instances hash alike.
            return clsid.GetHashCode() ^ (name == null ? 0 : name.GetHashCode());
        }
    }
}
