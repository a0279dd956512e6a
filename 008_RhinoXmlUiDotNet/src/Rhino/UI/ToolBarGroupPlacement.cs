/*
 * Stores the placement of a dock bar for a toolbar group and moves it to and from XML.
 * ParseDockBarInfo fills the inherited fields and m_szFloating from attributes of one node, and
 * WriteItem writes the same fields back as attributes of a dock_bar_info element. DockLocation
 * maps between ToolBarGroup's location enum and the dock-bar value held in m_MRUDockID, so both
 * reading and writing go through ToolBarGroup's conversion helpers. Clone and Dump let callers
 * copy or print a placement.
 */
using System.Drawing;
using System.Xml;
using MIROZO.Rhinoceros;
using MIROZO.UI;
using Rhino.UI.XML;
using StringFormat = Rhino.UI.XML.StringFormat;

namespace Rhino.UI
{  
  public class ToolBarGroupPlacement : MRhinoUiDockBarInfo
  {
    /// <summary>
    /// m_szFloating is declared in this class rather than the base, so it is copied on its own
    /// after CopyFrom has copied the inherited state.
    /// </summary>
    public ToolBarGroupPlacement Clone()
    {
      ToolBarGroupPlacement info = new ToolBarGroupPlacement();
      info.CopyFrom(this);
      info.m_szFloating = m_szFloating;
      return info;
    }

    /// <summary>
    /// Prints the inherited placement fields to the Rhino command line, one tab-indented line each,
    /// under a header that names the base type.
    /// </summary>
    public void Dump()
    {
      RhinoApp.WriteLine("MRhinoUiDockBarInfo");
      RhinoApp.WriteLine("\tm_bDockBar:{0}", m_bDockBar);
      RhinoApp.WriteLine("\tm_bDocking:{0}", m_bDocking);
      RhinoApp.WriteLine("\tm_bHorz:{0}", m_bHorz);
      RhinoApp.WriteLine("\tm_bVisible:{0}", m_bVisible);
      RhinoApp.WriteLine("\tm_bFloating:{0}", m_bFloating);
      RhinoApp.WriteLine("\tm_dwMRUFloatStyle:{0}", m_dwMRUFloatStyle);
      RhinoApp.WriteLine("\tm_nMRUWidth:{0}", m_nMRUWidth);
      RhinoApp.WriteLine("\tm_pointPos:{0}", m_pointPos);
      RhinoApp.WriteLine("\tm_ptMRUFloatPos:{0}", m_ptMRUFloatPos);
      RhinoApp.WriteLine("\tm_rectMRUDockPos:{0}", m_rectMRUDockPos);
      RhinoApp.WriteLine("\tm_uMRUDockID:{0}", m_uMRUDockID);
    }

    /// <summary>
    /// Each helper writes into the field passed by ref, so a placement can be reused as the target
    /// for parsing.
    /// </summary>
    internal void ParseDockBarInfo(XmlNode node)
    {
      StringParse.GetNodeAttributeBool(node, "dock_bar", ref m_bDockBar);
      StringParse.GetNodeAttributeBool(node, "docking", ref m_bDocking);
      StringParse.GetNodeAttributeBool(node, "horz", ref m_bHorz);
      StringParse.GetNodeAttributeBool(node, "visible", ref m_bVisible);
      StringParse.GetNodeAttributeBool(node, "floating", ref m_bFloating);
      StringParse.GetNodeAttributeUInt(node, "mru_float_style", ref m_dwMRUFloatStyle);
      StringParse.GetNodeAttributeUInt(node, "bar_id", ref m_nBarID);
      StringParse.GetNodeAttributeUInt(node, "mru_width", ref m_nMRUWidth);
      StringParse.GetNodeAttributePoint(node, "point_pos", ref m_pointPos);
      StringParse.GetNodeAttributePoint(node, "float_point", ref m_ptMRUFloatPos);
      StringParse.GetNodeAttributeRectangle(node, "rect_mru_dock_pos", ref m_rectMRUDockPos);
      StringParse.GetNodeAttributeSize(node, "float_size", ref m_szFloating);
      StringParse.GetNodeAttributeUInt(node, "dock_location_u", ref m_uMRUDockID);

      // dock_location is read last, so when its text matches a known location the DockLocation
      // setter overwrites m_MRUDockID after the numeric attributes have been parsed.
      string s = string.Empty;
      if( StringParse.GetNodeAttributeString(node, "dock_location", ref s ) )
      {
        // The comparison ignores case, so for example "TOP" matches the text ToolBarGroup gives
        // for top; text that matches none of the four locations leaves DockLocation as it was.
        if( string.Compare( ToolBarGroup.DockLocationToString(ToolBarGroup.DockLocation.top), s, true) == 0 )
          DockLocation = ToolBarGroup.DockLocation.top;
        else if( string.Compare(ToolBarGroup.DockLocationToString(ToolBarGroup.DockLocation.bottom), s, true) == 0)
          DockLocation = ToolBarGroup.DockLocation.bottom;
        else if( string.Compare(ToolBarGroup.DockLocationToString(ToolBarGroup.DockLocation.right), s, true) == 0)
          DockLocation = ToolBarGroup.DockLocation.right;
        else if( string.Compare(ToolBarGroup.DockLocationToString(ToolBarGroup.DockLocation.left), s, true) == 0)
          DockLocation = ToolBarGroup.DockLocation.left; 
      }
    }  

