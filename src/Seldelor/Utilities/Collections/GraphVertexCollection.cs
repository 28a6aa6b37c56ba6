/*
 * Holds a graph's vertices in a list and keeps each vertex's Graph reference in step with
 * membership. Adding sets that reference, while removing or clearing resets it to null and empties
 * the vertex's incoming and outgoing edge collections.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Seldelor.Utilities.Collections
{
	public class GraphVertexCollection<TVertex, TEdge> : ICollection<Vertex<TVertex, TEdge>>
	{
		internal GraphVertexCollection( Graph<TVertex, TEdge> graph )
		{
			// The owning graph is fixed at construction and passed to every added vertex.
			Graph = graph ?? throw new ArgumentNullException(nameof(graph));
			Vertices = new List<Vertex<TVertex, TEdge>>();
		}

		public Graph<TVertex, TEdge> Graph { get; private set; }
		public int Count => Vertices.Count;
		public bool IsReadOnly => false;

		private IList<Vertex<TVertex, TEdge>> Vertices { get; }

		public void Add( Vertex<TVertex, TEdge> vertex )
		{
			// A vertex can belong to only one graph at a time.
			if( vertex.Graph != null ) throw new InvalidOperationException();
			Vertices.Add( vertex );
			vertex.Graph = Graph;
		}

		public void Clear()
		{
			// Copies the list first, because Vertices is emptied before the loop resets each
			// vertex.
			var removed = new List<Vertex<TVertex, TEdge>>( Vertices );
			Vertices.Clear();
			foreach( var vertex in removed )
			{
				vertex.OutgoingEdges.Clear();
				vertex.IncomingEdges.Clear();
				vertex.Graph = null;
			}
		}
		/// <summary>
		/// Uses the list's default equality for vertices.
		/// </summary>
		public bool Contains( Vertex<TVertex, TEdge> vertex ) => Vertices.Contains( vertex );
		public void CopyTo( Vertex<TVertex, TEdge>[] array, int arrayIndex ) => Vertices.CopyTo( array, arrayIndex );
		public IEnumerator<Vertex<TVertex, TEdge>> GetEnumerator() => Vertices.GetEnumerator();

		public bool Remove( Vertex<TVertex, TEdge> vertex )
		{
			// Detaches the vertex from this graph so it can be added to another one.
			if( !Vertices.Remove( vertex ) ) return false;
			// Clears edges only after the list removal succeeded, so an absent vertex keeps its
			// state.
			vertex.OutgoingEdges.Clear();
			vertex.IncomingEdges.Clear();
			vertex.Graph = null;
			return true;
		}

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
