using System.IO;

namespace Seldelor.Utilities.Serializers
{
    /// <summary>
    /// Deep copies made by writing an object out and reading it back in the given format.
    /// </summary>
    public static class Cloner
    {
        public static T Clone<T>(T obj, SerializationMethod method = SerializationMethod.Binary)
        {
            Serializer serializer = new Serializer(method);
            using (MemoryStream stream = new MemoryStream(serializer.SerializeToArray(obj)))
            {
                return serializer.Deserialize<T>(stream);
            }
        }
    }
}
