/*
 * Holds the outcome of one rule: either valid with no errors, shared through Valid, or invalid
 * with exactly one message. Equals compares validity and the messages in order, which Validator
 * uses to decide whether a result changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Validators
{
    public class RuleResult : IEquatable<RuleResult>
    {
        private static readonly string[] s_errors = new string[0];
        private static readonly RuleResult s_valid;
        private readonly bool _isValid;
        private readonly IEnumerable<string> _errors;

        static RuleResult()
        {
            s_valid = new RuleResult();
        }

        public RuleResult()
        {
            _isValid = true;
            _errors = s_errors;
        }

        public RuleResult(string error)
        {
            // _isValid keeps its default false, so this constructor always makes an invalid
            // result.
            if (error == null) throw new ArgumentNullException();
            _errors = new[] {error};
        }

        public static RuleResult Valid => s_valid;

        public bool IsValid => _isValid;

        public IEnumerable<string> Errors => _errors;

        public bool Equals(RuleResult other)
        {
            return IsValid == other.IsValid && Errors.SequenceEqual(other.Errors);
        }
    }
}