    /// <summary>
    /// Booleans are written with ToString, giving "True" or "False", and points, rectangles and
    /// sizes go through StringFormat; the attribute names match those read in ParseDockBarInfo.
    /// </summary>
    public void WriteItem(XmlWriter writer)
    {
      writer.WriteStartElement(RuiTag);
      writer.WriteAttributeString("dock_bar", m_bDockBar.ToString());
      writer.WriteAttributeString("docking", m_bDocking.ToString());
      writer.WriteAttributeString("horz", m_bHorz.ToString());
      writer.WriteAttributeString("visible", m_bVisible.ToString());
      writer.WriteAttributeString("floating", m_bFloating.ToString());
      writer.WriteAttributeString("mru_float_style", m_dwMRUFloatStyle.ToString());
      writer.WriteAttributeString("bar_id", m_nBarID.ToString());
      writer.WriteAttributeString("mru_width", m_nMRUWidth.ToString());
      writer.WriteAttributeString("point_pos", StringFormat.PointToString(m_pointPos));
      writer.WriteAttributeString("float_point", StringFormat.PointToString(m_ptMRUFloatPos));
      writer.WriteAttributeString("rect_mru_dock_pos", StringFormat.RectangleToString(m_rectMRUDockPos)); 
      writer.WriteAttributeString("dock_location_u", m_uMRUDockID.ToString());
      // The location is converted back from m_MRUDockID with the same helper the DockLocation
      // getter uses.
      writer.WriteAttributeString("dock_location", ToolBarGroup.DockLocationToString(ToolBarGroup.DockBarDockLocationToDockLocation(m_MRUDockID)));
      writer.WriteAttributeString("float_size", StringFormat.SizeToString(m_szFloating));
      writer.WriteEndElement();
    }    

    public bool Visible
    {
      get
      {
        return m_bVisible;
      }
      set
      {
        m_bVisible = value;
      }
    }

    public bool Floating
    {
      get
      {
        return m_bFloating;
      }
      set
      {
        m_bFloating = value;
      }
    }

    public System.Drawing.Point FloatPoint
    {
      get
      {
        return m_ptMRUFloatPos;
      }
      set
      {
        m_ptMRUFloatPos = value;
      }
    }
    
    /// <summary>
    /// Has no storage of its own: the getter and setter both convert through m_MRUDockID.
    /// </summary>
    internal ToolBarGroup.DockLocation DockLocation
    {
      get
      {
        return ToolBarGroup.DockBarDockLocationToDockLocation(m_MRUDockID);
      }
      set
      {
        m_MRUDockID = ToolBarGroup.DockLocationToDockBarDockLocation(value);
      }
    }

    /// <summary>
    /// Starts as Size.Empty and is filled from the float_size attribute.
    /// </summary>
    public Size m_szFloating = Size.Empty;

    
    /// <summary>
    /// Element name used by WriteItem for each placement it writes.
    /// </summary>
    public static string RuiTag
    {
      get
      {
        return "dock_bar_info";
      }
    }
  }
}
