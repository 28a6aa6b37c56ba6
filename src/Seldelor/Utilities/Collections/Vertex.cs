/*
 * Graph vertex holding a value together with views of its incoming and outgoing edges and
 * neighbors, all created once and bound to this vertex.
 */
namespace Seldelor.Utilities.Collections
{
	public class Vertex<TVertex, TEdge>
	{
		/// <summary>
		/// Leaves Graph null, so GraphEdgeCollection.Add rejects edges from this vertex until Graph
		/// is set.
		/// </summary>
		public Vertex( TVertex value ) : this( null, value )
		{
			Value = value;
		}

		internal Vertex( Graph<TVertex, TEdge> graph, TVertex value )
		{
			Graph = graph;
			Value = value;
			IncomingEdges = new VertexEdgeCollection<TVertex, TEdge>( this, false );
			OutgoingEdges = new VertexEdgeCollection<TVertex, TEdge>( this, true );
			IncomingNeighbors = new NeighborCollection<TVertex, TEdge>( this, false );
			OutgoingNeighbors = new NeighborCollection<TVertex, TEdge>( this, true );
		}

		public Graph<TVertex, TEdge> Graph { get; internal set; }
		public TVertex Value { get; set; }
		public VertexEdgeCollection<TVertex, TEdge> IncomingEdges { get; }
		public VertexEdgeCollection<TVertex, TEdge> OutgoingEdges { get; }
		public NeighborCollection<TVertex, TEdge> IncomingNeighbors { get; }
		public NeighborCollection<TVertex, TEdge> OutgoingNeighbors { get; }

		/// <summary>
		/// Throws NullReferenceException when Value is null; Edge.ToString calls this for both
		/// endpoints.
		/// </summary>
		public override string ToString() => Value.ToString();
	}
}
