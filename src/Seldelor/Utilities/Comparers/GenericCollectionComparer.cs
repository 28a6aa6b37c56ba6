/*
 * Equality comparer that treats two sequences as equal when they hold equal items in the same
 * order, paired with an order-sensitive hash that agrees with it.
 */
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Comparers
{
	public class GenericCollectionComparer<TEnumerable, TItem> : IEqualityComparer<TEnumerable> where TEnumerable : IEnumerable<TItem>
	{
		public bool Equals( TEnumerable x, TEnumerable y )
		{
			if (ReferenceEquals (x, y)) 
				return true;

			if (x == null || y == null)
				return false;

			// Count() enumerates both sequences and SequenceEqual enumerates them again, so the
			// inputs must be re-enumerable.
			if (x.Count() != y.Count())
				return false;

			return x.SequenceEqual( y );
		}

		public int GetHashCode( TEnumerable obj )
		{
			if (obj == null)
				return 0;

			unchecked
			{
				var hash = 17;
				foreach (var item in obj)
					hash = hash * 31 + EqualityComparer<TItem>.Default.GetHashCode( item );
				return hash;
			}
		}
	}
}
