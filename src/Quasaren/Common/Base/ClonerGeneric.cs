using System.Linq;
using Seldelor.Utilities.Serializers;

namespace Quasaren.Common.Base
{
    /// <summary>
    /// Compares two objects of one type by their serialized form in the given format: equal when
    /// both write out the same bytes, or both are null.
    /// </summary>
    public class ClonerGeneric<T>
    {
        public bool Equals(T first, T second, SerializationMethod method)
        {
            if (first == null || second == null)
                return first == null && second == null;
            Serializer serializer = new Serializer(method);
            return serializer.SerializeToArray(first).SequenceEqual(serializer.SerializeToArray(second));
        }
    }
}
