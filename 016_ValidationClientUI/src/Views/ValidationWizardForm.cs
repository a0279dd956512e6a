/*
 * Hosts the licensing wizard as a dialog and acts as its navigation controller. The current step
 * is the dialog's DataContext. The title, main content, help link and both buttons are bound to
 * it, so replacing the DataContext redraws the page. Earlier steps wait on a stack for Back. Steps
 * reach this form through LicenseUiModel.Controller to push pages or close it, and OnClosing may
 * warn before an unfinished validation is left.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Eto.Drawing;
using Eto.Forms;
using ValidationClient.UI.Models;
using ValidationClient.UI.ViewModels;
using Rhino.UI;

namespace ValidationClient.UI.Views
{
  class ValidationWizardForm : Dialog, IValidationWizardController
  {
    public Button NextButton { get; private set; }
    public LicenseUiModel UiModel { get; private set; }
    public Control MainContent { get; private set; }

    /// <summary>
    /// Holds only previous steps; the current one lives in DataContext and moves here when a new
    /// step replaces it.
    /// </summary>
    readonly Stack<BaseValidationStep> steps = new Stack<BaseValidationStep>();

    public ValidationWizardForm(LicenseUiModel uiModel)
    {
      UiModel = uiModel;

      this.Title = Localization.LocalizeString("Licensing", 429);
      this.Icon = Icon.FromResource("ValidationClient.wizard.ico");
      this.ClientSize = new Size(380, 450);
      this.Resizable = true;
      this.Minimizable = false;
      this.Maximizable = false;
      this.Topmost = true;
      this.BackgroundColor = Colors.White;

      this.Menu = new MenuBar();
      var helpContent = new Panel();
      helpContent.BindDataContext(
        new DelegateBinding<Panel, Control>(null, (c, val) => c.Content = val),
        new DelegateBinding<BaseValidationStep, Control>(step => step.GetHelpContent()));
      // Remembers the last bound step, so rebinding the same step neither rebuilds its content nor
      // calls OnShown again.
      BaseValidationStep lastStep = null;
      var mainContent = new Panel();
      mainContent.BindDataContext(
        new DelegateBinding<Panel, BaseValidationStep>(null, (c, step) =>
        {
          if (step != null && step != lastStep)
          {
            c.Content = MainContent = step.GetMainContent();
            step.OnShown();
          }
          lastStep = step;
        }),
        new DelegateBinding<BaseValidationStep, BaseValidationStep>(step => step));
      var titleLabel = new Label
      {
        Font = SystemFonts.Bold(18),
        TextAlignment = TextAlignment.Center
      };
      titleLabel.BindDataContext(l => l.Text, (BaseValidationStep step) => step.Title);

      var backButton = new Button();
      // Back shows only when the step allows it and an earlier step exists, which keeps Pop from
      // running on an empty stack.
      backButton.BindDataContext(
        new DelegateBinding<Button, bool>(null, (c, val) => c.Visible = val),
        new DelegateBinding<BaseValidationStep, bool>(step => step.CanGoBack && steps.Count > 0));
      backButton.BindDataContext(c => c.Text, (BaseValidationStep step) => step.BackButtonText);
      backButton.Click += BackClicked;
      var nextButton = NextButton = new Button();
      nextButton.BindDataContext(c => c.Visible, (BaseValidationStep step) => step.CanGoNext);
      nextButton.BindDataContext(c => c.Text, (BaseValidationStep step) => step.NextButtonText);
      nextButton.Click += NextClicked;

      // Becomes visible exactly when Next is hidden and holds at least 100 pixels of width in the
      // button area.
      var greyPanel = new Panel { MinimumSize = new Size(100, 0) };
      greyPanel.BindDataContext(
        new DelegateBinding<Panel, bool>(null, (c, val) => c.Visible = val),
        new DelegateBinding<BaseValidationStep, bool>(step => !step.CanGoNext));
      var layout = new TableLayout(titleLabel, mainContent)
      {
        Padding = new Padding(20, 10, 20, 0),
        Spacing = new Size(0, 5)
      };
      var stackPanel = new TableLayout(
        new TableRow(
          helpContent,
          null,
          new TableLayout(
          backButton,
          greyPanel),
          new TableLayout(
          nextButton,
          greyPanel))
      )
      {
        Spacing = new Size(5, 0),
        Padding = new Padding(10)
      };

      var dlgLayout = new TableLayout(new TableRow(layout) { ScaleHeight = true }, stackPanel);
      this.Content = dlgLayout;

      DefaultButton = nextButton;

      // This must be set before the initial step is built, because GetInitialStep may call
      // Controller.Push. For example, it can place ValidateManually under EnterValidationCode so
      // that Back returns to it.
      uiModel.Controller = this;

      Push(uiModel.GetInitialStep());
    }

    void BackClicked(object sender, EventArgs e)
    {
      var step = DataContext as BaseValidationStep;
      if (step != null)
      {
        if (step.OnBackButtonClicked())
          Pop();
      }
    }

    void NextClicked(object sender, EventArgs e)
    {
      var step = DataContext as BaseValidationStep;
      if (step != null)
      {
        // A handler that returns false has already navigated or closed, so no next step is
        // requested; a null next step leaves the page unchanged.
        if (step.OnNextButtonClicked())
        {
          var nextStep = step.GetNextStep();
          if (nextStep != null) Push(nextStep);
        }
      }
    }

    public void Pop()
    {
      // Unlike Push, this sets the DataContext directly on the calling thread.
      DataContext = steps.Pop();
    }

    public void Hide()
    {
      Visible = false;
    }

    public void Push(BaseValidationStep step)
    {
      if (step == null) throw new ArgumentNullException("step");
      // Runs on the UI thread so steps can push from async continuations such as
      // ConnectToServer.OnShown, and saves the old step so Back can return to it.
      Application.Instance.Invoke(() =>
      {
        var current = DataContext as BaseValidationStep;
        if (current != null)
          steps.Push(current);
        DataContext = step;
      });
    }

    protected override void OnClosing(CancelEventArgs e)
    {
      // The close check applies only while a license that needs online validation still has no
      // validation code.
      if (UiModel.License.Data.RequiresOnlineValidation && string.IsNullOrEmpty(UiModel.License.Data.ValidationCode))
      {
        var typesToCheck1 = new List<Type>();
        typesToCheck1.Add(typeof(Registration1));
        typesToCheck1.Add(typeof(Registration2));
        typesToCheck1.Add(typeof(Registration3));
        typesToCheck1.Add(typeof(EnterValidationCode));
        typesToCheck1.Add(typeof(ValidateManually));
        typesToCheck1.Add(typeof(ServerNotFoundStep));
        typesToCheck1.Add(typeof(ReadyToValidate));
        typesToCheck1.Add(typeof(EnterEmail));
        typesToCheck1.Add(typeof(EnterUpgradeKey));

        var typesToCheck2 = new List<Type>
        {
          typeof(ConnectToServer),
          typeof(ValidateWithServer)
        };

        bool condition = false;
        foreach (var type in typesToCheck1)
        {
          if (DataContext.GetType() == type)
            condition = true;
        }
        // In that case, closing is cancelled while ConnectToServer is showing, so the dialog stays
        // open during the server probe.
        if (DataContext.GetType() == typeof(ConnectToServer))
        {
          foreach (var type in typesToCheck2)
          {
            if (DataContext.GetType() == type)
              e.Cancel = true;
          }
        }

        // For steps in the first list, the user sees a warning dialog before the wizard closes.
        if (condition)
        {
          var warning = new ValidationIncompleteWarning(UiModel);
          warning.ShowModal(this);
          // Yes on the warning (Validate Now) keeps the wizard open; No (Ask me later) lets it close.
          if (warning.Result == DialogResult.Yes)
          {
            e.Cancel = true;
          }
        }
      }
      base.OnClosing(e);
    }
  }
}
