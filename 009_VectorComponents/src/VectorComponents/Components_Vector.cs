/*
 * Grasshopper components for vector arithmetic: two-point vectors, unitize, reverse, scale,
 * divide, set length, add, rotate, list sums, cross and dot products, and the angle between two
 * vectors. Each class declares its ports in the Register methods, then SolveInstance reads the
 * inputs by port index, returns silently if any input is missing or invalid, computes the result
 * and writes it to the output ports by index. The index order used in the Register methods must
 * match the GetData and SetData calls. Rotate is the only class that keeps a field: it caches the
 * degrees setting of its angle input at the first iteration of each solution.
 */
using System;
using System.Collections.Generic;
using Rhino;
using Rhino.Geometry;
using Grasshopper.Kernel;
using Grasshopper.Kernel.Parameters;
using Grasshopper.Kernel.Types;

namespace VectorComponents.VectorComponents
{

	/// <summary>
	/// Builds the vector from A to B, optionally unitized, and reports its length.
	/// </summary>
	public class Component_Vector2Pt : GH_Component
	{

		public Component_Vector2Pt() : base("Vector 2Pt", "Vec2Pt", "Create a vector between two points.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			// Inputs 0, 1 and 2 are read by these indices in SolveInstance, so reordering ports
			// means changing those GetData calls as well.
			pManager.AddPointParameter("Point A", "A", "Base point", GH_ParamAccess.item);
			pManager.AddPointParameter("Point B", "B", "Tip point", GH_ParamAccess.item);
			// The default of false lets the component run when U is left unconnected.
			pManager.AddBooleanParameter("Unitize", "U", "Unitize output", GH_ParamAccess.item, false);

			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			// Unset is only a seed, because GetData overwrites it; it is also what the IsValid
			// checks below reject.
			Point3d A = Point3d.Unset;
			Point3d B = Point3d.Unset;
			bool US = default;

			// An early return writes no outputs for this iteration and raises no runtime message,
			// so missing input simply yields empty output.
			if (!DA.GetData(0, ref A))
			{
				return;
			}

			if (!DA.GetData(1, ref B))
			{
				return;
			}

			if (!DA.GetData(2, ref US))
			{
				return;
			}


			// IsValid fails for Unset or non-finite coordinates, which keeps them out of the
			// subtraction.
			if (!A.IsValid)
			{
				return;
			}

			if (!B.IsValid)
			{
				return;
			}

			// Subtracting the base from the tip points the vector at B; for example A=(1,1,0) and
			// B=(4,5,0) give (3,4,0), length 5, or (0.6,0.8,0) when unitized.
			var v = B - A;

			if (US)
			{
				// Unitize's boolean result is not checked, so coincident points raise no message
				// here.
				v.Unitize();
			}

			DA.SetData(0, v);
			// The length is read after the optional unitize, so with U set and a nonzero vector it
			// reports 1.
			DA.SetData(1, v.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.Vector2Pt_24x24;
			}
		}


		/// <summary>
		/// Grasshopper stores this id in saved definitions to find the component again, so each
		/// class needs its own fixed value.
		/// </summary>
		public override Guid ComponentGuid
			{
				get
				{
				var function1 = new Guid("{934EDE4A-924A-4973-BB05-0DC4B36FAE75}");
				return function1;
			}
		}

	}

	/// <summary>
	/// Scales a vector to length 1 without changing its direction.
	/// </summary>
	public class Component_UnitVector : GH_Component
	{

		public Component_UnitVector() : base("Unit Vector", "Unit", "Unitize vector.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Base vector", GH_ParamAccess.item);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Unit vector", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d V = Vector3d.Unset;

			if (!DA.GetData(0, ref V))
			{
				return;
			}


			if (!V.IsValid)
			{
				return;
			}

			// For example (0,3,4) has length 5 and becomes (0,0.6,0.8).
			V.Unitize();

