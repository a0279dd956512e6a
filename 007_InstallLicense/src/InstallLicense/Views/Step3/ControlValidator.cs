/*
 * Pairs a control with a check and two callbacks. Reading IsValid has side effects: it runs the
 * check and then calls Valid or Invalid. A missing Validate counts as valid.
 */
using System;
using Eto.Forms;

namespace InstallLicense.Views.Step3
{
  public class ControlValidator
  {
    public Control Target { get; set; }
    public Func<bool> Validate { get; set; }
    public Action Valid { get; set; }
    public Action Invalid { get; set; }

    public bool IsValid
    {
      get
      {
        if (Validate == null || Validate())
        {
          if (Valid != null)
            Valid();
          return true;
        }
        if (Invalid != null)
          Invalid();
        return false;
      }
    }
  }
}
