/*
 * Keeps validation rules per property name together with the last RuleResult of each rule. AddRule
 * registers a rule without running it. Validate runs every rule of one property, caches the new
 * results and raises ErrorsChanged once if any result differs, while GetErrors and HasErrors only
 * read the cached results. Adding, removing, running and reading rules all take _syncRoot.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace Seldelor.Utilities.Validators
{
    [Serializable]
    public class Validator : IValidator, INotifyDataErrorInfo
    {
        /// <summary>
        /// Rules hold delegates and are not serialized. OnDeserialized gives a restored object an
        /// empty dictionary, so rules must be added again.
        /// </summary>
        [NonSerialized] private Dictionary<string, Dictionary<ValidationRule, RuleResult>> _rules;
        private readonly object _syncRoot;

        public Validator()
        {
            _syncRoot = new object();
            _rules = new Dictionary<string, Dictionary<ValidationRule, RuleResult>>();
        }

        [OnDeserialized]
        private void OnDeserialized(StreamingContext context)
        {
            _rules = new Dictionary<string, Dictionary<ValidationRule, RuleResult>>();
        }

        [field: NonSerialized]
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;

        public bool HasErrors => !GetResult().IsValid;

        public IEnumerable GetErrors(string propertyName)
        {
            // A null name becomes empty and reads the rules added with a null or empty name.
            var ruleName = SanitazeName(propertyName);
            return GetResult(ruleName).Errors;
        }

        public ValidationRule AddRule(string propertyName, Func<RuleResult> validation)
        {
            var rule = new ValidationRule(propertyName, validation);

            lock (_syncRoot)
            {
                Dictionary<ValidationRule, RuleResult> rules;

                if (!_rules.TryGetValue(rule.PropertyName, out rules))
                {
                    rules = new Dictionary<ValidationRule, RuleResult>();
                    _rules.Add(rule.PropertyName, rules);
                }

                // The rule starts as Valid without being run, so it reports nothing until Validate
                // runs for its property.
                rules.Add(rule, RuleResult.Valid);
            }

            return rule;
        }

        public void RemoveRule(ValidationRule rule)
        {
            if (rule == null) throw new ArgumentNullException();

            lock (_syncRoot)
            {
                Dictionary<ValidationRule, RuleResult> rules;

                if (_rules.TryGetValue(rule.PropertyName, out rules))
                {
                    // Raises ErrorsChanged only when the rule was actually registered, since its
                    // cached errors disappear with it.
                    if (rules.Remove(rule))
                        OnErrorsChanged(rule.PropertyName);
                }
            }
        }

        public void RemoveRules()
        {
            lock (_syncRoot)
            {
                // Names are copied before Clear so that one ErrorsChanged can be raised per
                // removed property.
                var names = _rules.Keys.ToArray();
                _rules.Clear();

                // Handlers run while _syncRoot is held. A handler on the same thread can still
                // call GetErrors because Monitor locks are reentrant.
                foreach (var name in names)
                    OnErrorsChanged(name);
            }
        }

        public ValidationResult Validate([CallerMemberName] string propertyName = null)
        {
            // With no argument, CallerMemberName supplies the calling member's name, so a property
            // setter validates itself.
            var ruleName = SanitazeName(propertyName);

            lock (_syncRoot)
            {
                ValidationResult result;

                if (_rules.TryGetValue(ruleName, out var rules))
                {
                    var changed = false;

                    // Iterates a snapshot of the pairs, so results can be written back into rules
                    // during the loop.
                    var list = rules.ToList();

                    foreach (var pair in list)
                    {
                        var res = pair.Key.Validate();

                        // A rule that was Valid and now returns RuleResult("Required") differs, so
                        // the cache is updated and the event is raised once after the loop.
                        if (!rules[pair.Key].Equals(res))
                        {
                            rules[pair.Key] = res;
                            changed = true;
                        }
                    }

                    result = GetResult(ruleName);
                    if (changed) OnErrorsChanged(propertyName);
                }
                else result = new ValidationResult();

                return result;
            }
        }

        private ValidationResult GetResult(string propertyName)
        {
            var result = new ValidationResult();

            lock (_syncRoot)
            {
                if (_rules.TryGetValue(propertyName, out var rules))
                {
                    foreach (var rule in rules.Values)
                    {
                        if (!rule.IsValid)
                            result.AddErrors(rule.Errors);
                    }
                }
            }

            return result;
        }

        private ValidationResult GetResult()
        {
            var result = new ValidationResult();

            lock (_syncRoot)
            {
                foreach (var rules in _rules.Values)
                {
                    foreach (var rule in rules.Values)
                    {
                        if (!rule.IsValid)
                            result.AddErrors(rule.Errors);
                    }
                }
            }

            return result;
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        private static string SanitazeName(string name)
        {
            return name ?? string.Empty;
        }
    }
}
