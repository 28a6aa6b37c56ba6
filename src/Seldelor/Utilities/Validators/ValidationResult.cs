/*
 * Gathers the error messages of several rules; it is valid exactly when it holds no message.
 */
using System.Collections.Generic;

namespace Seldelor.Utilities.Validators
{
    public class ValidationResult
    {
        private static readonly ValidationResult s_valid;
        private readonly List<string> _errors;

        static ValidationResult()
        {
            s_valid = new ValidationResult(new string[0]);
        }

        public ValidationResult()
        {
            _errors = new List<string>();
        }

        public ValidationResult(IEnumerable<string> errors)
        {
            // Copies the sequence into a new list, so later changes to the source do not show
            // here.
            _errors = new List<string>(errors);
        }

        public static ValidationResult Valid => s_valid;

        public IEnumerable<string> Errors => _errors;

        public bool IsValid => _errors.Count == 0;

        /// <summary>
        /// Called by Validator while it collects the messages of invalid rules.
        /// </summary>
        internal void AddErrors(IEnumerable<string> errors)
        {
            _errors.AddRange(errors);
        }
    }
}
