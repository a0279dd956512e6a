/*
 * Declares an obsolete render-session contract with numbered return codes and conversion of a code
 * to text through an out string. It also reports the owning plug-in, start and end times, elapsed
 * time with text, batch mode and an error code.
 */
using System;


namespace MIROZO.Rhino
{
  [Obsolete]
  public interface IRhinoSdkRender
  {
    enum RenderReturnCodes
    {
      render_ok = 0,
      render_empty_scene = 1,
      render_cancel = 2,
      render_no_active_view = 3,
      render_on_pre_create_window = 4,
      render_no_frame_wnd_pointer = 5,
      render_error_creating_window = 6,
      render_error_starting_render = 7,
      render_enter_modal_loop = 8,
      render_exit_modal_loop = 9,
      render_wm_quit = 10
    }

    void RenderReturnCodesToString(RenderReturnCodes code, out string str);
    MRhinoRenderPlugIn PlugIn();

    uint StartTime();
    uint EndTime();
    double ElapsedTime(out string str);
    bool InBatchMode();
    int ErrorCode();
  }
}
