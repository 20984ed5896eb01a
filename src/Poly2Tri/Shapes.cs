using System.Collections.Generic;
using System.Linq;

namespace Poly2Tri
{
    public class TriangulationPoint
    {
        public double X, Y;

        public TriangulationPoint( double x, double y )
        {
            X = x;
            Y = y;
        }
    }

    /// <summary>
    /// A triangle of the result, its points in counter-clockwise order.
    /// </summary>
    public class DelaunayTriangle
    {
        public TriangulationPoint[] Points { get; }

        public DelaunayTriangle( TriangulationPoint a, TriangulationPoint b, TriangulationPoint c )
        {
            Points = new[] { a, b, c };
        }
    }

    /// <summary>
    /// Something P2T can triangulate: it loads itself into a context and holds the triangles after.
    /// </summary>
    public interface ITriangulatable
    {
        IList<DelaunayTriangle> Triangles { get; }
        void Prepare( TriangulationContext tcx );
    }

    /// <summary>
    /// Loose points; triangulated, they cover their convex hull.
    /// </summary>
    public class PointSet : ITriangulatable
    {
        public IList<TriangulationPoint> Points { get; }
        public IList<DelaunayTriangle> Triangles { get; } = new List<DelaunayTriangle>();

        public PointSet( IEnumerable<TriangulationPoint> points )
        {
            Points = points.ToList();
        }

        public virtual void Prepare( TriangulationContext tcx )
        {
            Triangles.Clear();
            tcx.Points.AddRange( Points );
        }
    }

    /// <summary>
    /// Points plus edges that the triangulation must keep.
    /// </summary>
    public class ConstrainedPointSet : PointSet
    {
        private int[] _index;

        /// <param name="index">The constraint edges as pairs of point indices: a0, b0, a1, b1, ...</param>
        public ConstrainedPointSet( IEnumerable<TriangulationPoint> points, int[] index )
            : base( points )
        {
            _index = index;
        }

        public override void Prepare( TriangulationContext tcx )
        {
            base.Prepare( tcx );
            for( int i = 0; i + 1 < _index.Length; i += 2 )
            {
                tcx.Edges.Add( (_index[i], _index[i + 1]) );
            }
        }
    }

    /// <summary>
    /// A simple outline, in either winding, convex or not; only its inside is triangulated.
    /// </summary>
    public class Polygon : PointSet
    {
        public Polygon( IEnumerable<TriangulationPoint> points )
            : base( points )
        {
        }

        public override void Prepare( TriangulationContext tcx )
        {
            base.Prepare( tcx );
            for( int i = 0; i < Points.Count; i++ )
            {
                tcx.Edges.Add( (i, ( i + 1 ) % Points.Count) );
            }
            tcx.IsPolygon = true;
        }
    }

    public class PolygonSet
    {
        public IList<Polygon> Polygons { get; } = new List<Polygon>();
    }
}
