namespace RhinoWindows.Forms
{
  /// <summary>
  /// Win32 hook kinds passed to SetWindowsHookEx.
  /// </summary>
  public enum WindowsHookType
  {
    MsgFilter = -1, JournalRecord = 0, JournalPlayback = 1, Keyboard = 2, GetMessage = 3, CallWndProc = 4, Cbt = 5,
    SysMsgFilter = 6, Mouse = 7, Debug = 9, Shell = 10, ForegroundIdle = 11, CallWndProcRet = 12, KeyboardLL = 13, MouseLL = 14
  }
}
