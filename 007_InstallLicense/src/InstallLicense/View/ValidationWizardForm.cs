/*
 * Runs a license-validation wizard as a stack of step objects, with the dialog's DataContext
 * holding the current step. Every control binds to that DataContext, so assigning a new step
 * changes the title, the main and help content, and the button texts and visibility together. Push
 * saves the current step before showing the next one, and Pop brings back the most recently saved
 * step. Back and Next first ask the current step and move only when it returns true. The form
 * registers itself as the data's Controller before it asks the data for its first step.
 */
using System;
using System.Collections.Generic;
using Eto.Drawing;
using Eto.Forms;
using InstallLicense.ViewModels;
using Rhino.UI;

namespace InstallLicense.View
{
  public class ValidationWizardForm : Dialog, IValidationWizardController
  {
    public Button NextButton { get; private set; }
    public ValidateData Data { get; private set; }
    public Control MainContent { get; private set; }

    /// <summary>
    /// Steps shown before the current one, the latest on top. The current step is kept only in
    /// DataContext, never on this stack.
    /// </summary>
    readonly Stack<BaseValidationStep> steps = new Stack<BaseValidationStep>();

    public ValidationWizardForm(ValidateData data)
    {
      Data = data;

      this.Title = Localization.LocalizeString("Licensing", 429);
      this.ClientSize = new Size(380, 450);
      this.Resizable = true;
      this.Minimizable = false;
      this.Maximizable = false;
      this.Topmost = true;
      this.BackgroundColor = Colors.White;

      this.Menu = new MenuBar();
      var helpContent = new Panel();
      // One-way binding: each new step's help control is placed in the footer. The null getter
      // means the panel never writes back to the step.
      helpContent.BindDataContext(
        new DelegateBinding<Panel, Control>(null, (c, val) => c.Content = val),
        new DelegateBinding<BaseValidationStep, Control>(step => step.GetHelpContent()));
      // Rebuilds the content and runs OnShown once per step change.
      BaseValidationStep lastStep = null;
      var mainContent = new Panel();
      mainContent.BindDataContext(
        new DelegateBinding<Panel, BaseValidationStep>(null, (c, step) =>
        {
          // Without the lastStep check, a repeated update for the same step would rebuild its
          // controls and run OnShown again. A null step leaves the old content on screen.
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
      // Back is visible only when the step allows it and an earlier step exists. Pop on an empty
      // Stack would throw.
      backButton.BindDataContext(
        new DelegateBinding<Button, bool>(null, (c, val) => c.Visible = val),
        new DelegateBinding<BaseValidationStep, bool>(step => step.CanGoBack && steps.Count > 0));
      backButton.BindDataContext(c => c.Text, (BaseValidationStep step) => step.BackButtonText);
      backButton.Click += BackClicked;
      var nextButton = NextButton = new Button();
      nextButton.BindDataContext(c => c.Visible, (BaseValidationStep step) => step.CanGoNext);
      nextButton.BindDataContext(c => c.Text, (BaseValidationStep step) => step.NextButtonText);
      nextButton.Click += NextClicked;

      // Shown exactly when Next is hidden, so this panel still holds at least 100 pixels of width
      // in Next's column.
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
        new TableRow(helpContent, null, new TableLayout(backButton), new TableLayout(nextButton, greyPanel)))
      {
        Spacing = new Size(5, 0),
        Padding = new Padding(10)
      };

      // Only the top row scales in height, so extra height goes to the step content and the footer
      // keeps its size.
      this.Content = new TableLayout(new TableRow(layout) { ScaleHeight = true }, stackPanel);
      DefaultButton = nextButton;

      // Set before GetInitialStep, which pushes the manual-validation page when one is in progress.
      data.Controller = this;
      Push(data.GetInitialStep());
    }

    void BackClicked(object sender, EventArgs e)
    {
      // A step that navigates by itself, as ErrorStep does, returns false so that Pop does not
      // also run.
      var step = DataContext as BaseValidationStep;
      if (step != null && step.OnBackButtonClicked())
        Pop();
    }

    void NextClicked(object sender, EventArgs e)
    {
      var step = DataContext as BaseValidationStep;
      // The wizard moves only when the step accepts the click and offers a following step. A null
      // next step keeps the current page.
      if (step != null && step.OnNextButtonClicked())
      {
        var nextStep = step.GetNextStep();
        if (nextStep != null) Push(nextStep);
      }
    }

    public void Pop()
    {
      // The current step is dropped, not kept for a later Next.
      DataContext = steps.Pop();
    }

    public void Hide()
    {
      Visible = false;
    }

    public void Push(BaseValidationStep step)
    {
      if (step == null) throw new ArgumentNullException("step");
      // The stack and DataContext are changed on the UI thread, so Push can be called from other
      // threads. The null check still runs on the caller's thread.
      Application.Instance.Invoke(() =>
      {
        var current = DataContext as BaseValidationStep;
        if (current != null)
          steps.Push(current);
        DataContext = step;
      });
    }
  }
}
