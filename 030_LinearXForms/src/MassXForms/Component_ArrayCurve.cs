/*
 * Grasshopper component that arrays optional geometry along a rail curve. It reads the geometry,
 * curve and count, divides the curve, and builds perpendicular frames at the division parameters.
 * For each frame it outputs an orientation transform from the first frame, plus a transformed copy
 * of the geometry, or null when no geometry is given, so both output lists stay index-aligned.
 */
using GH = Grasshopper;
using System;
using System.Collections.Generic;
using GK = Grasshopper.Kernel;
using GKT = Grasshopper.Kernel.Types;
using RG = Rhino.Geometry;
using GKGH = Grasshopper.Kernel.GH_Convert;
using GKD = Grasshopper.Kernel.Data;

namespace MassXForms
{
    public class Component_ArrayCurve : GH.Kernel.GH_Component
    {
        public Component_ArrayCurve() : base(
            "Curve Array",
            "ArrCurve",
            "Create an array of geometry along a curve.",
            "Transform",
            "Array" )
        { }
        protected override void RegisterInputParams( GK.GH_Component.GH_InputParamManager pManager )
        {
            pManager.AddGeometryParameter( "Geometry", "G", "Base geometry", GH.Kernel.GH_ParamAccess.item );
            pManager.AddCurveParameter( "Curve", "C", "Array rail curve", GH.Kernel.GH_ParamAccess.item );
            pManager.AddIntegerParameter( "Count", "N", "Number of elements in the array.", GH.Kernel.GH_ParamAccess.item, 10 );

            // Geometry is optional so the component can still output transforms when no geometry
            // is connected.
            pManager[ 0 ].Optional = true;
        }
        protected override void RegisterOutputParams( GK.GH_Component.GH_OutputParamManager pManager )
        {
            pManager.AddGeometryParameter( "Geometry", "G", "Arrayed geometry", GH.Kernel.GH_ParamAccess.list );
            pManager.AddTransformParameter( "Transform", "X", "Transformation data", GH.Kernel.GH_ParamAccess.list );
        }
        protected override void SolveInstance( GK.IGH_DataAccess DA )
        {
            GKT.IGH_GeometricGoo geo = null;
            DA.GetData( 0, ref geo );

            RG.Curve crv = null;
            if( !DA.GetData( 1, ref crv ) ) { return; }
            if( crv is null ) { return; }

            int count = 0;
            if( !DA.GetData( 2, ref count ) ) { return; }
            // A count of zero ends the solve and leaves both outputs empty.
            if( count == 0 ) { return; }

            List<GKT.GH_Transform> xforms = new List<GKT.GH_Transform>();
            List<GKT.IGH_GeometricGoo> geometries = new List<GKT.IGH_GeometricGoo>();

            if( count == 1 )
            {
                // With a single element the curve is not divided, and the geometry is passed
                // through with an identity transform.
                xforms.Add( new GKT.GH_Transform( new GKT.Transforms.Identity() ) );
                geometries.Add( geo );
            }
            else
            {
                // DivideByCount with ends included returns segments+1 points on an open curve but
                // only segments points on a closed one. For example, count 10 on an open curve
                // gives 9 segments and 10 points.
                if( !crv.IsClosed ) { count--; }

                var pars = crv.DivideByCount( count, true );
                var frames = crv.GetPerpendicularFrames( pars );

                for( int i = 0; i < frames.Length; i++ )
                {
                    // Each transform maps the first frame onto frame i, so the geometry is placed
                    // relative to the start frame and element 0 gets an identity orientation.
                    var plane0 = frames[ 0 ];
                    var planeT = frames[ i ];

                    var xOrient = new GKT.Transforms.Orientation( plane0, planeT );

                    xforms.Add( new GKT.GH_Transform( xOrient ) );

                    if( geo != null )
                    {
                        // The duplicate keeps the input untouched, and the result of Transform is
                        // reassigned because it may return a different goo instance.
                        var geoCopy = geo.DuplicateGeometry();
                        geoCopy = geoCopy.Transform( xOrient.ToMatrix() );

                        geometries.Add( geoCopy );
                    }
                    else { geometries.Add( null ); }

                }
            }

            DA.SetDataList( 0, geometries );
            DA.SetDataList( 1, xforms );
        }
        public override GK.GH_Exposure Exposure => GK.GH_Exposure.primary;
        public override Guid ComponentGuid => new Guid("{C6F23658-617F-4AC8-916D-D0D9E7241B25}");
        protected override System.Drawing.Bitmap Icon => XformComponents.Properties.Resources.CurveArray_24x24;
    }
}
