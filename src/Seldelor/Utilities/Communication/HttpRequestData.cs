/*
 * Builds request strings of the form Service/Function?query from name-value pairs, with a subclass
 * that places escaped user name and password parameters before the others.
 */
using System;
using System.Linq;

namespace Seldelor.Utilities.Communication
{
	public class HttpRequestData 
	{
		public string Service;
		public string Function;
		public (string parameter, string value)[] ParamitersWithValue;

		public virtual string Request 
		{
            get 
            {
				return Service + "/" + Function + "?" + ParamitersToSend;
			}
		}

        protected virtual string ParamitersToSend 
		{ 
			get 
			{
                // Pairs are joined unescaped, so (x,1) and (y,2) give x=1&y=2; a null array throws
                // from Select.
                var parametersList = ParamitersWithValue.Select( a => $"{a.parameter}={a.value}" );

                return String.Join( "&", parametersList );
            } 
		}
	}

	public class HttpRequestDataWithAutorization : HttpRequestData
	{
		public string User;
		public string Password;
		string UserParameterName = "userName"; 
		string PasswordParameterName = "password"; 

		public HttpRequestDataWithAutorization()
		{
		}

		public HttpRequestDataWithAutorization(HttpRequestData data)
		{
            Function = data.Function;
			Service = data.Service;
			// Assigns the same array reference, so changes to its elements show in both objects.
			ParamitersWithValue = data.ParamitersWithValue;
		}

		public override string Request 
		{
            get 
            {
				// With no other parameters, the result ends in a trailing ampersand.
				return Service + "/" + Function + "?" + AutorizationString + "&" + ParamitersToSend;
			}
		}

        protected string AutorizationString => UserParameterName + "=" + Uri.EscapeDataString( User ?? string.Empty ) + "&" + PasswordParameterName + "=" + Uri.EscapeDataString( Password ?? string.Empty );
	}
}
