/*
 * Pairs a property name with a delegate that yields a RuleResult. Empty has an empty name and
 * always yields RuleResult.Valid.
 */
using System;

namespace Seldelor.Utilities.Validators
{
    /// <summary>
    /// There is no Equals override, so Validator's dictionaries tell rules apart by reference: two
    /// rules with the same name and delegate are separate entries.
    /// </summary>
    public class ValidationRule
    {
        private static readonly ValidationRule s_empty;
        private readonly string _propertyName;
        private readonly Func<RuleResult> _validate;

        static ValidationRule()
        {
            s_empty = new ValidationRule(string.Empty, ValidResult);
        }

        public ValidationRule(string propertyName, Func<RuleResult> validate)
        {
            if (validate == null) throw new ArgumentNullException("validate");
            _validate = validate;
            // A null name becomes empty, which matches how Validator maps a null property name.
            _propertyName = propertyName == null ? string.Empty : propertyName;
        }

        public string PropertyName => _propertyName;

        public Func<RuleResult> Validate => _validate;

        public static ValidationRule Empty => s_empty;

        private static RuleResult ValidResult()
        {
            return RuleResult.Valid;
        }
    }
}
