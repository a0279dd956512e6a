namespace EtoUI.Model
{
  /// <summary>The lookup lists of the registration pages: the installer's.</summary>
  public class DbContext : InstallLicense.Model.DbContext
  {
  }
}
