/*
 * An IValidator that never reports errors. It stores no rules, AddRule returns the shared
 * ValidationRule.Empty, GetErrors returns one shared empty array, Validate returns
 * ValidationResult.Valid and HasErrors is false, so the Remove methods have nothing to do.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace Seldelor.Utilities.Validators
{
    [Serializable]
    public class NullValidator : IValidator, INotifyDataErrorInfo
    {
        private static readonly string[] s_errors = new string[0];

        /// <summary>
        /// The backing field is not serialized, so subscribers are not carried along when the
        /// object is serialized.
        /// </summary>
        [field: NonSerialized]
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;
        public bool HasErrors => false;

        public ValidationRule AddRule(string propertyName, Func<RuleResult> validation)
        {
            return ValidationRule.Empty;
        }

        public IEnumerable GetErrors(string propertyName)
        {
            return s_errors;
        }

        public void RemoveRule(ValidationRule rule)
        {
        }

        public void RemoveRules()
        {
        }

        public ValidationResult Validate([CallerMemberName] string propertyName = null)
        {
            return ValidationResult.Valid;
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }
    }
}
