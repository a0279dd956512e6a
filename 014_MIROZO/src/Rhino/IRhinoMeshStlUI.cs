using System;
using MIROZO.OpenNURBS;
namespace MIROZO.Rhino
{
/// <summary>
/// Hidden from IntelliSense by EditorBrowsable(Never) as well as marked obsolete.
/// </summary>
[Obsolete]
[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
public unsafe interface IRhinoMeshStlUI : IRhinoMeshObjectsUI
{
#region attributes

/// <summary>
/// Only the values 0, 1 and 2 are described here.
/// </summary>
int m_command_style {get;}              // 0 = Get input from command line
                                        // 1 = Display Meshing dialog
                                        // 2 = Skip Meshing dialog and take defaults from ON_MeshParameters::FastRenderMesh()
int m_mesh_quality {get;}                       // options = {kRhinoMeshQualityCoarse,kRhinoMeshQualityMedium,kRhinoMeshQualityFine,kRhinoMeshQualityCustom}
double m_mesh_tolerance {get;}                  // If m_mesh_quality = kRhinoMeshQualityCustom, mesh tolerance to use (otherwise ignored)
double m_max_edge_length {get;}                 // If m_mesh_quality = kRhinoMeshQualityCustom and m_max_edge_length > 0, 
                                        // maximum mesh edge length to use (otherwise ignored).
double m_grid_aspect_ratio {get;}               // 0 or smaller means no aspect control
int m_grid_min_count {get;}                     // minimum grid fitting points for NURBS surfaces and polysurfaces
/// <summary>
/// Refine angle and relative tolerance follow the chosen quality in the same way as the other
/// meshing settings.
/// </summary>
double m_refine_angle {get;}
double m_relative_tolerance {get;}

int m_detailed_dlg {get;}                       // If TRUE, shows Detailed model options and pressing the Detailed button is optional 
                                        // (otherwise defaults to not showing detailed options, and the Detailed button must be pressed to show)

string m_tolerance_str {get;}                   // defaults to _Default
/// <summary>
/// Title text for the meshing dialog, used when m_command_style is 1.
/// </summary>
string m_title_str {get;}

#endregion
}
}
