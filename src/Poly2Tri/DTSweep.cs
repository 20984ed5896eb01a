using System;
using System.Collections.Generic;
using System.Linq;

namespace Poly2Tri
{
    /// <summary>
    /// Sweeps the points from left to right into a triangulation of their convex hull, flips each
    /// constraint edge in, flips the other edges until every triangle is (constrained) Delaunay, and
    /// for a polygon keeps the triangles inside the outline. Triangles are index triples, counter-clockwise.
    /// </summary>
    public static class DTSweep
    {
        public static void Triangulate( DTSweepContext tcx )
        {
            List<TriangulationPoint> p = tcx.Points;
            var tris = new List<int[]>();
            var order = Enumerable.Range( 0, p.Count ).OrderBy( i => p[i].X ).ThenBy( i => p[i].Y ).ToList();

            // Seed: the first points up to the first one off their line, as a fan to that one.
            int k = 2;
            while( k < order.Count && Orient( p, order[0], order[1], order[k] ) == 0 )
            {
                k++;
            }
            if( k >= order.Count )
            {
                return;
            }
            var hull = order.Take( k ).ToList();
            for( int i = 0; i + 1 < k; i++ )
            {
                tris.Add( Ccw( p, order[i], order[i + 1], order[k] ) );
            }
            if( Orient( p, order[0], order[1], order[k] ) > 0 )
            {
                hull.Add( order[k] );
            }
            else
            {
                hull.Reverse( 1, k - 1 );
                hull.Insert( 1, order[k] );
            }

            // Each next point sees a run of hull edges: a triangle on each, and the run becomes the point.
            for( int n = k + 1; n < order.Count; n++ )
            {
                int c = order[n], h = hull.Count;
                if( p[c].X == p[order[n - 1]].X && p[c].Y == p[order[n - 1]].Y )
                {
                    continue;
                }
                bool Sees( int e ) => Orient( p, hull[e % h], hull[( e + 1 ) % h], c ) < 0;
                int s = 0;
                while( !Sees( s ) || Sees( s + h - 1 ) )
                {
                    s++;
                }
                int end = s;
                for( ; Sees( end ); end++ )
                {
                    tris.Add( new[] { hull[end % h], c, hull[( end + 1 ) % h] } );
                }
                var next = new List<int> { hull[s % h], c };
                for( int i = end; i < s + h; i++ )
                {
                    next.Add( hull[i % h] );
                }
                hull = next;
            }

            var kept = new HashSet<(int, int)>();
            foreach( (int a, int b) in tcx.Edges )
            {
                kept.Add( (a, b) );
                kept.Add( (b, a) );
                // An edge crossing a-b whose two triangles make a convex quad.
                while( !tris.Any( t => Has( t, a, b ) || Has( t, b, a ) )
                    && FlipFirst( tris, ( u, v, w, o ) => Crosses( p, u, v, a, b ) && Crosses( p, w, Third( o, u, v ), u, v ) ) )
                {
                }
            }
            // An edge, not a kept one, whose far point lies inside its triangle's circumcircle.
            while( FlipFirst( tris, ( u, v, w, o ) => !kept.Contains( (u, v) ) && InCircle( p, u, v, w, Third( o, u, v ) ) ) )
            {
            }

            foreach( int[] t in tris )
            {
                if( !tcx.IsPolygon || Inside( p, ( p[t[0]].X + p[t[1]].X + p[t[2]].X ) / 3, ( p[t[0]].Y + p[t[1]].Y + p[t[2]].Y ) / 3 ) )
                {
                    tcx.Triangulatable.Triangles.Add( new DelaunayTriangle( p[t[0]], p[t[1]], p[t[2]] ) );
                }
            }
        }

        /// <summary>
        /// Flips the first edge u-v, of a triangle (u, v, w) with neighbour o across it, for which
        /// flips(u, v, w, o) holds.
        /// </summary>
        private static bool FlipFirst( List<int[]> tris, Func<int, int, int, int[], bool> flips )
        {
            foreach( int[] t in tris )
            {
                for( int j = 0; j < 3; j++ )
                {
                    int u = t[j], v = t[( j + 1 ) % 3], w = t[( j + 2 ) % 3];
                    int[] o = tris.FirstOrDefault( x => Has( x, v, u ) );
                    if( o != null && flips( u, v, w, o ) )
                    {
                        Flip( t, o, u, v, w );
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// t = (u, v, w) and o = (v, u, d) become (w, u, d) and (d, v, w).
        /// </summary>
        private static void Flip( int[] t, int[] o, int u, int v, int w )
        {
            int d = Third( o, u, v );
            t[0] = w; t[1] = u; t[2] = d;
            o[0] = d; o[1] = v; o[2] = w;
        }

        private static bool Has( int[] t, int a, int b )
        {
            return ( t[0] == a && t[1] == b ) || ( t[1] == a && t[2] == b ) || ( t[2] == a && t[0] == b );
        }

        private static int Third( int[] t, int a, int b )
        {
            return t.First( i => i != a && i != b );
        }

        private static int[] Ccw( List<TriangulationPoint> p, int a, int b, int c )
        {
            return Orient( p, a, b, c ) > 0 ? new[] { a, b, c } : new[] { a, c, b };
        }

        private static double Orient( List<TriangulationPoint> p, int a, int b, int c )
        {
            return ( p[b].X - p[a].X ) * ( p[c].Y - p[a].Y ) - ( p[b].Y - p[a].Y ) * ( p[c].X - p[a].X );
        }

        private static bool Crosses( List<TriangulationPoint> p, int a, int b, int c, int d )
        {
            return Orient( p, a, b, c ) * Orient( p, a, b, d ) < 0 && Orient( p, c, d, a ) * Orient( p, c, d, b ) < 0;
        }

        /// <summary>
        /// True when d lies strictly inside the circumcircle of the counter-clockwise a, b, c.
        /// </summary>
        private static bool InCircle( List<TriangulationPoint> p, int a, int b, int c, int d )
        {
            double ax = p[a].X - p[d].X, ay = p[a].Y - p[d].Y;
            double bx = p[b].X - p[d].X, by = p[b].Y - p[d].Y;
            double cx = p[c].X - p[d].X, cy = p[c].Y - p[d].Y;
            return ( ax * ax + ay * ay ) * ( bx * cy - by * cx ) - ( bx * bx + by * by ) * ( ax * cy - ay * cx )
                + ( cx * cx + cy * cy ) * ( ax * by - ay * bx ) > 1e-9;
        }

        /// <summary>
        /// Even-odd test against the outline.
        /// </summary>
        private static bool Inside( List<TriangulationPoint> p, double x, double y )
        {
            bool inside = false;
            for( int i = 0, j = p.Count - 1; i < p.Count; j = i++ )
            {
                if( ( p[i].Y > y ) != ( p[j].Y > y ) && x < ( p[j].X - p[i].X ) * ( y - p[i].Y ) / ( p[j].Y - p[i].Y ) + p[i].X )
                {
                    inside = !inside;
                }
            }
            return inside;
        }
    }
}
