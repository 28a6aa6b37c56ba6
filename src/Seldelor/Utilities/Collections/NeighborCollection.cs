/*
 * Lazy view of the vertices reached from an owner along its outgoing edges, or that reach it along
 * incoming edges; each enumeration starts a fresh enumerator over the current edges, so a vertex
 * linked by two edges appears twice.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Seldelor.Utilities.Collections
{
	public class NeighborCollection<TVertex, TEdge> : IEnumerable<Vertex<TVertex, TEdge>>
	{
		public NeighborCollection( Vertex<TVertex, TEdge> owner, bool outgoing )
		{
			Owner = owner ?? throw new ArgumentNullException( "owner" );
			Outgoing = outgoing;
		}

		internal Vertex<TVertex, TEdge> Owner { get; private set; }
		private bool Outgoing { get; }

		public IEnumerator<Vertex<TVertex, TEdge>> GetEnumerator() => new NeighborEnumerator<TVertex, TEdge>( Owner, Outgoing );
		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
