/*
 * Two components that sample a surface on a regular grid of u and v parameters and output points,
 * normals and the uv values used. Each steps across the face's U and V domains in equal
 * increments. A slack of a tenth of a step lets the domain maximum through despite floating-point
 * drift, so an untrimmed face gets (U+1)×(V+1) samples. The obsolete version writes flat lists and
 * drops unusable samples. The current version writes a data tree with one branch per u row and
 * keeps null placeholders, so the three outputs stay aligned slot by slot.
 */
using System;
using System.Collections.Generic;

using Grasshopper.Kernel;
using Grasshopper.Kernel.Data;
using Grasshopper.Kernel.Types;

namespace VectorComponents.DivisionComponents
{
    /// <summary>
    /// Individual UI Component for GhPython compatibility
    /// </summary>
    public class Component_DivideSurface_OBSOLETE : GH_Component
    {
        public Component_DivideSurface_OBSOLETE(): base("Divide Surface [OBSOLETE]", "Divide", "Generate a grid of {uv} points on a surface.", "Surface", "Util") {  }

        public override GH_Exposure Exposure {  get { return GH_Exposure.hidden; } }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddSurfaceParameter("Surface", "S", "Surface to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("U Count", "U", "Number of segments in {u} direction", GH_ParamAccess.item, 10);
            pManager.AddIntegerParameter("V Count", "V", "Number of segments in {v} direction", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Division points", GH_ParamAccess.list);
            pManager.AddVectorParameter("Normals", "N", "Normal vectors at division points", GH_ParamAccess.list);
            pManager.AddPointParameter("Parameters", "uv", "Parameter coordinates at division points", GH_ParamAccess.list);
            // Output 2, the uv parameters, is hidden from the viewport preview.
            pManager.HideParameter(2);
        }

        protected override void SolveInstance(IGH_DataAccess iData)
        {
            GH_Surface S = null;
            GH_Integer U = null, V = null;

            if (!iData.GetData(0, ref S)) { return; }
            if (!iData.GetData(1, ref U)) { return; }
            if (!iData.GetData(2, ref V)) { return; }

            // Each wrapped input is checked separately. An invalid surface or count, or a count of
            // zero or less, leaves all outputs unset.
            if (!S.IsValid) { return; }
            if (!U.IsValid) { return; }
            if (!V.IsValid) { return; }
            if (U.Value <= 0) { return; }
            if (V.Value <= 0) { return; }

            var uDom = S.Face.Domain(0);
            var vDom = S.Face.Domain(1);

            // For example, a u domain of 0..1 with U=4 gives a uStep of 0.25 and samples at 0,
            // 0.25, 0.5, 0.75 and 1. The Max + 0.1·step bound admits the last value even if
            // repeated addition lands slightly above 1, and it stops before a sixth sample.
            var uStep = uDom.Length / (double)(U.Value);
            var vStep = vDom.Length / (double)(V.Value);

            var points = new List<GH_Point>();
            var vectors = new List<GH_Vector>();
            var parameters = new List<GH_Point>();

            var face = S.Face;

            for (var u = uDom.Min; u <= uDom.Max + 0.1 * uStep; u += uStep)
            {
                for (var v = vDom.Min; v <= vDom.Max + 0.1 * vStep; v += vStep)
                {
                    // Samples outside the trimmed face are dropped. Boundary samples are kept
                    // because only Exterior is tested. The lists stay index-aligned, but their
                    // length no longer reflects the grid shape.
                    if (face.IsPointOnFace(u, v) == Rhino.Geometry.PointFaceRelation.Exterior)
                        continue;

                    // A sample is also dropped when its point or its normal cannot be evaluated.
                    var point = face.PointAt(u, v);
                    if (!point.IsValid)
                        continue;

                    var normal = face.NormalAt(u, v);
                    if (!normal.IsValid)
                        continue;

                    points.Add(new GH_Point(point));
                    vectors.Add(new GH_Vector(normal));
                    parameters.Add(new GH_Point(new Rhino.Geometry.Point3d(u, v, 0.0)));
                }
            }

            iData.SetDataList(0, points);
            iData.SetDataList(1, vectors);
            iData.SetDataList(2, parameters);
        }

        public override Guid ComponentGuid { get { return new Guid("{082976F0-C741-4df8-A1D4-89891BF8619F}"); } }
    }

    /// <summary>
    /// Actual UI Component class
    /// </summary>
    public class Component_DivideSurface : GH_Component
    {
        public Component_DivideSurface(): base("Divide Surface", "SDivide", "Generate a grid of {uv} points on a surface.", "Surface", "Util") {  }

