/*
 * Edge chain collection for one mesh that also stores the owning document object id.
 */
using System;
using Rhino.Geometry;

namespace MeshUtilities
{
    class ExtendedEdgeChainCollection : EdgeChainCollection
    {
        // Additional information
        internal Guid _objectId;

        // Constructors
        public ExtendedEdgeChainCollection(Mesh mesh)
            : base(mesh)
        { }
    }
}
