/*
 * Moves the grips picked in a Rhino document along U, V and normal directions worked out for each
 * grip. The ObjList getter builds the grip list lazily from grips that are already selected, and
 * OnReplaceRhinoObject empties it when the owner of any listed grip is replaced in the document.
 * Each move or smooth call first checks that no command or get is running. It then asks GetUvnDir
 * for each grip's unit direction and, in the neighbor-based modes, a spacing, scales that by the
 * key-dependent increment and moves the grip. MoveSelectedGrips finishes by running the MoveUvn
 * command with the list handed over through the command instance, then clears the list.
 */
using System;
using System.Linq;
using Rhino;
using Rhino.Display;
using Rhino.DocObjects;
using Rhino.Geometry;
using Rhino.UI;
using Rhino.Input;
using Rhino.Input.Custom;
using Rhino.Collections;
using Rhino.Commands;

namespace Commands.Commands
{
  public class MoveUvnViewModel : ViewModel
  {
    /// <summary>
    /// Step multiplier applied to every move; CalcIncrement resets it from SliderScale and the
    /// modifier keys before each move.
    /// </summary>
    private double m_increment;
    private RhinoDoc m_doc;
    /// <summary>
    /// Grips being edited; null until ObjList is first read, and an empty list makes the next
    /// ObjList read prompt for grips again.
    /// </summary>
    private TransformObjectList m_oblist;
    /// <summary>
    /// Drawing helper; its Enabled flag is switched only through EnableDraw.
    /// </summary>
    private readonly MoveUvnDraw m_draw;

    public bool ControlKey { get; set; }
    public bool ShiftKey { get; set; }

    /// <summary>
    /// Persisted in the command's settings, so the value outlives this view model; 2.0 is returned
    /// when nothing has been stored yet.
    /// </summary>
    public double SliderScale
    {
      get { return MoveUvnCommand.Instance.Settings.GetDouble("SliderScale", 2.0); }
      set { MoveUvnCommand.Instance.Settings.SetDouble("SliderScale", value); }
    }

    public RhinoDoc Doc
    {
      // The active document is captured on first access and reused afterwards, even if another
      // document later becomes active.
      get { return m_doc ?? (m_doc = RhinoDoc.ActiveDoc); }
    }


    public TransformObjectList ObjList
    {
      get
      {
        if (m_oblist == null)
        {
          m_oblist = new TransformObjectList();
        }

        // An empty list triggers a fresh pick, so clearing the list is how callers ask for a new
        // grip set.
        if (m_oblist.Count == 0)
        {
          var go = new GetObject();
          go.SetCommandPrompt("");
          // With post-select disabled, GetMultiple only takes grips that are already selected; the
          // list stays empty if none are.
          go.EnablePostSelect(false);
          go.GeometryFilter = ObjectType.Grip;
          // A minimum of 1 and a maximum of 0 accept any number of grips, at least one.
          GetResult res = go.GetMultiple(1, 0);
          if (res == GetResult.Object)
          {
            m_oblist.Clear();
            m_oblist.AddObjects(go, true);
          }
        }
        return m_oblist;
      }
    }

    public void EnableDraw(bool bEnable)
    {
      // The flag is written only when it changes, so repeated calls with the same value do
      // nothing.
      if (m_draw.Enabled != bEnable)
      {
        m_draw.Enabled = bEnable;
      }
    }

    public enum EMoveMode
    {
      MmTangent,
      MmPolygon,
      MmExtensions
    }

    private EMoveMode m_move_mode;
    private bool m_b_u_symmetry;
    private bool m_b_v_symmetry;

    public int MoveMode
    {
      get => (int) m_move_mode;
      // The int is cast without a range check; values outside the three modes match no branch in
      // GetUvnDir, which then returns false.
      set => m_move_mode = (EMoveMode) value;
    }

    public bool USymmetry
    {
      get => m_b_u_symmetry;
      set => m_b_u_symmetry = value;
    }

    public bool VSymmetry
    {
      get => m_b_v_symmetry;
      set => m_b_v_symmetry = value;
    }


    public MoveUvnViewModel()
    {
      m_increment = SliderScale;
      m_draw = new MoveUvnDraw(this);
      // Any replaced object that owns a listed grip invalidates the list.
      RhinoDoc.ReplaceRhinoObject += OnReplaceRhinoObject;
    }

