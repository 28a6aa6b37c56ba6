/*
 * The exception GetPAKHeader throws when no header can be read at the start of a PAK file.
 */
namespace Quasaren.QuasarenPlayer.Exceptions
{
    public class PAKFileHeaderException: Exception
    {
        public PAKFileHeaderException() { }
        public PAKFileHeaderException(string message) : base(message) { }
        public PAKFileHeaderException(string message, Exception inner) : base(message, inner) { }
    }
}
