/*
 * Stores error messages per target object and, within each target, per property name, and merges
 * them into duplicate-free sets on query. Add both sets and clears: an empty list drops the
 * property entry and, once a target has no properties left, drops the target too. HasErrors is
 * true while any target remains.
 */
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Validators
{
    public class ErrorCollection
    {
        public ErrorCollection()
        {
            Errors = new Dictionary<object, IDictionary<string, IEnumerable<string>>>();
        }

        public void Add(object target, string propertyName, IEnumerable<string> errors)
        {
            IDictionary<string, IEnumerable<string>> dict;

            if (!Errors.TryGetValue(target, out dict))
            {
                // A new target with no errors is not stored at all.
                if (errors.Count() > 0)
                {
                    dict = new Dictionary<string, IEnumerable<string>> {{propertyName, errors}};
                    Errors.Add(target, dict);
                }
            }
            else
            {
                // Replaces the property's previous list. The sequence itself is kept, not a copy,
                // and each GetErrors call enumerates it again.
                if (errors.Count() > 0)
                    dict[propertyName] = errors;
                else
                {
                    dict.Remove(propertyName);

                    if (dict.Count == 0)
                        Errors.Remove(target);
                }
            }
        }

        public bool HasErrors => Errors.Count > 0;
        private IDictionary<object, IDictionary<string, IEnumerable<string>>> Errors { get; }

        public IEnumerable<string> GetErrors()
        {
            // A set, so a message shared by several targets or properties appears once; for
            // example "Required" on two targets gives one entry.
            var list = new HashSet<string>();

            foreach (var dict in Errors.Values)
            {
                foreach (var propertyErrors in dict.Values)
                {
                    foreach (var error in propertyErrors)
                    {
                        if (!list.Contains(error))
                            list.Add(error);
                    }
                }
            }

            return list;
        }

        public IEnumerable<string> GetErrors(string propertyName)
        {
            var errors = new HashSet<string>();

            // Looks the property up in every target.
            foreach (var dict in Errors.Values)
            {
                if (dict.TryGetValue(propertyName, out var list))
                {
                    foreach (var error in list)
                    {
                        if (!errors.Contains(error))
                            errors.Add(error);
                    }
                }
            }

            return errors;
        }

        public IEnumerable<string> GetErrors(object target, string propertyName)
        {
            var errors = new HashSet<string>();
            // An unknown target or property gives an empty set.
            if (Errors.TryGetValue(target, out var dict))
            {
                if (dict.TryGetValue(propertyName, out var list))
                {
                    foreach (var error in list)
                        errors.Add(error);
                }
            }

            return errors;
        }

        public void Clear()
        {
            Errors.Clear();
        }
    }
}