    private void OnReplaceRhinoObject(object sender, RhinoReplaceObjectEventArgs args)
    {
      // The loop stops at the first owner whose Id matches the replaced object.
      bool b_need_to_clear_list = false;
      // The field is read directly so that no grip pick opens while the list is empty.
      RhinoObject[] ao_owner_of_grips = m_oblist?.GripOwnerArray() ?? Array.Empty<RhinoObject>();
      int i_owners_count = ao_owner_of_grips.Length;
      for (int i = 0; i < i_owners_count && !b_need_to_clear_list; ++i)
      {
        if (ao_owner_of_grips[i].Id == args.ObjectId)
        {
          b_need_to_clear_list = true;
        }
      }

      if (b_need_to_clear_list)
      {
        m_oblist.Clear();
      }
    }


    private bool RhinoIsBusy()
    {
      // Moves are refused while any command runs or while the document is waiting in a get,
      // including the grip pick inside ObjList.
      if (Rhino.Commands.Command.InCommand())
        return true;

      if (Doc == null || RhinoGet.InGet(Doc))
        return true;
      return false;
    }


    /// <summary>
    /// With the default SliderScale of 2.0, Shift gives 4.0, Control gives 1.0 and no key gives
    /// 2.0; Shift wins when both keys are down.
    /// </summary>
    private void CalcIncrement()
    {
      if (ShiftKey)
      {
        m_increment = 2.0 * SliderScale;
      }
      else
      if (ControlKey)
      {
        m_increment = 0.5 * SliderScale;
      }
      else
      {
        m_increment = SliderScale;
      }
    }


    public enum EMoveDir
    {
      MdEast,
      MdWest,
      MdNorth,
      MdSouth,
      MdUp,
      MdDown
    }


