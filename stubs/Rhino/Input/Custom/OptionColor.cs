// Stand-in for the CAD host's colour command-line option value ("Name=r,g,b" or a colour name picks it).
namespace Rhino.Input.Custom
{
  public class OptionColor : System.IDisposable
  {
    public OptionColor(System.Drawing.Color initialValue) { CurrentValue = initialValue; }
    public System.Drawing.Color CurrentValue { get; set; }
    public void Dispose() { }
  }
}
