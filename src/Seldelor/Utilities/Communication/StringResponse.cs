/*
 * Response text plus an error message; each flag is true only when its string is neither null nor
 * empty.
 */
namespace Seldelor.Utilities.Communication
{
	public class StringResponse
	{
		public string DataAsString { get; set; }
		public string ErrorMessage { get; set; }
		public bool HasError => !string.IsNullOrEmpty(ErrorMessage);
		public bool HasResponseData => !string.IsNullOrEmpty(DataAsString);		
	}
}
