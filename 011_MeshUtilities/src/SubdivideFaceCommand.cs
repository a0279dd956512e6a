/*
 * Subdivides the selected plain faces of one or more mesh objects and selects the faces that
 * replace them. Picked faces are grouped by object id, dropping faces that are out of range or
 * belong to an ngon. Each group goes through Utilities.SubdivideFaces and a validity check, plus
 * Utilities.RetopoSnap when retopo snapping is enabled. Document objects are replaced only after
 * every group has been handled, so one failing object does not stop the others. Failures are
 * counted and reported, but the command still returns Success.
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
    [System.Runtime.InteropServices.Guid("F501F452-0013-4563-8F26-0CCAD62DECCA")]
    [CommandStyle(Style.ScriptRunner)]

    public class SubdivideFaceCommand : Command
    {
        /// <summary>
        /// Holds the most recently constructed command; Instance returns it and stays null until
        /// the constructor has run.
        /// </summary>
        static SubdivideFaceCommand _instance;

        public SubdivideFaceCommand()
        {
            _instance = this;
        }

        public static SubdivideFaceCommand Instance { get { return _instance; } }

        public override string EnglishName { get { return MeshUtilitiesPlugIn.CommandNamePrefix + "SubdivideFace"; } }

        protected override Result RunCommand(RhinoDoc doc, RunMode mode)
        {
            if (!ELBETOLicenseCheck.CheckLicense())
            {
                return Result.Cancel;
            }

            MeshSubObjectSelection selection = null;
            // The pick must end with objects; any other result cancels before anything changes.
            var pickResult = Utilities.GetMeshFaces(doc, mode, "Select mesh faces to subdivide", ref selection, true, true);
            if (GetResult.Object != pickResult)
            {
                return Result.Cancel;
            }

            // First filter by object Id and remove ngons and no-face entries.
            Dictionary<Guid, List<int>> meshFaceIndicesById = new Dictionary<Guid, List<int>>();
            // Each entry pairs an object id with its picked components. Only MeshFace components
            // on existing mesh objects with geometry are kept.
            foreach (var sic in selection.ObjectComponenIndices)
            {
                Guid id = sic.Key;
                if (Guid.Empty != id)
                {
                    var m = doc.Objects.FindId(id) as MeshObject;
                    if (m != null)
                    {
                        var mesh = m.MeshGeometry;
                        if (mesh != null)
                        {
                            foreach (var ci in sic.Value)
                            {
                                if (ci.ComponentIndexType == ComponentIndexType.MeshFace)
                                {
                                    // Indices outside the current face list are skipped, so they
                                    // never reach SubdivideFaces.
                                    if (0 <= ci.Index && ci.Index < mesh.Faces.Count)
                                    {
                                        // Not an Ngon.
                                        if (-1 == mesh.Ngons.NgonIndexFromFaceIndex(ci.Index))
                                        {
                                            List<int> faceIndices;
                                            if (!meshFaceIndicesById.TryGetValue(id, out faceIndices))
                                            {
                                                faceIndices = new List<int>();
                                                meshFaceIndicesById[id] = faceIndices;
                                            }
                                            faceIndices.Add(ci.Index);
                                        }
                                    } // if Face index in range.
                                } // Mesh face.
                            } // Each face.
                        } // Mesh geometry.
                    }
                } // Non empty id.
            } // Selection entries.

            // Counts objects that fail subdivision, validation, snapping or replacement. An object
            // is counted only at its first failing step, because each failure skips the object's
            // later steps.
            int badShapeAndRetopoSnapFailCount = 0;
            Dictionary<Guid, Mesh> replacedMeshById = new Dictionary<Guid, Mesh>();
            Dictionary<Guid, List<int>> addedFaceIndicesById = new Dictionary<Guid, List<int>>();

            foreach (var kvp in meshFaceIndicesById)
            {
                var meshFaceIndices = kvp.Value;
                if (null != meshFaceIndices && meshFaceIndices.Count > 0)
                {
                    // mesh can not be null because all indices had been extracted from a shallow copy
                    // of it.
                    var m = doc.Objects.FindId(kvp.Key) as MeshObject;
                    if (null != m)
                    {
                        Mesh outMesh;
                        Dictionary<int, List<int>> faceMap;
                        HashSet<int> outFaceIndicesBadShape;

                        // faceMap links each original face index to the faces that replace it in
                        // outMesh, and outFaceIndicesBadShape feeds the snap step below.
                        bool subdivideSuccess = Utilities.SubdivideFaces(m.MeshGeometry, out outMesh, meshFaceIndices, out faceMap, out outFaceIndicesBadShape);
                        if (!subdivideSuccess)
                        {
                            ++badShapeAndRetopoSnapFailCount;
                            continue;
                        }

                        // Get new indices.
                        var sourceFaceIndices = new List<int>();
                        // For example, faces 3 and 7 mapped to {20, 21} and {22, 23} give four
                        // faces to select after replacement; a face missing from faceMap adds
                        // none.
                        foreach (var oldFaceIndex in meshFaceIndices)
                        {
                            List<int> newFaceInidces;
                            if (faceMap.TryGetValue(oldFaceIndex, out newFaceInidces))
                            {
                                sourceFaceIndices.AddRange(newFaceInidces);
                            }
                        }

                        string reason;
                        // An invalid result mesh is not kept and counts as one failure.
                        if (!outMesh.IsValidWithLog(out reason))
                        {
                            ++badShapeAndRetopoSnapFailCount;
                            continue;
                        }

                        if (RetopoSettings.Instance.RetopoSnapEnabled)
                        {
                            // Gather all necessary information.
                            List<GeometryBase> geoms = new List<GeometryBase>();
                            // Snap targets are the retopo object ids that still resolve to
                            // document objects with geometry; ids that no longer resolve are
                            // skipped.
                            foreach (var guid in RetopoSettings.Instance.RetopoObjectIds)
                            {
                                var rhObj = doc.Objects.FindId(guid);
                                if (null != rhObj)
                                {
                                    var geom = rhObj.Geometry;
                                    if (null != geom)
                                    {
                                        geoms.Add(geom);
                                    }
                                }
                            }

                            HashSet<int> outVertexIndicesRetopoSnapFail = new HashSet<int>();
                            // New vertices indices are appended at end of each basic list.
                            foreach (var idx in outFaceIndicesBadShape)
                            {
                                outVertexIndicesRetopoSnapFail.Add(outMesh.TopologyVertices.TopologyVertexIndex(idx));
                            }

                            // Vertex offset from the underlying surface.
                            double offset = RetopoSettings.Instance.RetopoOffset;

                            // And finally, retopo snap.
                            string failureReason;
                            // A failed snap prints its reason and drops this object's mesh, so the
                            // object is not replaced.
                            if (!Utilities.RetopoSnap(outMesh, outVertexIndicesRetopoSnapFail, geoms, offset, out failureReason))
                            {
                                RhinoApp.WriteLine("Retopo snap failed: {0}", failureReason);
                                ++badShapeAndRetopoSnapFailCount;
                                continue;
                            }
                        }

                        // Results are staged here, and the document is changed only in the next
                        // loop, after every object has been processed.
                        replacedMeshById[kvp.Key] = outMesh;
                        addedFaceIndicesById[kvp.Key] = sourceFaceIndices;                            
                    }
                }
            }

            foreach (var kvp in replacedMeshById)
            {
                // A failed replace is counted; a successful one selects the recorded new faces on
                // the replacing object.
                if (!doc.Objects.Replace(kvp.Key, kvp.Value))
                {
                    ++badShapeAndRetopoSnapFailCount;
                }
                else
                {
                    // At this point, m can not be null.
                    var m = doc.Objects.FindId(kvp.Key) as MeshObject;
                    if (null != m)
                    {
                        foreach (var faceIndex in addedFaceIndicesById[kvp.Key])
                        {
                            m.SelectSubObject(new ComponentIndex(ComponentIndexType.MeshFace, faceIndex), true, true, true);
                        }
                    }
                }
            }

            // Failures are only reported in a message; the command result stays Success.
            if (0 < badShapeAndRetopoSnapFailCount)
            {
                RhinoApp.WriteLine("Failed {0} object(s)", badShapeAndRetopoSnapFailCount);
            }

            doc.Views.Redraw();
            return Result.Success;
        }
    }
}
