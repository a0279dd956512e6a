/*
 * Declares an obsolete interface that adds draw color, plot color and plot weight queries to the
 * OpenNURBS object attributes interface.
 */
using System.Diagnostics.CodeAnalysis;
using System;

#pragma warning disable 1591

namespace MIROZO.Rhino
{
  [Obsolete("See Rhino.DocObjects.ObjectAttributes for equivalent functionality")]
  public interface IRhinoObjectAttributes : OpenNURBS.IOn3dmObjectAttributes
  {
    OpenNURBS.OnColor DrawColor();
    /// <summary>
    /// Each query has two overloads: one with no arguments and one that takes a document.
    /// </summary>
    OpenNURBS.OnColor DrawColor(IRhinoDoc arg1);
    OpenNURBS.OnColor PlotColor();
    OpenNURBS.OnColor PlotColor(IRhinoDoc arg1);
    double PlotWeight();
    double PlotWeight(IRhinoDoc arg1);
  }
}

#pragma warning restore 1591
