/*
 * Declares obsolete, editor-hidden argument interfaces for fairing, box, cylinder, tube and hatch
 * input. The get-interfaces build on one another by inheritance, so a tube exposes cylinder and
 * circle members as well.
 */
using System;
using System.ComponentModel;
using MIROZO.OpenNURBS;

namespace MIROZO.Rhino
{
  #region IArgsRhinoFair interface 

  [Obsolete]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IArgsRhinoFair
  {
    IOnCurve InputCurve();

    double Tolerance();

    double AngleTolerance();

    int ClampStart();

    int ClampEnd();

    int IterationCount();

    /// <summary>
    /// Members take the implicit values 0, 1 and 2 in order, so ecNone is the default value of an
    /// eClamp.
    /// </summary>
    public enum eClamp
    {
      ecNone,
      ecTangency,
      ecCurvature
    }
  }

  #endregion

  #region IArgsRhinoGetBox

  [Obsolete("See Rhino.Input.RhinoGet for equivalent functionality")]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IArgsRhinoGetBox : IArgsRhinoGetPlane
  {
    /// <summary>
    /// The property sits beside HeightPrompt(), and the interface leaves any link between the two
    /// to implementers.
    /// </summary>
    string m_height_prompt
    {
      get;
    }

    string HeightPrompt();
  }

  #endregion

  #region IArgsRhinoGetCylinder interface 

  [Obsolete]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IArgsRhinoGetCylinder : IArgsRhinoGetCircle
  {
    string HeightPrompt();
  }

  #endregion

  #region IArgsRhinoGetTube interface 

  [Obsolete]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IArgsRhinoGetTube : IArgsRhinoGetCylinder
  {
    /// <summary>
    /// A tube adds a second radius and a height to the members it inherits from the cylinder
    /// interface.
    /// </summary>
    double m_dSecondRadius
    {
      get;
    }

    double m_dHeight
    {
      get;
    }

  }
  #endregion

  #region class argsGetHatch & interface IArgsRhinoHatch 

  [Obsolete]
  [EditorBrowsable(EditorBrowsableState.Never)]
  public interface IArgsRhinoHatch
  {

    /// <summary>
    /// Hatch boundaries are read as an array of curves through a get-only property.
    /// </summary>
    IOnCurve[] m_loops
    {
      get;
    }

    int PatternIndex();

    double PatternRotation();

    double PatternScale();

    IRhinoView View();
  }
  #endregion
}
