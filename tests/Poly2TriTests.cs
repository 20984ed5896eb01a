/*
 * Checks that Poly2Tri triangulations cover exactly the input shape. A simple polygon gives n−2
 * triangles that stay outside its notch, and a point set gives a Delaunay triangulation of its
 * hull. A constraint edge survives where plain Delaunay drops it, and a polygon set triangulates
 * each member. Helpers build points from flat x,y pairs, measure shoelace area, test for a shared
 * edge and apply the empty-circumcircle rule.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Poly2Tri;
using Xunit;

public class Poly2TriTests
{
    /// <summary>
    /// Reads the values as x,y pairs; integer division drops an odd trailing value.
    /// </summary>
    static TriangulationPoint[] Points(params double[] xy) =>
        Enumerable.Range(0, xy.Length / 2).Select(i => new TriangulationPoint(xy[2 * i], xy[2 * i + 1])).ToArray();

    /// <summary>
    /// Shoelace formula, wrapping the last vertex to the first; the absolute value ignores winding.
    /// Unit square (0,0),(1,0),(1,1),(0,1): terms 0+1+1+0=2, area 1.
    /// </summary>
    static double Area(IList<TriangulationPoint> p) =>
        Math.Abs(Enumerable.Range(0, p.Count).Sum(i => p[i].X * p[(i + 1) % p.Count].Y - p[(i + 1) % p.Count].X * p[i].Y)) / 2;

    static bool HasEdge(IEnumerable<DelaunayTriangle> triangles, TriangulationPoint a, TriangulationPoint b) =>
        triangles.Any(t => t.Points.Contains(a) && t.Points.Contains(b));

    static void AssertDelaunay(PointSet set)
    {
        // Every input point must be a vertex of some triangle.
        Assert.All(set.Points, p => Assert.Contains(set.Triangles, t => t.Points.Contains(p)));
        foreach (var t in set.Triangles)
        {
            var (a, b, c) = (t.Points[0], t.Points[1], t.Points[2]);
            foreach (var d in set.Points.Except(t.Points))
            {
                double ax = a.X - d.X, ay = a.Y - d.Y, bx = b.X - d.X, by = b.Y - d.Y, cx = c.X - d.X, cy = c.Y - d.Y;
                // In-circle determinant with d moved to the origin; for counter-clockwise a, b, c
                // a positive value puts d strictly inside the circumcircle. The 1e-9 tolerance
                // lets cocircular points pass.
                double det = (ax * ax + ay * ay) * (bx * cy - by * cx) - (bx * bx + by * by) * (ax * cy - ay * cx) + (cx * cx + cy * cy) * (ax * by - ay * bx);
                Assert.True(det <= 1e-9, $"({d.X}, {d.Y}) lies inside a circumcircle");
            }
        }
    }

    [Fact]
    public void PolygonGivesNMinus2TrianglesInsideTheOutline()
    {
        // A U shape, clockwise; its notch is x 1..3, y 1..3.
        var u = new Polygon(Points(0, 0, 0, 3, 1, 3, 1, 1, 3, 1, 3, 3, 4, 3, 4, 0));
        P2T.Triangulate(u);
        // Eight vertices and no holes give 8−2 = 6 triangles.
        Assert.Equal(6, u.Triangles.Count);
        // Equal area to 9 places means no gaps or overlaps: 4×3 minus the 2×2 notch is 8.
        Assert.Equal(Area(u.Points), u.Triangles.Sum(t => Area(t.Points)), 9);
        Assert.All(u.Triangles, t =>
        {
            // The centroid of a triangle lying in the notch would have 1 < x < 3 and y > 1.
            double x = t.Points.Average(p => p.X), y = t.Points.Average(p => p.Y);
            Assert.False(x > 1 && x < 3 && y > 1, $"triangle at ({x}, {y}) is in the notch");
        });
    }

    [Fact]
    public void PointSetGivesADelaunayTriangulationOfItsHull()
    {
        var set = new PointSet(Points(0, 0, 5, 0, 10, 0, 2, 3, 7, 4, 0, 8, 10, 8, 4, 7, 6, 1, 3, 5, 8, 6, 1, 2));
        P2T.Triangulate(set);
        // The four rectangle corners are inputs, so the hull is 10×8 with area 80.
        Assert.Equal(Area(Points(0, 0, 10, 0, 10, 8, 0, 8)), set.Triangles.Sum(t => Area(t.Points)), 9);
        AssertDelaunay(set);
    }

    [Fact]
    public void ConstrainedPointSetKeepsEdgesThatDelaunayWouldCross()
    {
        var points = Points(0, 0, 10, 1, 5, 3, 5, -3, 2, -4, 8, 5);
        var plain = new PointSet(points);
        P2T.Triangulate(plain);
        // Plain Delaunay does not join points 0 and 1, which is what makes the constraint
        // meaningful.
        Assert.False(HasEdge(plain.Triangles, points[0], points[1]));

        var constrained = new ConstrainedPointSet(points, new[] { 0, 1 });
        P2T.Triangulate(constrained);
        Assert.True(HasEdge(constrained.Triangles, points[0], points[1]));
        // The same points and hull give the same triangle count with or without the constraint.
        Assert.Equal(plain.Triangles.Count, constrained.Triangles.Count);
    }

    [Fact]
    public void PolygonSetTriangulatesEachPolygon()
    {
        var set = new PolygonSet();
        set.Polygons.Add(new Polygon(Points(0, 0, 2, 0, 2, 2, 0, 2)));
        set.Polygons.Add(new Polygon(Points(5, 0, 9, 0, 9, 1, 6, 1, 6, 3, 5, 3)));
        P2T.Triangulate(set);
        // The square's 4 vertices give 2 triangles and the L shape's 6 vertices give 4.
        Assert.Equal(new[] { 2, 4 }, set.Polygons.Select(p => p.Triangles.Count));
        Assert.All(set.Polygons, p => Assert.Equal(Area(p.Points), p.Triangles.Sum(t => Area(t.Points)), 9));
    }
}
