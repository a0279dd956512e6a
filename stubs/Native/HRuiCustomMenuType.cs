// Stand-in for the legacy SDK's kinds of custom menus a plug-in hands the host's menu bar.
namespace MIROZO.UI
{
  public enum HRuiCustomMenuType { hRuiCustomMenuType_Menu = 0 }
}
