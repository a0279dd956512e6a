using System.Windows.Forms;
using System.Runtime.CompilerServices;

namespace MIROZO.UI.RhinoExpired
{
}
