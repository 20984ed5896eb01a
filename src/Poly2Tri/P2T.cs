namespace Poly2Tri
{
    /// <summary>
    /// Static entry points. Every overload ends in DTSweep, the only algorithm handled.
    /// </summary>
    public static class P2T
    {
        private static TriangulationAlgorithm _defaultAlgorithm = TriangulationAlgorithm.DTSweep;

        public static void Triangulate( PolygonSet ps )
        {
            // Each polygon gets its own context and is triangulated independently; an empty set
            // does nothing.
            foreach( Polygon p in ps.Polygons )
            {
                Triangulate( p );
            }
        }

        /// <summary>
        /// Triangulate a polygon using the default algorithm DTSweep (shortcut)
        /// </summary>
        /// <param name="p">The polygon</param>
    	public static void Triangulate( Polygon p )
        {
            Triangulate( _defaultAlgorithm, p );
        }

        /// <summary>
        /// Triangulate a constrained point set using the default algorithm DTSweep (shortcut)
        /// </summary>
        /// <param name="cps">The constrained point set</param>
        public static void Triangulate( ConstrainedPointSet cps )
        {
            Triangulate( _defaultAlgorithm, cps );
        }

        /// <summary>
        /// Triangulate a point set using the default algorithm DTSweep (shortcut)
        /// </summary>
        /// <param name="ps">The point set</param>
        public static void Triangulate( PointSet ps )
        {
            Triangulate( _defaultAlgorithm, ps );
        }

        /// <summary>
        /// Create a triangulation context (shortcut)
        /// </summary>
        /// <param name="algorithm">The algorithm.</param>
        public static TriangulationContext CreateContext( TriangulationAlgorithm algorithm )
        {
            switch( algorithm )
            {
                case TriangulationAlgorithm.DTSweep:
                // Any algorithm value falls back to a DTSweepContext.
                default:
                    {
                        return new DTSweepContext();
                    }
            }
        }

        /// <summary>
        /// Triangulate a polygon using a custom TriangulationContext
        /// </summary>
        /// <param name="algorithm">The algorithm.</param>
        /// <param name="t">The polygon.</param>
        /// <remarks>
        /// Algorithm and TriangulationContext are different things!
        /// </remarks>
        public static void Triangulate( TriangulationAlgorithm algorithm, ITriangulatable t )
        {
            TriangulationContext tcx = CreateContext( algorithm );

            // The input must be loaded into the context before the sweep runs.
            tcx.PrepareTriangulation( t );

            Triangulate( tcx );
        }

        /// <summary>
        /// Triangulate a polygon using a custom TriangulationContext
        /// </summary>
        /// <param name="tcx">The TCX.</param>
        public static void Triangulate( TriangulationContext tcx )
        {
            switch( tcx.Algorithm )
            {
                case TriangulationAlgorithm.DTSweep:
                default:
                    {
                        // A context that is not a DTSweepContext makes this cast yield null.
                        // Contexts made by CreateContext always pass.
                        DTSweep.Triangulate( tcx as DTSweepContext );
                    }
                    break;
            }
        }

        /// <summary>
        /// Empty; calling it has no effect.
        /// </summary>
        public static void Warmup()
        {
        }
    }

}