        protected override void RegisterInputParams(GH_InputParamManager pManager)
        {
            pManager.AddSurfaceParameter("Surface", "S", "Surface to divide", GH_ParamAccess.item);
            pManager.AddIntegerParameter("U Count", "U", "Number of segments in {u} direction", GH_ParamAccess.item, 10);
            pManager.AddIntegerParameter("V Count", "V", "Number of segments in {v} direction", GH_ParamAccess.item, 10);
        }

        protected override void RegisterOutputParams(GH_OutputParamManager pManager)
        {
            pManager.AddPointParameter("Points", "P", "Division points", GH_ParamAccess.tree);
            pManager.AddVectorParameter("Normals", "N", "Normal vectors at division points", GH_ParamAccess.tree);
            pManager.AddPointParameter("Parameters", "uv", "Parameter coordinates at division points", GH_ParamAccess.tree);
            pManager.HideParameter(2);
        }


        protected override void SolveInstance(IGH_DataAccess DA)
        {
            // Get input
            GH_Surface S = null;
            int U = 0;
            int V = 0;

            // Data access
            if (!DA.GetData(0, ref S)) { return; }
            if (!DA.GetData(1, ref U)) { return; }
            if (!DA.GetData(2, ref V)) { return; }

            if (U <= 0) { return; }
            if (V <= 0) { return; }


            // Construction
            var uDom = S.Face.Domain(0);
            var vDom = S.Face.Domain(1);

            var uStep = uDom.Length / (double)(U);
            var vStep = vDom.Length / (double)(V);

            // Branch paths begin from the target path and index Grasshopper reports for output 0
            // in this solution, and each u row then adds one element. A target of {0} with index 2
            // puts row 3 on branch {0;2;3}.
            var basePath = new GH_Path(DA.ParameterTargetPath(0));
            basePath = basePath.AppendElement(DA.ParameterTargetIndex(0));

            var points = new GH_Structure<GH_Point>();
            var normals = new GH_Structure<GH_Vector>();
            var parameters = new GH_Structure<GH_Point>();

            // uCount starts at −1 and is incremented before use, so rows are numbered from 0.
            int uCount = -1;
            for (double u = uDom.Min; u <= uDom.Max + 0.1 * uStep; u += uStep)
            {
                uCount++;

                var ptemp = new List<GH_Point>();
                var ntemp = new List<GH_Vector>();
                var ttemp = new List<GH_Point>();

                for (double v = vDom.Min; v <= vDom.Max + 0.1 * vStep; v += vStep)
                {
                    // A sample off the face keeps its slot as a null in all three outputs. Every
                    // row therefore has the same length, and index v refers to the same sample in
                    // every tree.
                    if (!S.IsPointOnFace(u, v))
                    {
                        ptemp.Add(null);
                        ntemp.Add(null);
                        ttemp.Add(null);
                        continue;
                    }

                    var point = S.Face.PointAt(u, v);
                    // An invalid point nulls both the point and the normal but still records its
                    // uv parameter. A valid point with an invalid normal keeps the point and nulls
                    // only the normal.
                    if (!point.IsValid)
                    {
                        ptemp.Add(null);
                        ntemp.Add(null);
                    }
                    else
                    {
                        ptemp.Add(new GH_Point(point));

                        var normal = S.Face.NormalAt(u, v);
                        if (!normal.IsValid)
                            ntemp.Add(null);
                        else
                            ntemp.Add(new GH_Vector(normal));
                    }

                    ttemp.Add(new GH_Point(new Rhino.Geometry.Point3d(u, v, 0.0)));
                }

                // All three rows go to the same path, so a point, its normal and its uv value
                // share both branch and index.
                points.AppendRange(ptemp, basePath.AppendElement(uCount));
                normals.AppendRange(ntemp, basePath.AppendElement(uCount));
                parameters.AppendRange(ttemp, basePath.AppendElement(uCount));
            }

            // Assign output
            DA.SetDataTree(0, points);
            DA.SetDataTree(1, normals);
            DA.SetDataTree(2, parameters);
        }

        protected override System.Drawing.Bitmap Icon { get { return My.Resources.Resources.DivideSurface_24x24; } }
        public override GH_Exposure Exposure {  get { return GH_Exposure.primary; } }
        public override Guid ComponentGuid { get { return new Guid("{5106BAFC-D5D4-4983-83E7-7BE3ED07F502}"); } }
    }
}
