/*
 * Builds a panel for choosing how the Zoo server is found: a radio list of detection methods and a
 * hostname text box, both bound through the data context to the step's UiModel. Typing in the text
 * box or giving it focus sets the method to Manual, so entering an address always implies manual
 * detection.
 */
using Eto.Drawing;
using Eto.Forms;
using Rhino.UI;
using System;
using ValidationClient.UI.Models;
using ValidationClient.UI.ViewModels;
namespace ValidationClient.UI.Views
{
  class SetZooServerView : Panel
  {
    SetZooServer m_step;
    public SetZooServerView(SetZooServer step)
    {
      m_step = step;
      var layout = new StackLayout { HorizontalContentAlignment = HorizontalAlignment.Stretch, Spacing = 10 };
      // The enum radio list shows every ZooDetectionMethod value, each labelled by
      // GetZooServerDetectionText.
      var zoo_detection_buttons = new EnumRadioButtonList<ZooDetectionMethod>();
      zoo_detection_buttons.Orientation = Eto.Forms.Orientation.Vertical;
      zoo_detection_buttons.GetText = GetZooServerDetectionText;
      // Both bindings read the BaseValidationStep found in the data context rather than m_step, so
      // they work only once the data context is set to a step.
      zoo_detection_buttons.SelectedValueBinding.BindDataContext((BaseValidationStep baseValidationStep) => baseValidationStep.UiModel.ZooDetectionMethod);
      var zooserver_address = new TextBox();
      zooserver_address.TextBinding.BindDataContext((BaseValidationStep baseValidationStep) => baseValidationStep.UiModel.ZooServerName);
      zooserver_address.TextChanged += ZooServerAddress_TextChanged;
      // Focusing the box selects Manual even before any text is changed.
      zooserver_address.GotFocus += (sender, args) =>
      {
        m_step.UiModel.ZooDetectionMethod = ZooDetectionMethod.Manual;
      };
      layout.Items.Add(zoo_detection_buttons);
      layout.Items.Add(zooserver_address);
      Content = layout;
    }

    private void ZooServerAddress_TextChanged(object sender, EventArgs e)
    {
      m_step.UiModel.ZooDetectionMethod = ZooDetectionMethod.Manual;
    }

    string GetZooServerDetectionText(ZooDetectionMethod zooDetection)
    {
      // Any value other than these two throws, so each new ZooDetectionMethod value needs its own
      // text here.
      switch (zooDetection)
      {
      case ZooDetectionMethod.Automatic:
        return Localization.LocalizeString("Detect Zoo server automatically", GetType().Assembly, 471);
      case ZooDetectionMethod.Manual:
        return Localization.LocalizeString("Use the Zoo server with the following hostname or IP address:", GetType().Assembly, 472);
      default:
        throw new ArgumentException($"Unexpected ZooDetectionMethod enum value: {zooDetection}");
      }
    }

  }
}
