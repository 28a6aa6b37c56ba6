/*
 * Presents every edge of a graph as one collection, although each edge is stored in the
 * OutgoingEdges list of its source vertex; counting, clearing, copying and enumerating all walk
 * Graph.Vertices, so results reflect the current vertices.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Seldelor.Utilities.Collections
{
	public class GraphEdgeCollection<TVertex, TEdge> : ICollection<Edge<TVertex, TEdge>>
	{
		internal GraphEdgeCollection( Graph<TVertex, TEdge> graph )
		{
			Graph = graph ?? throw new ArgumentNullException(nameof(graph));
		}

		public Graph<TVertex, TEdge> Graph { get; internal set; }
		/// <summary>
		/// Recomputes on every call by summing per-vertex counts; for example, outgoing counts of
		/// 2, 0 and 3 give 5.
		/// </summary>
		public int Count => Graph.Vertices.Select( v => v.OutgoingEdges.Count ).Aggregate( 0, ( c0, c1 ) => c0 + c1 );
		public bool IsReadOnly => false;

		public void Add( Edge<TVertex, TEdge> edge )
		{
			// Rejects an edge whose source vertex belongs to another graph or to no graph.
			if( edge.From.Graph != Graph ) throw new InvalidOperationException();
			edge.From.OutgoingEdges.Add( edge );
		}

		public void Clear()
		{
			foreach( var vertex in Graph.Vertices )
				vertex.OutgoingEdges.Clear();
		}

		public bool Contains( Edge<TVertex, TEdge> edge ) => edge.From.Graph == Graph && edge.From.OutgoingEdges.Contains( edge );

		public void CopyTo( Edge<TVertex, TEdge>[] array, int arrayIndex )
		{
			if( array == null ) throw new ArgumentNullException( "array" );
			// The index must lie inside the array, so an empty array throws even when there are no
			// edges to copy.
			if( arrayIndex < 0 || arrayIndex >= array.Length ) throw new ArgumentOutOfRangeException( "arrayIndex" );
			if( array.Length - arrayIndex < Count ) throw new ArgumentException();

			var listIndex = arrayIndex;
			foreach( var vertex in Graph.Vertices )
			{
				vertex.OutgoingEdges.CopyTo( array, listIndex );
				listIndex += vertex.OutgoingEdges.Count;
			}
		}

		/// <summary>
		/// The enumerator moves through each vertex's outgoing edges in turn, skips vertices that
		/// have none, and does not support Reset.
		/// </summary>
		public IEnumerator<Edge<TVertex, TEdge>> GetEnumerator() => new EdgeEnumerator<TVertex, TEdge>( Graph.Vertices.GetEnumerator() );

		public bool Remove( Edge<TVertex, TEdge> edge ) => edge.From.OutgoingEdges.Remove( edge );


		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
