/*
 * Base for configuration migrations whose number and name come from the class name; ApplyMigration
 * runs Apply only when ShouldApply allows it and reports whether it did.
 */
using System;
using System.Text.RegularExpressions;

namespace Seldelor.Utilities.Configuration
{
    public abstract class Migration<TConfig>
    {
        public int Number { get; }
        public string Name { get; }
        protected Migration()
        {
            var myClass = GetType().Name;
            if(!Regex.IsMatch(myClass, @"^_[0-9]+_[a-zA-Z]+$" ) )
                throw new Exception( $"Migration class name must have '_{{NUMBER}}_{{NAME}}' format" );

            // For _12_AddField the split gives an empty first part, then 12 and AddField; a number
            // too large for int makes Parse throw.
            var split = myClass.Split( '_' );

            Number = int.Parse( split[1] );
            Name = split[2];
        }
        internal bool ApplyMigration( TConfig config )
        {
            if( !ShouldApply( config ) )
                return false;

            Apply( config );
            return true;
        }
        protected abstract bool ShouldApply( TConfig config );
        protected abstract void Apply( TConfig config );
        public override string ToString() => $"{Number}_{Name}";
    }
}
