/*
 * Stitches two mesh vertices, or two edge chains of equal length, by moving matching topology
 * vertices onto shared points. GetSelection turns the current sub-object selection, or a fresh
 * pick, into two MeshSubObjectSelection sets and an average flag. When only one set was
 * preselected, it calls GetVertex or GetEdgeChain to prompt for the second. RunCommand copies the
 * first mesh, appending the second mesh when the sets lie on different objects, and builds a map
 * from output topology vertex to target point. It moves those vertices with
 * Utilities.MoveTopVertices, then replaces the first object and deletes the second one if there
 * are two.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Commands;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.Input;
using Rhino.Input.Custom;

namespace MeshUtilities
{
    [System.Runtime.InteropServices.Guid("edf7606c-2a04-443f-a70b-6396a4837fd3")]
    [CommandStyle(Style.ScriptRunner)]
    public class StitchCommand : Command
    {
        /// <summary>
        /// Holds the most recently constructed command; Instance returns it and stays null until
        /// the constructor has run once.
        /// </summary>
        private static StitchCommand _instance;

        public StitchCommand()
        {
            _instance = this;
        }

        public static StitchCommand Instance { get { return _instance; } }

        /// <summary>
        /// The command name is the plug-in's shared prefix followed by Stitch.
        /// </summary>
        public override string EnglishName { get { return MeshUtilitiesPlugIn.CommandNamePrefix + "Stitch"; } }

        /// <summary>
        /// Produces the two sets to stitch. average is true only when both sets were picked
        /// together (two chains or two vertices at once), and then RunCommand meets them at their
        /// midpoint. When the second set is prompted for separately, average is false and the first
        /// set moves onto the second. Every path assigns all three out parameters, with null sets
        /// on Cancel and Nothing.
        /// </summary>
        Result GetSelection(RhinoDoc doc, RunMode mode, out MeshSubObjectSelection firstSet, out MeshSubObjectSelection secondSet, out bool average)
        {
            var meshObjRefs = new Utilities.MeshSubObjRefExpert();

            // Gather objects first.
            foreach (var mo in doc.Objects.GetObjectsByType<MeshObject>())
            {
                // Mesh objects with no geometry or no selected sub-objects add nothing to the
                // collected references.
                if (mo == null) { continue; }
                var m = mo.MeshGeometry;
                if (m == null) { continue; }
                var selInfo = mo.GetSelectedSubObjects();
                if (selInfo == null) { continue; }

                meshObjRefs.Add(mo, selInfo, m);
            }

            meshObjRefs.SortAndRemoveDuplicates();

            // Return value depends on vertices and edges selection.
            if (meshObjRefs.Verts.Count == 0 && meshObjRefs.Edges.Count > 0)
            {
                // Need one or two chains selected , and same number of edges.
                var tmp = new MeshSubObjectSelection(meshObjRefs.Edges, ComponentIndexType.MeshTopologyEdge);
                List<EdgeChain> chains;
                List<Guid> ids;
                bool allOK;
                tmp.ToSortedEdgeChains(doc, out chains, out ids, out allOK);
                // Edges must form one or two chains with allOK set; three or more chains, or a
                // rejected chain, fall through to Result.Nothing at the end.
                if (allOK && (chains.Count > 0) && (chains.Count <= 2))
                {
                    // The first chain always becomes firstSet, paired with the object id at the
                    // same position in ids.
                    chains[0].ToMeshSubObjectSelection(ids[0], out firstSet);
                    if (chains.Count == 1)
                    {
                        average = false;
                        // With one chain preselected, the user must pick a second chain with the
                        // same edge count, and the first chain will move onto it.
                        return GetEdgeChain(doc, mode, "Select second edge chain", firstSet, out secondSet);
                    }
                    else
                    {
                        average = true;
                        // Two preselected chains are both final, so they will meet halfway.
                        chains[1].ToMeshSubObjectSelection(ids[1], out secondSet);
                        return Result.Success;
                    }
                }
            }
            else if (meshObjRefs.Verts.Count > 0 && meshObjRefs.Edges.Count == 0)
            {
                // Need one or two vertices.
                if (meshObjRefs.Verts.Count == 1)
                {
                    // With one preselected vertex, the user picks the second vertex, and
                    // RunCommand moves the first onto it.
                    average = false;
                    firstSet = new MeshSubObjectSelection(meshObjRefs.Verts, ComponentIndexType.MeshTopologyVertex);
                    return GetVertex(doc, "Select second vertex", firstSet, out secondSet);
                }
                else if (meshObjRefs.Verts.Count == 2)
                {
                    // Exactly two vertices are split into one-vertex sets; three or more fall
                    // through to Result.Nothing.
                    average = true;
                    firstSet = new MeshSubObjectSelection(new ObjRef[] { meshObjRefs.Verts[0] }, ComponentIndexType.MeshTopologyVertex);
                    secondSet = new MeshSubObjectSelection(new ObjRef[] { meshObjRefs.Verts[1] }, ComponentIndexType.MeshTopologyVertex);
                    return Result.Success;
                }
            }
            else if (meshObjRefs.Verts.Count == 0 && meshObjRefs.Edges.Count == 0)
            {
                // With nothing preselected, the user picks interactively, and the pick is then
                // classified by the same vertex and chain rules as the preselection path.
                GetObject go = new GetObject();
                try
                {
                    go.SubObjectSelect = true;
                    go.SetCommandPrompt("Select vertices or edge chains to stitch together");
                    go.GeometryFilter = ObjectType.MeshVertex | ObjectType.MeshEdge;
                    // The EdgeLoop option lets the user take an ngon edge loop instead of picking
                    // components one by one.
                    int edgeLoopOption = go.AddOption("EdgeLoop");

                    // Asks for at least one object; a maximum of 0 puts no upper limit on how many
                    // can be picked.
                    GetResult dialogResult = go.GetMultiple(1, 0);

                    Utilities.MeshSubObjRefExpert meshObjRefs2 = null;

                    if (dialogResult == GetResult.Object)
                    {
                        meshObjRefs2 = new Utilities.MeshSubObjRefExpert(go.Objects(), true);
                    }
                    else if (dialogResult == GetResult.Option && edgeLoopOption == go.Option().Index)
                    {
                        List<ObjRef> edgeLoop = new List<ObjRef>();
                        // 25 degree is a good compromise to select neighboring ngons.
                        var getLoopStatus = GetNgonEdgeLoop.Get(doc, mode, edgeLoop, false, 25);
                        // Only a completed loop pick continues; any other loop result cancels the
                        // whole command with null sets.
                        if (getLoopStatus == GetResult.Object)
                        {
                            meshObjRefs2 = new Utilities.MeshSubObjRefExpert(edgeLoop, true);
                        }
                        else
                        {
                            average = false;
                            firstSet = null;
                            secondSet = null;
                            return Result.Cancel;
                        }
                    }
                    else
                    {
                        // Escape, an unrecognised option or any other getter result cancels with
                        // null sets.
                        average = false;
                        firstSet = null;
                        secondSet = null;
                        return Result.Cancel;
                    }

                    // Same code as above.
                    if (meshObjRefs2.Verts.Count == 0 && meshObjRefs2.Edges.Count > 0)
                    {
                        // Need one or two chains seleceted , and same number of edges.
                        var tmp = new MeshSubObjectSelection(meshObjRefs2.Edges, ComponentIndexType.MeshTopologyEdge);
                        List<EdgeChain> chains;
                        List<Guid> ids;
                        bool allOK;
                        tmp.ToSortedEdgeChains(doc, out chains, out ids, out allOK);
                        // Uses the same one-or-two chain rule as the preselection branch. A
                        // failing chain set reaches Result.Nothing after the finally block has
                        // disposed the getter.
                        if (allOK && (chains.Count > 0) && (chains.Count <= 2))
                        {
                            chains[0].ToMeshSubObjectSelection(ids[0], out firstSet);
                            if (chains.Count == 1)
                            {
                                average = false;
                                return GetEdgeChain(doc, mode, "Select second edge chain", firstSet, out secondSet);
                            }
                            else
                            {
                                average = true;
                                chains[1].ToMeshSubObjectSelection(ids[1], out secondSet);
                                return Result.Success;
                            }
                        }
                    }
                    else if (meshObjRefs2.Verts.Count > 0 && meshObjRefs2.Edges.Count == 0)
                    {
                        // Need one or two vertices.
                        if (meshObjRefs2.Verts.Count == 1)
                        {
                            average = false;
                            firstSet = new MeshSubObjectSelection(meshObjRefs2.Verts, ComponentIndexType.MeshTopologyVertex);
                            return GetVertex(doc, "Select second vertex", firstSet, out secondSet);
                        }
                        else if (meshObjRefs2.Verts.Count == 2)
                        {
                            average = true;
                            firstSet = new MeshSubObjectSelection(new ObjRef[] { meshObjRefs2.Verts[0] }, ComponentIndexType.MeshTopologyVertex);
                            secondSet = new MeshSubObjectSelection(new ObjRef[] { meshObjRefs2.Verts[1] }, ComponentIndexType.MeshTopologyVertex);
                            return Result.Success;
                        }
                    }
                }
                finally
                {
                    // Runs on every exit from the try block, including the early Cancel and
                    // Success returns, so the getter is always disposed.
                    if (null != go)
                    {
                        go.Dispose();
                    }
                }
            }

            // Reached when a selection mixes vertices and edges, has more than two vertices, or
            // has edges that do not form one or two valid chains.
            average = false;
            firstSet = null;
            secondSet = null;
            return Result.Nothing;
        }

        /// <summary>
        /// Prompts for one mesh vertex and returns it as a single MeshTopologyVertex selection.
        /// Returns Result.Failure with a null selection when the pick is cancelled or is not a
        /// usable vertex.
        /// </summary>
        Result GetVertex(RhinoDoc doc, string prompt, MeshSubObjectSelection alreadySelected, out MeshSubObjectSelection newSelection)
        {
            using (GetObject getVtx = new GetObject())
            {
                getVtx.SetCommandPrompt(prompt);
                getVtx.SubObjectSelect = true;
                getVtx.GeometryFilter = ObjectType.MeshVertex;
                // Preselection is disabled, so only a vertex picked at this prompt is returned;
                // the still-selected first vertex is not taken as the answer.
                getVtx.EnablePreSelect(false, true);

                GetResult dialogResult = getVtx.Get();

                if (dialogResult == GetResult.Object)
                {
                    var r = getVtx.Object(0);
                    // A topology vertex pick is used as it is.
                    if (r.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshTopologyVertex)
                    {
                        newSelection = new MeshSubObjectSelection(new ObjRef[] { r }, ComponentIndexType.MeshTopologyVertex);
                        return Result.Success;
                    }

                    // Mesh edition PlugIn is aware of standard meshes with faked point cloud.
                    if (r.GeometryComponentIndex.ComponentIndexType == ComponentIndexType.MeshVertex)
                    {
                        MeshObject mo;
                        if ((mo = r.Object() as MeshObject) != null)
                        {
                            Mesh m;
                            if ((m = mo.Geometry as Mesh) != null)
                            {
                                // We can handcraft an OjbRef.
                                var tvi = m.TopologyVertices.TopologyVertexIndex(r.GeometryComponentIndex.Index);
                                // The new ObjRef targets the same object but carries a topology
                                // vertex component, so this branch returns the same form as the
                                // topology vertex branch above.
                                var objRef = new ObjRef(r.ObjectId);
                                // Hack as only one ObjRef can give a rich Mesh vertex a positive answer to function: SelectsObject.
                                objRef.SetSelectionComponent(new ComponentIndex(ComponentIndexType.MeshTopologyVertex, tvi));
                                newSelection = new MeshSubObjectSelection(new ObjRef[] { objRef }, ComponentIndexType.MeshTopologyVertex);
                                return Result.Success;
                            }
                        }
                    }
                }
            }
            newSelection = null;
            return Result.Failure;
        }

        /// <summary>
        /// Loops until the user picks exactly one valid chain on one object whose edge count equals
        /// that of alreadySelected, or until the pick is abandoned. Each rejected pick prints the
        /// required count and redraws before asking again. For example, with a first chain of 5
        /// edges, a 4-edge pick or two separate chains is rejected and the prompt repeats.
        /// </summary>
        Result GetEdgeChain(RhinoDoc doc, RunMode mode, string prompt, MeshSubObjectSelection alreadySelected, out MeshSubObjectSelection newSelection)
        {
            int edgeCount = alreadySelected.SubObjectCount;

            // User has to select the same number of edges.
            while (true)
            {
                // Each attempt starts from a new, empty selection rather than from the rejected
                // one.
                newSelection = new MeshSubObjectSelection(new ObjRef[0], ComponentIndexType.MeshTopologyEdge);
                GetResult dialogResult = Utilities.GetMeshEdges(doc, mode, prompt, ref newSelection, true, false, false);
                // Any result other than picked objects, such as Escape, ends the loop with Cancel.
                if (dialogResult != GetResult.Object)
                {
                    return Result.Cancel;
                }
                List<EdgeChain> chains;
                List<Guid> ids;
                bool allOK;
                newSelection.ToSortedEdgeChains(doc, out chains, out ids, out allOK);
                if ((chains.Count == 1) && (ids.Count == 1) && allOK && (chains[0].EdgeCount == edgeCount))
                {
                    return Result.Success;
                }
                RhinoApp.WriteLine("Selection needs to be a single edge chain of {0} edges.", edgeCount);
                doc.Views.Redraw();
            }
        }

        /// <summary>
        /// Cancels when the license check fails, and passes on GetSelection's result when no usable
        /// pair was chosen. A pair that then proves inconsistent raises an exception instead of
        /// returning a Result.
        /// </summary>
        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            if (!ELBETOLicenseCheck.CheckLicense())
            {
                return Result.Cancel;
            }

            MeshSubObjectSelection firstSet, secondSet;
            bool average;

            var r = GetSelection(doc, mode, out firstSet, out secondSet, out average);
            if (r != Result.Success)
            {
                return r;
            }

            Guid firstId;
            ComponentIndexType firstIndexType;
            List<int> firstIndices;
            // Each set must reduce to one object id, one component type and its index list, or the
            // command throws.
            if (!firstSet.ToIndexList(out firstId, out firstIndexType, out firstIndices))
            {
                throw new Exception("Invalid 1. selection");
            }

            Guid secondId;
            ComponentIndexType secondIndexType;
            List<int> secondIndices;
            if (!secondSet.ToIndexList(out secondId, out secondIndexType, out secondIndices))
            {
                throw new Exception("Invalid 2. selection");
            }

            // Vertices can only be stitched to vertices and edges to edges.
            if (firstIndexType != secondIndexType)
            {
                throw new Exception("Selection type mismatch");
            }

            // Throws when the first list is empty, and also when the lists differ in length, for
            // example 4 indices against 3.
            if ((firstIndices.Count == 0) || (firstIndices.Count != secondIndices.Count))
            {
                throw new Exception("Empty selection");
            }

            MeshObject t1;
            if ((t1 = doc.Objects.Find(firstId) as MeshObject) != null)
            {
                Mesh m1;
                if ((m1 = t1.MeshGeometry) != null)
                {
                    MeshObject t2;
                    if ((t2 = doc.Objects.Find(secondId) as MeshObject) != null)
                    {
                        Mesh m2;
                        if ((m2 = t2.MeshGeometry) != null)
                        {
                            Mesh outMesh = null;
                            Utilities.MeshComponentMap firstMap = null;
                            // If both vertices are in the same mesh, then there is no second mesh.
                            Utilities.MeshComponentMap secondMap = null;
                            // Both sets lie on the same object. The copy has m1's components, so
                            // one map from m1 to the copy serves both sets.
                            if (firstId == secondId)
                            {
                                outMesh = m1.DuplicateMesh();
                                firstMap = new Utilities.MeshComponentMap(m1);
                                firstMap.RemapEdgesAndTopVertices(m1, outMesh);
                                secondMap = firstMap;
                            }
                            else
                            {
                                // m2 is source.
                                outMesh = m1.DuplicateMesh();
                                // m2 is appended to the copy of m1, and AppendMesh returns one map
                                // per source mesh into outMesh's indices.
                                Utilities.AppendMesh(ref outMesh, m2, out firstMap, out secondMap);
                            }
                            
                            // Holds the target point for each outMesh topology vertex.
                            // MoveTopVertices applies it after the switch, and only vertices
                            // listed here receive a new point.
                            Dictionary<int, Point3d> topVertexPointMap = new Dictionary<int, Point3d>();

                            switch (firstIndexType)
                            {
                                case ComponentIndexType.MeshTopologyVertex:
                                    {
                                        // Single vertex selection.
                                        Point3d targetPoint;
                                        if (average)
                                        {
                                            // Midpoint of the two vertices: (0,0,0) and (2,4,0)
                                            // give (1,2,0).
                                            targetPoint = 0.5 * (Utilities.TopVertexPoint(m1, firstIndices[0]) + Utilities.TopVertexPoint(m2, secondIndices[0]));
                                        }
                                        else
                                        {
                                            // Both vertices go to the second vertex's position, so
                                            // the first vertex moves and the second stays in
                                            // place.
                                            targetPoint = Utilities.TopVertexPoint(m2, secondIndices[0]);
                                        }
                                        // Move vertices 'A' to 'B' location.
                                        var remappedTopVertexIndex = firstMap.TopVertexMap[firstIndices[0]];
                                        var otherRemappedTopVertexIndex = secondMap.TopVertexMap[secondIndices[0]];
                                        // Source indices were translated through the maps into
                                        // outMesh indices. An entry of -1 has no counterpart in
                                        // outMesh and gets no target point.
                                        if (remappedTopVertexIndex != -1)
                                        {
                                            topVertexPointMap.Add(remappedTopVertexIndex, targetPoint);
                                        }
                                        if (otherRemappedTopVertexIndex != -1)
                                        {
                                            topVertexPointMap.Add(otherRemappedTopVertexIndex, targetPoint);
                                        }
                                    }
                                    break;
                                case ComponentIndexType.MeshTopologyEdge:
                                    {
                                        // Mesh chain case.
                                        List<EdgeChain> chains;
                                        List<Guid> ids;
                                        bool allOk;
                                        // Both sets are turned back into chains so their vertices
                                        // can be walked in chain order; each side must yield
                                        // exactly one valid chain.
                                        firstSet.ToSortedEdgeChains(doc, out chains, out ids, out allOk);
                                        if ((chains.Count != 1) || (ids.Count != 1) || !allOk)
                                        {
                                            throw new Exception("Invalid first chain selection");
                                        }
                                        var extChainA = new ExtendedEdgeChain(chains[0], m1, firstId);

                                        List<EdgeChain> chainList;
                                        List<Guid> ids2;
                                        bool allOkChain;
                                        secondSet.ToSortedEdgeChains(doc, out chainList, out ids2, out allOkChain);
                                        if ((chainList.Count != 1) || (ids2.Count != 1) || !allOkChain)
                                        {
                                            throw new Exception("Invalid second chain selection");
                                        }
                                        var extChainB = new ExtendedEdgeChain(chainList[0], m2, secondId);

                                        // The loop below indexes chain B by chain A's vertex
                                        // positions, so the two chains must have the same edge
                                        // count.
                                        if (extChainA.EdgeCount != extChainB.EdgeCount) { throw new Exception("Incompatible chain selections"); }

                                        // When the chains run in opposite directions, B is walked
                                        // backwards. With VertexCount 4, A's vertex 0 pairs with
                                        // B's vertex 3 and A's vertex 1 with B's vertex 2.
                                        var sameOrientations = extChainA.SameOrientations(extChainB);

                                        for (int vii = 0; vii < extChainA.VertexCount; ++vii)
                                        {
                                            int topVIA;
                                            int topVIB;
                                            var tvA = extChainA.TopVertex(vii, out topVIA);
                                            var tvB = extChainB.TopVertex((sameOrientations) ? vii : (extChainB.VertexCount -1) - vii, out topVIB);
                                            // Same rule as the vertex case: the midpoint when
                                            // averaging, otherwise B's position.
                                            Point3d targetVertexLocation;
                                            if (average)
                                            {
                                                targetVertexLocation = 0.5 * (tvA + tvB);
                                            }
                                            else
                                            {
                                                // Use second location as target.
                                                targetVertexLocation = tvB;
                                            }

                                            // Move topology vertices 'A' to 'B' location, if they are still there.
                                            topVIA = firstMap.TopVertexMap[topVIA];
                                            topVIB = secondMap.TopVertexMap[topVIB];
                                            // A chain vertex already claimed by an earlier pair
                                            // takes the later target location.
                                            if (topVIA != -1)
                                            {
                                                topVertexPointMap[topVIA] = targetVertexLocation;
                                            }
                                            if (topVIB != -1)
                                            {
                                                topVertexPointMap[topVIB] = targetVertexLocation;
                                            }
                                        }
                                    }
                                    break;
                                default:
                                    throw new Exception("Invalid selection type");
                            }

                            // A bit of smoothing, excluding newly stitched vertices, helps.
                            double smoothAngleDegree = 45;
                            double smoothAngleRadian = RhinoMath.ToRadians(smoothAngleDegree);
                            // If the move fails, the command returns before the document is
                            // changed.
                            if (!Utilities.MoveTopVertices(outMesh, topVertexPointMap, true, smoothAngleRadian))
                            {
                                return Result.Failure;
                            }

                            // outMesh takes the first object's place, carrying the second mesh's
                            // geometry as well when the sets came from two objects.
                            if (!doc.Objects.Replace(firstId, outMesh))
                            {
                                return Result.Failure;
                            }

                            // The second object is deleted only when it differs from the first,
                            // because its geometry was appended into outMesh.
                            if (firstId != secondId)
                            {
                                if (!doc.Objects.Delete(secondId, true))
                                {
                                    return Result.Failure;
                                }
                            }

                            doc.Views.Redraw();
                            return Result.Success;
                        }
                    }                    
                }
            }

            // Reached when either id no longer resolves to a mesh object with geometry.
            throw new Exception("Invalid selection objects");
        }
    }
}
