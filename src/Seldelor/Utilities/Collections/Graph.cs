/*
 * Graph owning a vertex collection and an edge collection that are both bound to it; Clear empties
 * the edges first, because clearing edges walks the vertices the graph currently holds.
 */
namespace Seldelor.Utilities.Collections
{
	public class Graph<TVertex, TEdge>
	{
		public Graph()
		{
			Vertices = new GraphVertexCollection<TVertex, TEdge>( this );
			Edges = new GraphEdgeCollection<TVertex, TEdge>( this );
		}

		public GraphVertexCollection<TVertex, TEdge> Vertices { get; }
		public GraphEdgeCollection<TVertex, TEdge> Edges { get; }

		public void Clear()
		{
			Edges.Clear();
			Vertices.Clear();
		}
	}
}
