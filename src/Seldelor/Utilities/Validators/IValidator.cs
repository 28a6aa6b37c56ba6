using System;
using System.Runtime.CompilerServices;

namespace Seldelor.Utilities.Validators
{
    /// <summary>
    /// Keeps validation rules per property and runs them.
    /// </summary>
    public interface IValidator
    {
        bool HasErrors { get; }
        ValidationRule AddRule(string propertyName, Func<RuleResult> validation);
        void RemoveRule(ValidationRule rule);
        void RemoveRules();
        ValidationResult Validate([CallerMemberName] string propertyName = null);
    }
}