    /// <summary>
    /// Finds the unit vector for moving one grip in dir and, in the neighbor modes, the spacing to
    /// the neighbor used: the length when that neighbor is the expected one, or -1 as a marker
    /// otherwise. Tangent mode leaves distance unset. Returns false when the grip has no
    /// directions, its owner is missing or not a single-face brep, no neighbor exists, or symmetry
    /// puts the grip on the middle line.
    /// </summary>
    private bool GetUvnDir(GripObject gripObject, EMoveDir dir, out Vector3d unitV, out double distance)
    {
      unitV = Vector3d.Zero;
      distance = Rhino.RhinoMath.UnsetValue;
      bool reverse = false;

      if (!gripObject.GetGripDirections(out var x, out var y, out var z))
      {
        return false;
      }

      double u_param = Rhino.RhinoMath.UnsetValue;
      double v_param = Rhino.RhinoMath.UnsetValue;
      // These defaults stay in force for owners that are neither breps nor morph controls; their
      // parameters remain unset, so every symmetry check below is skipped.
      double u_middle = 0.5, v_middle = 0.5, u_min = 0.0, v_min = 0.0;


      RhinoObject ro_owner = Doc.Objects.Find(gripObject.OwnerId);
      if (null == ro_owner)
      {
        return false;
      }

      if (ObjectType.Brep == ro_owner.ObjectType)
      {
        gripObject.GetSurfaceParameters(out u_param, out v_param);
        var bo = (BrepObject) ro_owner;
        var brep = bo.BrepGeometry;
        // Only single-face breps are handled, because the domains are read from face 0.
        if (null == brep || brep.Faces.Count != 1)
        {
          return false;
        }

        u_min = ((Surface)brep.Faces[0]).Domain(0)[0];
        v_min = ((Surface) brep.Faces[0]).Domain(1)[0];
        // ParameterAt(0.5) gives the middle of the domain; a domain of [2, 6] gives a middle of 4.
        u_middle = ((Surface) brep.Faces[0]).Domain(0).ParameterAt(0.5);
        v_middle = ((Surface) brep.Faces[0]).Domain(1).ParameterAt(0.5);
      }
      else if (ObjectType.MorphControl == ro_owner.ObjectType)
      {
        if (ro_owner is MorphControlObject mco)
        {
          var mc = mco.Geometry as MorphControl;
          if (mc != null && gripObject.GetCurveParameters(out u_param) && mc.Curve != null)
          {
            u_min = mc.Curve.Domain[0];
            u_middle = mc.Curve.Domain.ParameterAt(0.5);
          }
          else if (mc != null && gripObject.GetSurfaceParameters(out u_param, out v_param) && mc.Surface != null)
          {
            u_min = mc.Surface.Domain(0)[0];
            v_min = mc.Surface.Domain(1)[0];
            u_middle = mc.Surface.Domain(0).ParameterAt(0.5);
            v_middle = mc.Surface.Domain(1).ParameterAt(0.5);
          }
          else if(gripObject.GetCageParameters(out u_param, out v_param, out double _))
          {
            u_middle = 0.5;
            v_middle = 0.5;
          }
          else
          {
            return false;
          }
        }
      }

      if (m_move_mode == EMoveMode.MmExtensions)
      {
        if (m_b_u_symmetry)
        {
          // A parameter still equal to UnsetValue means none was read, so symmetry is not applied.
          if (u_param.CompareTo(Rhino.RhinoMath.UnsetValue) != 0)
          {
            if (dir == EMoveDir.MdEast || dir == EMoveDir.MdWest)
            {
              // A grip on the U middle line is not moved along U, so mirrored halves stay matched.
              if (Math.Abs(u_param - u_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              // Grips past the middle, or below the domain start, get the opposite direction so
              // both halves move as mirror images; with a domain of [0, 1], a grip at u=0.8 asked
              // to go East is sent West.
              if (u_param > u_middle || u_param < u_min)
              {
                dir = dir == EMoveDir.MdEast ? EMoveDir.MdWest : EMoveDir.MdEast;
              }
            }
          }
        }

        if (m_b_v_symmetry)
        {
          if (v_param.CompareTo(Rhino.RhinoMath.UnsetValue) != 0)
          {
            if (dir == EMoveDir.MdNorth || dir == EMoveDir.MdSouth)
            {
              if (Math.Abs(v_param - v_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              if (v_param > v_middle || v_param < v_min)
              {
                dir = dir == EMoveDir.MdNorth ? EMoveDir.MdSouth : EMoveDir.MdNorth;
              }
            }
          }
        }

        GripObject grip_neighbor = null;
        switch (dir)
        {
          case EMoveDir.MdEast:
            // Extensions mode looks for the neighbor on the opposite side first; when it exists,
            // the vector from that neighbor is reversed so the grip moves outward, away from it.
            grip_neighbor = gripObject.NeighborGrip(-1, 0, 0, true);
            if (null == grip_neighbor)
            {
              // With no grip on the opposite side, the grip moves toward the other neighbor, and
              // distance is set to -1 below.
              grip_neighbor = gripObject.NeighborGrip(1, 0, 0, true);
            }
            else
            {
              reverse = true;
            }
            break;
          case EMoveDir.MdWest:
            grip_neighbor = gripObject.NeighborGrip(1, 0, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(-1, 0, 0, true);
            }
            else
            {
              reverse = true;
            }
            break;
          case EMoveDir.MdNorth:
            grip_neighbor = gripObject.NeighborGrip(0, -1, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(0, 1, 0, true);
            }
            else
            {
              reverse = true;
            }
            break;
          case EMoveDir.MdSouth:
            grip_neighbor = gripObject.NeighborGrip(0, 1, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(0, -1, 0, true);
            }
            else
            {
              reverse = true;
            }
            break;
          case EMoveDir.MdUp:
            unitV = z;
            return true;
          case EMoveDir.MdDown:
            unitV = z;
            unitV.Reverse();
            return true;
        }
        if (null != grip_neighbor)
        {
          unitV = grip_neighbor.OriginalLocation - gripObject.OriginalLocation;
          distance = unitV.Length;
          // A distance of -1 tells MoveSelectedGripsRelative to use its fraction unscaled, because
          // the spacing came from the fallback neighbor.
          if (!reverse)
          {
            distance = -1.0;
          }

          unitV.Unitize();
          if (reverse)
          {
            unitV.Reverse();
          }

          return true;
        }

        return false;
      }
      else if (m_move_mode == EMoveMode.MmPolygon)
      {
        if (m_b_u_symmetry)
        {
          if (u_param.CompareTo(Rhino.RhinoMath.UnsetValue) != 0)
          {
            if (dir == EMoveDir.MdEast || dir == EMoveDir.MdWest)
            {
              if (Math.Abs(u_param - u_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              if (u_param > u_middle || u_param < u_min)
              {
                dir = dir == EMoveDir.MdEast ? EMoveDir.MdWest : EMoveDir.MdEast;
              }
            }
          }
        }

        if (m_b_v_symmetry)
        {
          if (v_param.CompareTo(Rhino.RhinoMath.UnsetValue) != 0)
          {
            if (dir == EMoveDir.MdNorth || dir == EMoveDir.MdSouth)
            {
              if (Math.Abs(v_param - v_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              if (v_param > v_middle || v_param < v_min)
              {
                dir = dir == EMoveDir.MdNorth ? EMoveDir.MdSouth : EMoveDir.MdNorth;
              }
            }
          }
        }

        GripObject grip_neighbor = null;
        switch (dir)
        {
          case EMoveDir.MdEast:
            // Polygon mode moves toward the neighbor on the requested side; only when that side is
            // missing does it turn to the other neighbor and reverse.
            grip_neighbor = gripObject.NeighborGrip(1, 0, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(-1, 0, 0, true);
              reverse = true;
            }
            break;
          case EMoveDir.MdWest:
            grip_neighbor = gripObject.NeighborGrip(-1, 0, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(1, 0, 0, true);
              reverse = true;
            }
            break;
          case EMoveDir.MdNorth:
            grip_neighbor = gripObject.NeighborGrip(0, 1, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(0, -1, 0, true);
              reverse = true;
            }
            break;
          case EMoveDir.MdSouth:
            grip_neighbor = gripObject.NeighborGrip(0, -1, 0, true);
            if (null == grip_neighbor)
            {
              grip_neighbor = gripObject.NeighborGrip(0, 1, 0, true);
              reverse = true;
            }
            break;
          case EMoveDir.MdUp:
            unitV = z;
            return true;
          case EMoveDir.MdDown:
            unitV = z;
            unitV.Reverse();
            return true;
        }
        if (null != grip_neighbor)
        {
          unitV = grip_neighbor.OriginalLocation - gripObject.OriginalLocation;
          distance = unitV.Length;
          // The opposite of extensions mode: here the length is kept when the expected neighbor
          // exists and -1 marks the fallback.
          if (reverse)
          {
            distance = -1.0;
          }

          unitV.Unitize();
          if (reverse)
          {
            unitV.Reverse();
          }

          return true;
        }

        return false;
      }
      else if (m_move_mode == EMoveMode.MmTangent)
      {
        switch (dir)
        {
          case EMoveDir.MdEast:
            // Tangent mode uses the grip's own x and y directions, normalized here; z is used as
            // returned.
            unitV = x;
            unitV.Unitize();
            break;
          case EMoveDir.MdWest:
            unitV = x;
            unitV.Unitize();
            reverse = true;
            break;
          case EMoveDir.MdNorth:
            unitV = y;
            unitV.Unitize();
            break;
          case EMoveDir.MdSouth:
            unitV = y;
            unitV.Unitize();
            reverse = true;
            break;
          case EMoveDir.MdUp:
            unitV = z;
            break;
          case EMoveDir.MdDown:
            unitV = z;
            reverse = true;
            break;
          default:
            return false;
        }

        if (m_b_u_symmetry)
        {
          double dZero = Rhino.RhinoMath.UnsetValue;
          if (dZero.CompareTo(u_param) != 0)
          {
            if (dir == EMoveDir.MdEast || dir == EMoveDir.MdWest)
            {
              if (Math.Abs(u_param - u_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              if (u_param > u_middle || u_param < u_min)
              {
                // In tangent mode symmetry flips the sign of the vector instead of changing which
                // neighbor is used.
                reverse = !reverse;
              }
            }
          }
        }

        if (m_b_v_symmetry)
        {
          double dZero = Rhino.RhinoMath.UnsetValue;
          if (dZero.CompareTo(v_param) != 0)
          {
            if (dir == EMoveDir.MdNorth || dir == EMoveDir.MdSouth)
            {
              if (Math.Abs(v_param - v_middle) < Rhino.RhinoMath.SqrtEpsilon)
              {
                return false;
              }
              if (v_param > v_middle || v_param < v_min)
              {
                reverse = !reverse;
              }
            }
          }
        }

        if (reverse)
        {
          unitV.Reverse();
        }

        return true;
      }

      return false;
    }

    public bool SmoothSelectedGrips(int dir, int dist)
    {
      if (RhinoIsBusy())
        return false;
      // Reading ObjList may open the grip pick when the list is empty.
      GripObject[] ao_selected_grips = ObjList.GripArray();
      int i = 0;
      int i_selected_grips_count = ao_selected_grips.Length;
      if (i_selected_grips_count == 0)
        return false;
      EnableDraw(true);
      // dist is a percentage: 50 gives d = 0.5.
      double d = dist * 0.01;
      for (i = 0; i_selected_grips_count > i; ++i)
      {
        var go_current = ao_selected_grips[i];
        if (null == go_current)
          continue;

        Point3d new_loc = Point3d.Unset;
        // dir 0 smooths along the first grid direction and dir 1 along the second; any other value
        // moves no grip but still redraws and returns true.
        if (0 == dir)
        {
          // это родители для этого грипа - чтобы взять их координаты в качестве параметров для результирующей позиции
          GripObject neighbor_left = go_current.NeighborGrip(-1, 0, 0, true);
          GripObject neighbor_right = go_current.NeighborGrip(1, 0, 0, true);
          if (null != neighbor_right && null != neighbor_left)
          {
            // A grip missing either neighbor, such as an end grip, keeps new_loc unset and is
            // skipped.
            new_loc = 0.5 * (neighbor_right.CurrentLocation + neighbor_left.CurrentLocation);
          }
        }
        else if (1 == dir)
        {
          GripObject neighbor_up = go_current.NeighborGrip(0, 1, 0, true);
          GripObject neighbor_down = go_current.NeighborGrip(0, -1, 0, true);
          if (null != neighbor_up && null != neighbor_down)
          {
            new_loc = 0.5 * (neighbor_up.CurrentLocation + neighbor_down.CurrentLocation);
          }
        }
        if (Point3d.Unset != new_loc)
        {
          // направление на нового родителя
          Vector3d new_dir = new_loc - go_current.OriginalLocation;
          // используется только часть смещения - это параметр d
          new_dir *= d;
          // Neighbors at (0,0,0) and (2,0,0) give a midpoint of (1,0,0); a grip originally at
          // (1,1,0) with d = 0.5 goes to (1,0.5,0). Working from OriginalLocation means repeated
          // calls replace the offset rather than add to it.
          go_current.Move(go_current.OriginalLocation + new_dir);
        }
      }
      Doc.Views.Redraw();
      return true;
    }

    public bool MoveSelectedGripsRelative(int udist0, int vdist0, int ndist0)
    {
      if (RhinoIsBusy())
        return false;

      CalcIncrement();
      GripObject[] ao_selected_grips = ObjList.GripArray();
      int i = 0;
      int i_selected_grips_count = ao_selected_grips.Length;
      if (i_selected_grips_count == 0)
      {
        return false;
      }
      EnableDraw(true);
      for (i = 0; i_selected_grips_count > i; ++i)
      {
        // Inputs are in 1/64 steps: udist0 = 32 gives 0.5, clamped below to the range [-1, 1].
        double udist = udist0 * 0.015625;
        double vdist = vdist0 * 0.015625;
        double ndist = ndist0 * 0.015625;

        GripObject go_current = ao_selected_grips[i];
        if (null == go_current)
          continue;

        if (udist > 1.0)
        {
          udist = 1.0;
        }
        if (udist < -1.0)
        {
          udist = -1.0;
        }

        double d_Len1 = 0;
        Vector3d v_normalized_U;
        if (udist > Rhino.RhinoMath.SqrtEpsilon)
        {
          // A failed direction lookup skips the whole grip, even when the V and N parts alone
          // would have worked.
          if (!GetUvnDir(go_current, EMoveDir.MdEast, out v_normalized_U, out d_Len1))
            continue;
          // A positive spacing turns the fraction into a length: a fraction of 0.5 with neighbors
          // 4 units apart gives 2. A -1 marker or an unset distance, which is negative, leaves the
          // fraction as an absolute length.
          if (d_Len1 > 0)
          {
            udist = d_Len1 * udist;
            if (udist > d_Len1)
            {
              udist = d_Len1;
            }
          }
        }
        else if (udist < -Rhino.RhinoMath.SqrtEpsilon)
        {
          if (!GetUvnDir(go_current, EMoveDir.MdWest, out v_normalized_U, out d_Len1))
            continue;
          if (d_Len1 > 0)
          {
            udist = d_Len1 * udist;
            if (udist < -d_Len1)
            {
              udist = -d_Len1;
            }
          }
        }
        else
        {
          v_normalized_U = Vector3d.Zero;
        }

        if (vdist > 1.0)
        {
          vdist = 1.0;
        }
        if (vdist < -1.0)
        {
          vdist = -1.0;
        }

        double d_Len2 = 0;
        Vector3d v_normalized_V;
        if (vdist > Rhino.RhinoMath.SqrtEpsilon)
        {
          if (!GetUvnDir(go_current, EMoveDir.MdNorth, out v_normalized_V, out d_Len2))
            continue;
          if (d_Len2 > 0)
          {
            vdist = d_Len2 * vdist;
            if (vdist > d_Len2)
            {
              vdist = d_Len2;
            }
          }
        }
        else if (vdist < -Rhino.RhinoMath.SqrtEpsilon)
        {
          if (!GetUvnDir(go_current, EMoveDir.MdSouth, out v_normalized_V, out d_Len2))
            continue;
          if (d_Len2 > 0)
          {
            // The sign is flipped here, so vdist becomes a positive length; the magnitude is taken
            // below in any case.
            vdist = d_Len2 * -vdist;
            if (vdist < -d_Len2)
            {
              vdist = -d_Len2;
            }
          }
        }
        else
        {
          v_normalized_V = Vector3d.Zero;
        }

        double d_Len3 = 0;
        Vector3d v_normalized_N;
        // The normal component is never scaled by a spacing; ndist stays a fraction of one unit.
        if (ndist > Rhino.RhinoMath.SqrtEpsilon)
        {
          if (!GetUvnDir(go_current, EMoveDir.MdUp, out v_normalized_N, out d_Len3))
            continue;
        }
        else if (ndist < -Rhino.RhinoMath.SqrtEpsilon)
        {
          if (!GetUvnDir(go_current, EMoveDir.MdDown, out v_normalized_N, out d_Len3))
            continue;
        }
        else
        {
          v_normalized_N = Vector3d.Zero;
        }

        if (Rhino.RhinoMath.IsValidDouble(udist) && Rhino.RhinoMath.IsValidDouble(vdist) &&
            Rhino.RhinoMath.IsValidDouble(ndist) && v_normalized_U.IsValid && v_normalized_V.IsValid &&
            v_normalized_N.IsValid)
        {
          // Only magnitudes are applied, because the direction vectors already carry the sign
          // chosen by GetUvnDir.
          v_normalized_U *= Math.Abs(udist);
          v_normalized_V *= Math.Abs(vdist);
          v_normalized_N *= Math.Abs(ndist);

          // With udist = 2, no V or N movement and the default increment of 2.0, a unit U vector
          // gives an offset of length 4.
          Vector3d vec = (v_normalized_U + v_normalized_V + v_normalized_N) * m_increment;
          // Offsets that are invalid or have a coordinate above 1e50 are dropped.
          if (vec.IsValid && !(vec.MaximumCoordinate > 1e50))
          {
            // The grip moves from its original location, so each call sets the total offset
            // instead of adding to the last one.
            go_current.Move(go_current.OriginalLocation + vec);
          }
        }
      }

      Doc.Views.Redraw();
      return true;
    }


    public void ReplaceOwnerSurfaces()
    {
      EnableDraw(false);
      // The command runs only when none is active; ObjList is set on the command instance just for
      // the duration of the call.
      if (!Rhino.Commands.Command.InCommand() && Doc != null)
      {
        MoveUvnCommand.Instance.ObjList = ObjList;
        // The leading underscore runs the command by its English name.
        Rhino.RhinoApp.ExecuteCommand(Doc, $"_{MoveUvnCommand.Instance.EnglishName}");
        MoveUvnCommand.Instance.ObjList = null;
      }
      // The list is cleared in every case, so the next access picks grips again.
      ObjList.Clear();
      Doc?.Views.Redraw();
    }

    public void MoveSelectedGrips(EMoveDir dir)
    {
      if (RhinoIsBusy())
        return;

      CalcIncrement();
      GripObject[] aoSelGrips = ObjList.GripArray();
      int i_count = aoSelGrips.Length;
      for (int i = 0; i_count > i; ++i)
      {
        GripObject goCurrent = aoSelGrips[i];
        // This path ignores the spacing that GetUvnDir returns and moves each grip one increment
        // along the unit direction.
        if (GetUvnDir(goCurrent, dir, out var unitDir, out double dist))
        {
          double dThickness = m_increment;
          goCurrent.Move(unitDir * dThickness);
        }
      }

      // Each step is committed right away through the command, which also empties the grip list.
      ReplaceOwnerSurfaces();
    }
  }
}
