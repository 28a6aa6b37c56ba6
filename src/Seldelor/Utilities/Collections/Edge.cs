/*
 * Directed edge between two vertices carrying a mutable value; both endpoints are fixed at
 * construction and must not be null, while the value may be.
 */
using System;

namespace Seldelor.Utilities.Collections
{
	public class Edge<TVertex, TEdge>
	{
		public Edge( Vertex<TVertex, TEdge> from, Vertex<TVertex, TEdge> to, TEdge value )
		{
            From = from ?? throw new ArgumentNullException(nameof(from));
			To = to ?? throw new ArgumentNullException(nameof(to));
			Value = value;
		}

		public Vertex<TVertex, TEdge> From { get; }
		public Vertex<TVertex, TEdge> To { get; }
		public TEdge Value { get; set; }

		public override string ToString() => $"{From} --> {Value} --> {To}";
	}
}
