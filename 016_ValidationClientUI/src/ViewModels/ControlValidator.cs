/*
 * Pairs a control with a check and callbacks. Reading IsValid runs Validate, treats a missing
 * check as passing, and fires Valid or Invalid on every read.
 */
using Eto.Forms;
using System;

namespace ValidationClient.UI.ViewModels
{
  class ControlValidator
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
        else
        {
          if (Invalid != null)
            Invalid();
        }
        return false;
      }
    }
  }
}
