using System.Collections.Generic;

namespace Poly2Tri
{
    public enum TriangulationAlgorithm
    {
        DTSweep
    }

    /// <summary>
    /// What one triangulation works on: the points, the edges it must keep and where the triangles go.
    /// </summary>
    public abstract class TriangulationContext
    {
        public abstract TriangulationAlgorithm Algorithm { get; }
        public ITriangulatable Triangulatable { get; private set; }
        public List<TriangulationPoint> Points { get; } = new List<TriangulationPoint>();

        /// <summary>
        /// Constraint edges as index pairs into Points.
        /// </summary>
        public List<(int, int)> Edges { get; } = new List<(int, int)>();

        /// <summary>
        /// True when Points are an outline and the triangles outside it are dropped.
        /// </summary>
        public bool IsPolygon { get; set; }

        public void PrepareTriangulation( ITriangulatable t )
        {
            Triangulatable = t;
            t.Prepare( this );
        }
    }

    public class DTSweepContext : TriangulationContext
    {
        public override TriangulationAlgorithm Algorithm => TriangulationAlgorithm.DTSweep;
    }
}
