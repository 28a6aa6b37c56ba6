using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Collections
{
	/// <summary>
	/// Walks every vertex's outgoing edges in vertex order, giving each edge once.
	/// </summary>
	internal class EdgeEnumerator<TVertex, TEdge> : IEnumerator<Edge<TVertex, TEdge>>
	{
		public EdgeEnumerator( IEnumerator<Vertex<TVertex, TEdge>> vertexEnumerator )
		{
			VertexEnumerator = vertexEnumerator ?? throw new ArgumentNullException( nameof(vertexEnumerator) );
			VertexEdgeEnumerator = Enumerable.Empty<Edge<TVertex, TEdge>>().GetEnumerator();
		}

		public Edge<TVertex, TEdge> Current => VertexEdgeEnumerator.Current;
		object IEnumerator.Current => Current;

		private IEnumerator<Vertex<TVertex, TEdge>> VertexEnumerator { get; }
		private IEnumerator<Edge<TVertex, TEdge>> VertexEdgeEnumerator { get; set; }

		public void Dispose()
		{
			VertexEnumerator.Dispose();
			VertexEdgeEnumerator.Dispose();
		}

		public bool MoveNext()
		{
			// Keeps going through the current vertex's edges before moving on.
			if( VertexEdgeEnumerator.MoveNext() ) return true; // Try to move to the next edge of current vertex


			bool moved = false;
			// Vertices with no outgoing edges are skipped until one yields an edge or the vertices
			// run out.
			while( !moved && VertexEnumerator.MoveNext() ) // Try to move to the next vertex in graph
				moved = ( VertexEdgeEnumerator = VertexEnumerator.Current.OutgoingEdges.GetEnumerator() ).MoveNext();
			return moved; // Return value of the last movement
		}

		public void Reset() => throw new NotSupportedException();
	}
}
