/*
 * Joins error strings with ". " between them; for example "A" and "B" give "A. B". Anything that
 * is not an IEnumerable<string> gives an empty string.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace Seldelor.Utilities.Validators
{
    public class ErrorsConcatenator
    {
        public static string Concatenate(IEnumerable enumerable)
        {
            var builder = new StringBuilder();

            if (enumerable is IEnumerable<string> lst)
            {
                foreach (var error in lst)
                {
                    builder.Append(error);
                    builder.Append(". ");
                }

                // Drops the separator appended after the last error.
                if (builder.Length > 2)
                    builder.Remove(builder.Length - 2, 2);
            }

            return builder.ToString();
        }
    }
}
