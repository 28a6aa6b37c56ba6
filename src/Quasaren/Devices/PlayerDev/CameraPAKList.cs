/*
 * Records which cameras a PAK holds and saves or loads that list through Seldelor's Serializer,
 * JSON by default. AddChannels turns each ICamera into a name and recorder root folder. WriteTo
 * and LoadFrom create and dispose a fresh serializer on each call, and report failure as false or
 * null instead of throwing.
 */
using Seldelor.Utilities.Serializers;
using Quasaren.Common.Interfaces.Devices;



namespace Quasaren.Devices.PlayerDev
{
    public class CameraPAKList
    {
        /// <summary>
        /// A null list adds nothing. A camera without a Record gets a null Folder.
        /// </summary>
        public void AddChannels(List<ICamera> channels) =>
            channels?.ForEach(x => Channels.Add(new CameraPAKInfo { Name = x.Name, Folder = x.Record?.RootFolder }));

        public bool WriteTo(Stream stream)
        {
            return WriteTo(stream, this);
        }
        /// <summary>
        /// Returns false for a null stream and for any exception the serializer raises, so a false
        /// result can mean either.
        /// </summary>
        public static bool WriteTo(Stream stream, CameraPAKList list, SerializationMethod serializerType=SerializationMethod.Json)
        {
            if (stream == null) return false;
            try
            {
                using (Serializer serializer = new (serializerType))
                {
                    serializer.Serialize(stream, list);
                }
                return true;
            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Returns null when deserializing fails, so callers must check for null before using
        /// Channels.
        /// </summary>
        public static CameraPAKList LoadFrom (Stream stream, SerializationMethod serializerType = SerializationMethod.Json)
        {
            try
            {
                using (Serializer serializer = new (serializerType))
                {
                    return serializer.Deserialize<CameraPAKList>(stream);
                }

            }
            catch (Exception ex)
            {
                return null;
            }
        }


        public List<CameraPAKInfo> Channels { get; set; } = new List<CameraPAKInfo>();
    }

    public class CameraPAKInfo
    {
        public string Name { get; set; }
        public string Folder { get; set; }

        /// <summary>
        /// Falls back to the default type-name text when Name is null.
        /// </summary>
        public override string ToString() => Name ?? base.ToString();
    }
}