			DA.SetData(0, V);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.secondary | GH_Exposure.obscure;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorUnitize_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function2 = new Guid("{D2DA1306-259A-4994-85A4-672D8A4C7805}");
				return function2;
			}
		}

	}

	public class Component_VectorReverse : GH_Component
	{


		/// <summary>
		/// Flips the direction of a vector while keeping its length.
		/// </summary>
		public Component_VectorReverse() : base("Reverse", "Rev", "Reverse a vector (multiply by -1).", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Base vector", GH_ParamAccess.item);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Reversed vector", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d V = Vector3d.Unset;

			if (!DA.GetData(0, ref V))
			{
				return;
			}


			if (!V.IsValid)
			{
				return;
			}

			// Reverse negates each coordinate in place, so (1,-2,0) becomes (-1,2,0).
			V.Reverse();

			DA.SetData(0, V);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary | GH_Exposure.obscure;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorReverse_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function3 = new Guid("{D5788074-D75D-4021-B1A3-0BF992928584}");
				return function3;
			}
		}

	}

	/// <summary>
	/// Scales a vector by a number and reports the new length.
	/// </summary>
	public class Component_VectorMultiply : GH_Component
	{

		public Component_VectorMultiply() : base("Multiply", "VMul", "Perform vector-scalar multiplication.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Base vector", GH_ParamAccess.item);
			// A default factor of 1 passes the vector through unchanged when F is unconnected.
			pManager.AddNumberParameter("Factor", "F", "Multiplication factor", GH_ParamAccess.item, 1);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Multiplied vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			double f = double.NaN;
			Vector3d v = Vector3d.Unset;

			if (!DA.GetData(0, ref v))
			{
				return;
			}

			if (!DA.GetData(1, ref f))
			{
				return;
			}


			if (!v.IsValid)
			{
				return;
			}
			// IsValidDouble rejects NaN and Rhino's unset value, so an unusable factor gives no
			// output.
			if (!RhinoMath.IsValidDouble(f))
			{
				return;
			}

			// Every coordinate is multiplied by f, so (1,2,2) times 3 gives (3,6,6), length 9; a
			// negative factor also reverses the direction.
			var v1 = v * f;
			DA.SetData(0, v1);
			DA.SetData(1, v1.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorMultiply_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function4 = new Guid("{63FFF845-7C61-4dfb-BA12-44D481B4BF0F}");
				return function4;
			}
		}

	}

	/// <summary>
	/// Divides a vector by a number and reports the new length.
	/// </summary>
	public class Component_VectorDivide : GH_Component
	{

		public Component_VectorDivide() : base("Divide", "VDiv", "Perform vector-scalar division.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Base vector", GH_ParamAccess.item);
			// Unlike Multiply, this port has no default, so the component returns without output
			// until a denominator is supplied.
			pManager.AddNumberParameter("Factor", "F", "Denominator", GH_ParamAccess.item);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Divided vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			double d = double.NaN;
			Vector3d v = Vector3d.Unset;

			if (!DA.GetData(0, ref v))
			{
				return;
			}

			if (!DA.GetData(1, ref d))
			{
				return;
			}


			if (!v.IsValid)
			{
				return;
			}
			if (!RhinoMath.IsValidDouble(d))
			{
				return;
			}

			// Denominators closer to zero than 1e-12 in either sign are refused with a runtime
			// error instead of producing huge or infinite coordinates.
			if (Math.Abs(d) < 1e-12)
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Cannot divide by zero");
				return;
			}

			// Multiplying by the reciprocal is the same as dividing; for example (8,0,2) with d=4
			// gives (2,0,0.5), length about 2.06.
			var v1 = v * (1 / d);
			DA.SetData(0, v1);
			DA.SetData(1, v1.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorDivide_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function5 = new Guid("{310E1065-D03A-4858-BCD1-809D39C042AF}");
				return function5;
			}
		}

	}

	/// <summary>
	/// Rescales a vector to a requested length; it also accepts init code text for its amplitude
	/// input.
	/// </summary>
	public class Component_VectorAmplitude : GH_Component, IGH_InitCodeAware
	{

		public Component_VectorAmplitude() : base("Amplitude", "Amp", "Set the amplitude (length) of a vector.", "Vector", "Vector")
		{
		}

		/// <summary>
		/// Init code text is routed to input 1, the amplitude, through the base class helper.
		/// </summary>
		public void SetInitCode(string code)
		{
            AssignInitCodeToInputParameter(1, code);
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
		{
			pManager.AddVectorParameter("Vector", "V", "Base vector", GH_ParamAccess.item);
			// A default amplitude of 1.0 makes the unconnected component behave like Unit Vector.
			pManager.AddNumberParameter("Amplitude", "A", "Amplitude (length) value", GH_ParamAccess.item, 1.0);
		}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
		{
			pManager.AddVectorParameter("Vector", "V", "Resulting vector", GH_ParamAccess.item);
		}

		protected override void SolveInstance(IGH_DataAccess DA)
		{
			Vector3d v = Vector3d.Unset;
			double amp = double.NaN;

			if (!DA.GetData(0, ref v))
			{
				return;
			}

			if (!DA.GetData(1, ref amp))
			{
				return;
			}


			if (!v.IsValid)
			{
				return;
			}
			if (!RhinoMath.IsValidDouble(amp))
			{
				return;
			}

			// The vector is unitized first so that the multiplication sets its length to exactly
			// amp; for example (3,0,4) with amp 2 gives (1.2,0,1.6), and a negative amp points it
			// the other way.
			v.Unitize();
			v *= amp;

			DA.SetData(0, v);
			
		}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary | GH_Exposure.obscure;
			}
		}
		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorAmplitude_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function6 = new Guid("{6EC39468-DAE7-4ffa-A766-F2AB22A2C62E}");
				return function6;
			}
		}

	}

	/// <summary>
	/// Adds two vectors, optionally unitizes the sum, and reports its length.
	/// </summary>
	public class Component_VectorSum : GH_Component
	{

		public Component_VectorSum() : base("Addition", "VAdd", "Perform vector-vector addition.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector A", "A", "First vector", GH_ParamAccess.item);
			pManager.AddVectorParameter("Vector B", "B", "Second vector", GH_ParamAccess.item);
			pManager.AddBooleanParameter("Unitize", "U", "Unitize output", GH_ParamAccess.item, false);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Sum vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Sum vector length", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d v1 = Vector3d.Unset;
			Vector3d v2 = Vector3d.Unset;
			bool US = default;

			if (!DA.GetData(0, ref v1))
			{
				return;
			}

			if (!DA.GetData(1, ref v2))
			{
				return;
			}

			if (!DA.GetData(2, ref US))
			{
				return;
			}


			if (!v1.IsValid)
			{
				return;
			}

			if (!v2.IsValid)
			{
				return;
			}

			// Addition is per coordinate; (1,0,0)+(0,1,0) gives (1,1,0), length about 1.414, or
			// about (0.707,0.707,0) when unitized.
			var v3 = v1 + v2;

			if (US)
			{
				v3.Unitize();
			}

			DA.SetData(0, v3);
			DA.SetData(1, v3.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorAddition_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function7 = new Guid("{FB012EF9-4734-4049-84A0-B92B85BB09DA}");
				return function7;
			}
		}

	}

	/// <summary>
	/// Rotates a vector about an axis vector, with the angle taken in radians or degrees according
	/// to the angle input's setting.
	/// </summary>
	public class Component_VectorRotate : GH_Component
	{

		public Component_VectorRotate() : base("Rotate", "VRot", "Rotate a vector around an axis.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Vector to rotate", GH_ParamAccess.item);
			pManager.AddVectorParameter("Axis", "X", "Rotation axis", GH_ParamAccess.item);
			// AddAngleParameter makes this port the Param_Number that SolveInstance casts to read
			// UseDegrees.
			pManager.AddAngleParameter("Angle", "A", "Rotation angle (in radians)", GH_ParamAccess.item);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Rotated vector", GH_ParamAccess.item);
			}

		/// <summary>
		/// This holds the degrees flag for the whole solution; it is refreshed only at iteration 0,
		/// so later iterations reuse that value.
		/// </summary>
		private bool m_degrees;
		protected override void SolveInstance(IGH_DataAccess DA)
			{
			if (DA.Iteration == 0)
			{
				// The cast relies on input 2 being the angle port registered above; moving that
				// port would break it.
				m_degrees = ((Param_Number)Params.Input[2]).UseDegrees;
			}
			Vector3d rot_axis;
			double rot_angle = default;
			Vector3d vec_in = Vector3d.Unset;
			rot_axis = Vector3d.Unset;

			if (!DA.GetData(0, ref vec_in))
			{
				return;
			}

			if (!DA.GetData(1, ref rot_axis))
			{
				return;
			}

			if (!DA.GetData(2, ref rot_angle))
			{
				return;
			}


			if (!vec_in.IsValid)
			{
				return;
			}
			if (!rot_axis.IsValid)
			{
				return;
			}
			if (!RhinoMath.IsValidDouble(rot_angle))
			{
				return;
			}

			if (m_degrees)
			{
				// The angle is converted only after it has been validated, so 90 degrees becomes
				// about 1.5708 radians before rotating.
				rot_angle = RhinoMath.ToRadians(rot_angle);
			}

			// The rotation follows the right-hand rule about the axis; for example (1,0,0) rotated
			// by pi/2 about (0,0,1) gives (0,1,0). Its boolean result is not checked.
			vec_in.Rotate(rot_angle, rot_axis);

			DA.SetData(0, vec_in);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary | GH_Exposure.obscure;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorRotate_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function8 = new Guid("{B6D7BA20-CF74-4191-A756-2216A36E30A7}");
				return function8;
			}
		}

	}

	/// <summary>
	/// Sums a list of vectors into one total, optionally unitizing each item first.
	/// </summary>
	public class Component_MassVectorAddition_OBSOLETE : GH_Component
	{

		public Component_MassVectorAddition_OBSOLETE() : base("Mass Addition", "MassAdd", "Perform mass addition on a collection of vectors.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			// List access hands the whole list to a single SolveInstance call, unlike the item
			// access ports elsewhere in this file.
			pManager.AddVectorParameter("Vectors", "V", "Vectors to add", GH_ParamAccess.list);
			pManager.AddBooleanParameter("Unitize", "U", "Unitize vectors prior to addition", GH_ParamAccess.item, false);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Total vector", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d vout = default;
			bool US = default;
			List<GH_Vector> In = new List<GH_Vector>();
			List<Vector3d> V;

			if (!DA.GetDataList(0, In))
			{
				return;
			}

			if (!DA.GetData(1, ref US))
			{
				return;
			}


			// An empty list produces no output, whereas a list whose items are all invalid still
			// produces the zero vector.
			if (In.Count == 0)
			{
				return;
			}

			V = new List<Vector3d>(In.Count);
			{
				var withBlock = In;
				int loopTo = withBlock.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					var v = withBlock[i].Value;
					// Invalid items are skipped rather than stopping the whole sum.
					if (!v.IsValid)
					{
						continue;
					}
					// Unitizing happens per item before the sum, so (1,0,0) and (2,0,0) add to
					// (2,0,0) with U set and to (3,0,0) without it.
					if (US)
					{
						v.Unitize();
					}
					V.Add(v);
				}
			}

			{
				var withBlock1 = V;
				int loopTo1 = withBlock1.Count - 1;
				for (int i = 0; i <= loopTo1; i++)
				{
					// vout starts as the default zero vector, so the loop accumulates from the
					// origin.
					vout += withBlock1[i];
				}
			}

			DA.SetData(0, vout);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorMassAddition_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function9 = new Guid("{B7F1178F-4222-47fd-9766-5D06E869362B}");
				return function9;
			}
		}

	}

	/// <summary>
	/// Performs the same list sum as the class above and also outputs the length of the total.
	/// </summary>
	public class Component_MassVectorAddition_OBSOLETE_AS_WELL : GH_Component
	{

		public Component_MassVectorAddition_OBSOLETE_AS_WELL() : base("Mass Addition", "MassAdd", "Perform mass addition on a collection of vectors.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vectors", "V", "Vectors to add", GH_ParamAccess.list);
			pManager.AddBooleanParameter("Unitize", "U", "Unitize vectors prior to addition", GH_ParamAccess.item, false);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Total vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Length of sum vector", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d vout = default;
			bool US = default;
			List<GH_Vector> In = new List<GH_Vector>();
			List<Vector3d> V;

			if (!DA.GetDataList(0, In))
			{
				return;
			}

			if (!DA.GetData(1, ref US))
			{
				return;
			}


			if (In.Count == 0)
			{
				return;
			}

			V = new List<Vector3d>(In.Count);
			{
				var withBlock = In;
				int loopTo = withBlock.Count - 1;
				for (int i = 0; i <= loopTo; i++)
				{
					var v = withBlock[i].Value;
					if (!v.IsValid)
					{
						continue;
					}
					if (US)
					{
						v.Unitize();
					}
					V.Add(v);
				}
			}

			{
				var withBlock1 = V;
				int loopTo1 = withBlock1.Count - 1;
				for (int i = 0; i <= loopTo1; i++)
				{
					vout += withBlock1[i];
				}
			}

			DA.SetData(0, vout);
			// This is the length of the final sum, not the sum of the item lengths; for example
			// (1,0,0) and (-1,0,0) give length 0.
			DA.SetData(1, vout.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorMassAddition_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function10 = new Guid("{63F79E72-36C0-4489-A0C2-9DED0B9CA41F}");
				return function10;
			}
		}

	}

	/// <summary>
	/// Computes the cross product of two vectors, optionally unitized, and its length.
	/// </summary>
	public class Component_VectorCrossProduct : GH_Component
	{

		public Component_VectorCrossProduct() : base("Cross Product", "XProd", "Compute vector cross product.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector A", "A", "First vector", GH_ParamAccess.item);
			pManager.AddVectorParameter("Vector B", "B", "Second vector", GH_ParamAccess.item);
			pManager.AddBooleanParameter("Unitize", "U", "Unitize output", GH_ParamAccess.item, false);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector", "V", "Cross product vector", GH_ParamAccess.item);
			pManager.AddNumberParameter("Length", "L", "Vector length", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d v1 = Vector3d.Unset;
			Vector3d v2 = Vector3d.Unset;
			bool US = default;

			if (!DA.GetData(0, ref v1))
			{
				return;
			}

			if (!DA.GetData(1, ref v2))
			{
				return;
			}

			if (!DA.GetData(2, ref US))
			{
				return;
			}


			if (!v1.IsValid)
			{
				return;
			}

			if (!v2.IsValid)
			{
				return;
			}

			// The result is perpendicular to both inputs, and its length is the area of their
			// parallelogram; (1,0,0)x(0,1,0) gives (0,0,1), while parallel inputs give the zero
			// vector with length 0.
			var v3 = Vector3d.CrossProduct(v1, v2);

			if (US)
			{
				v3.Unitize();
			}

			DA.SetData(0, v3);
			DA.SetData(1, v3.Length);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary | GH_Exposure.obscure;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorCrossProduct_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function11 = new Guid("{2A5CFB31-028A-4b34-B4E1-9B20AE15312E}");
				return function11;
			}
		}

	}

	/// <summary>
	/// Computes the dot product of two vectors, optionally after unitizing both.
	/// </summary>
	public class Component_VectorDotProduct : GH_Component
	{

		public Component_VectorDotProduct() : base("Dot Product", "DProd", "Compute vector dot product.", "Vector", "Vector")
			{
			}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector A", "A", "First vector", GH_ParamAccess.item);
			pManager.AddVectorParameter("Vector B", "B", "Second vector", GH_ParamAccess.item);
			pManager.AddBooleanParameter("Unitize", "U", "Unitize input", GH_ParamAccess.item, false);
			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddNumberParameter("Dot product", "D", "Vector dot product", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d v1 = Vector3d.Unset;
			Vector3d v2 = Vector3d.Unset;
			bool US = default;

			if (!DA.GetData(0, ref v1))
			{
				return;
			}

			if (!DA.GetData(1, ref v2))
			{
				return;
			}

			if (!DA.GetData(2, ref US))
			{
				return;
			}


			if (!v1.IsValid)
			{
				return;
			}

			if (!v2.IsValid)
			{
				return;
			}

			// With both inputs unitized, the dot product equals the cosine of the angle between
			// them.
			if (US)
			{
				v1.Unitize();
				v2.Unitize();
			}

			// The * operator between two Vector3d values is the dot product; for example (1,2,3)
			// and (4,5,6) give 4+10+18=32.
			DA.SetData(0, v1 * v2);

			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.tertiary | GH_Exposure.obscure;
			}
		}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorDotProduct_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function12 = new Guid("{43B9EA8F-F772-40f2-9880-011A9C3CBBB0}");
				return function12;
			}
		}

	}

	/// <summary>
	/// Computes the angle between two vectors in radians, together with its reflex complement to a
	/// full turn.
	/// </summary>
	public class Component_VectorAngle_OBSOLETE : GH_Component
	{

		public Component_VectorAngle_OBSOLETE() : base("Angle", "Angle", "Compute the angle between two vectors.", "Vector", "Vector")
			{
			}

		public override GH_Exposure Exposure
			{
				get
				{
				return GH_Exposure.hidden;
			}
		}

		protected override void RegisterInputParams(GH_InputParamManager pManager)
			{
			pManager.AddVectorParameter("Vector A", "A", "First vector", GH_ParamAccess.item);
			pManager.AddVectorParameter("Vector B", "B", "Second vector", GH_ParamAccess.item);

			}

		protected override void RegisterOutputParams(GH_OutputParamManager pManager)
			{
			pManager.AddNumberParameter("Angle", "A", "Angle (in radians) between vectors", GH_ParamAccess.item);
			pManager.AddNumberParameter("Reflex", "R", "Reflex angle (in radians) between vectors", GH_ParamAccess.item);
			}

		protected override void SolveInstance(IGH_DataAccess DA)
			{
			Vector3d vA = Vector3d.Unset;
			double alpha;
			Vector3d vB = Vector3d.Unset;

			if (!DA.GetData(0, ref vA))
			{
				return;
			}

			if (!DA.GetData(1, ref vB))
			{
				return;
			}


			if (!vA.IsValid)
			{
				return;
			}

			if (!vB.IsValid)
			{
				return;
			}

			// The non-short-circuit & makes both Unitize calls run, and the error fires if either
			// vector has zero length.
			if (!(vA.Unitize() & vB.Unitize()))
			{
				AddRuntimeMessage(GH_RuntimeMessageLevel.Error, "Vector is zero-length");
				return;
			}

			var dot = vA * vB;
			// Clamping to [-1,1] keeps rounding drift on nearly parallel unit vectors from pushing
			// Acos out of its domain, which would give NaN.
			dot = Math.Min(dot, 1);
			dot = Math.Max(dot, -1);
			// Acos returns a value from 0 to pi, so this is always the smaller angle between the
			// two vectors.
			alpha = Math.Acos(dot);

			// The reflex angle completes a full turn; an angle of pi/3 gives 5pi/3.
			var reflex = (2 * Math.PI) - alpha;

			// The results are wrapped in GH_Number goos before they are written to the outputs.
			DA.SetData(0, new GH_Number(alpha));
			DA.SetData(1, new GH_Number(reflex));

			}

		protected override System.Drawing.Bitmap Icon
			{
				get
				{
				return My.Resources.Resources.VectorAngle_24x24;
			}
		}


		public override Guid ComponentGuid
			{
				get
				{
				var function13 = new Guid("{152A264E-FC74-40e5-88CC-D1A681CD09C3}");
				return function13;
			}
		}

	}

}
