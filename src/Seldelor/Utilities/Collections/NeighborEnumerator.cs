/*
 * Walks one edge list of a vertex and yields the far end of each edge: the target for outgoing
 * edges and the source for incoming edges.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Seldelor.Utilities.Collections
{
	internal class NeighborEnumerator<TVertex, TEdge> : IEnumerator<Vertex<TVertex, TEdge>>
	{
		public NeighborEnumerator( Vertex<TVertex, TEdge> vertex, bool outgoing )
		{
			if( vertex == null ) throw new ArgumentNullException( "vertex" );
			Outgoing = outgoing;
			// The edge list is chosen once, here, so the direction stays fixed for the whole
			// enumeration.
			EdgeEnumerator = (Outgoing ? vertex.OutgoingEdges : vertex.IncomingEdges).GetEnumerator();
		}

		public Vertex<TVertex, TEdge> Current { get; private set; }
		object IEnumerator.Current => Current;
		private IEnumerator<Edge<TVertex, TEdge>> EdgeEnumerator { get; }
		private bool Outgoing { get; }

		public void Dispose() => EdgeEnumerator.Dispose();

		public bool MoveNext()
		{
			if( EdgeEnumerator.MoveNext() )
			{
				Current = (Outgoing ? EdgeEnumerator.Current.To : EdgeEnumerator.Current.From);
				return true;
			}

			// Past the end, Current becomes null rather than keeping the last neighbor.
			Current = null;
			return false;
		}

		public void Reset() => throw new NotSupportedException();
	}
}
