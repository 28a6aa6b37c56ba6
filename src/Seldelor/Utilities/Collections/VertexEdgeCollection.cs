using System;
using System.Collections;
using System.Collections.Generic;

namespace Seldelor.Utilities.Collections
{
	/// <summary>
	/// The edges of one vertex, either its outgoing or its incoming ones.
	/// </summary>
	public class VertexEdgeCollection<TVertex, TEdge> : ICollection<Edge<TVertex, TEdge>>
	{
		public VertexEdgeCollection( Vertex<TVertex, TEdge> owner, bool outgoing )
		{
			Owner = owner ?? throw new ArgumentNullException( nameof(owner) );
			Outgoing = outgoing;
			Edges = new List<Edge<TVertex, TEdge>>();
		}

		internal Vertex<TVertex, TEdge> Owner { get; }
		private bool Outgoing { get; }
		public int Count => Edges.Count;
		public bool IsReadOnly => false;

		private List<Edge<TVertex, TEdge>> Edges { get; }

		public void Add( Edge<TVertex, TEdge> edge ) => Edges.Add( edge );
		public void Clear() => Edges.Clear();
		public bool Contains( Edge<TVertex, TEdge> edge ) => Edges.Contains( edge );
		public void CopyTo( Edge<TVertex, TEdge>[] array, int arrayIndex ) => Edges.CopyTo( array, arrayIndex );
		public bool Remove( Edge<TVertex, TEdge> edge ) => Edges.Remove( edge );
		public IEnumerator<Edge<TVertex, TEdge>> GetEnumerator() => Edges.GetEnumerator();

		IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
	}
}
