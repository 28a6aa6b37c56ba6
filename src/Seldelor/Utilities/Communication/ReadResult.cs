/*
 * Immutable pair of a validity flag and the bytes read; the array is stored exactly as passed.
 */
namespace Seldelor.Utilities.Communication
{
    public class ReadResult
    {
		public ReadResult( bool isValid, byte[] result )
		{
            IsValid = isValid;
			Result = result;
		}

		public bool IsValid { get; }
		public byte[] Result { get; }
	}
}
