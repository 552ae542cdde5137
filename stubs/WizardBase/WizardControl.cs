// Stand-in for the third-party WizardBase library: a wizard of steps with Back/Next/Cancel/Help/EULA buttons.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WizardBase
{
	public class GenericCancelEventArgs<T> : CancelEventArgs
	{
		public readonly T Value;

		public GenericCancelEventArgs(T value)
		{
			Value = value;
		}
	}

	public delegate void GenericCancelEventHandler<T>(object sender, GenericCancelEventArgs<T> e);

	/// <summary>
	/// One page of the wizard: a panel below a header showing the title and subtitle.
	/// </summary>
	public class WizardStep : Panel
	{
		private string title = "";
		private string subtitle = "";
		private Image bindingImage;

		public WizardStep()
		{
			Dock = DockStyle.Fill;
			BackColor = SystemColors.Window;
		}

		public string Title { get { return title; } set { title = value; Invalidate(); } }
		public string Subtitle { get { return subtitle; } set { subtitle = value; Invalidate(); } }
		public Image BindingImage { get { return bindingImage; } set { bindingImage = value; Invalidate(); } }

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (bindingImage != null)
				e.Graphics.DrawImage(bindingImage, 0, 0);
			using (Font bold = new Font(Font, FontStyle.Bold))
				e.Graphics.DrawString(title ?? "", bold, Brushes.Black, 8, 6);
			e.Graphics.DrawString(subtitle ?? "", Font, Brushes.Black, 16, 26);
		}
	}

	public class StartStep : WizardStep
	{
		private Image icon;

		/// <summary>
		/// Icon is stored and triggers a repaint, but OnPaint never draws it, so the start page
		/// shows no icon, unlike the library's StartStep.
		/// </summary>
		public Image Icon { get { return icon; } set { icon = value; Invalidate(); } }
	}

	public class IntermediateStep : WizardStep
	{
	}

	public class WizardStepCollection : List<WizardStep>
	{
		private readonly WizardControl owner;

		internal WizardStepCollection(WizardControl owner)
		{
			this.owner = owner;
		}

		public new void AddRange(IEnumerable<WizardStep> steps)
		{
			base.AddRange(steps);
			owner.ShowStep();
		}
	}

	/// <summary>
	/// Shows one step at a time. Next raises NextButtonClick (which may cancel) and then moves on;
	/// on the last step the Next button is the Finish button.
	/// </summary>
	public class WizardControl : UserControl
	{
		private readonly Panel stepPanel = new Panel();
		private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
		private readonly Button backButton = new Button();
		private readonly Button nextButton = new Button();
		private readonly Button cancelButton = new Button();
		private readonly Button helpButton = new Button();
		private readonly Button eulaButton = new Button();
		private readonly WizardStepCollection steps;
		private string nextButtonText = "&Next >";
		private int currentStepIndex;

		public event EventHandler CurrentStepIndexChanged;
		public event EventHandler FinishButtonClick;
		public event EventHandler CancelButtonClick;
		public event GenericCancelEventHandler<WizardControl> NextButtonClick;

		public WizardControl()
		{
			steps = new WizardStepCollection(this);
			stepPanel.Dock = DockStyle.Fill;
			buttonPanel.Dock = DockStyle.Bottom;
			buttonPanel.Height = 36;
			buttonPanel.FlowDirection = FlowDirection.RightToLeft;
			backButton.Text = "< &Back";
			cancelButton.Text = "Cancel";
			helpButton.Text = "&Help";
			eulaButton.Text = "EULA";
			buttonPanel.Controls.AddRange(new Control[] { cancelButton, nextButton, backButton, helpButton, eulaButton });
			Controls.Add(stepPanel);
			Controls.Add(buttonPanel);
			backButton.Click += delegate { CurrentStepIndex = currentStepIndex - 1; };
			nextButton.Click += delegate { Next(); };
			cancelButton.Click += delegate { if (CancelButtonClick != null) CancelButtonClick(this, EventArgs.Empty); };
			ShowStep();
		}

		public WizardStepCollection WizardSteps { get { return steps; } }

		public int CurrentStepIndex
		{
			get { return currentStepIndex; }
			set
			{
				if (value < 0 || value >= steps.Count || value == currentStepIndex)
					return;
				currentStepIndex = value;
				ShowStep();
				if (CurrentStepIndexChanged != null)
					CurrentStepIndexChanged(this, EventArgs.Empty);
			}
		}

		public bool BackButtonEnabled { get { return backButton.Enabled; } set { backButton.Enabled = value; } }
		public bool BackButtonVisible { get { return backButton.Visible; } set { backButton.Visible = value; } }
		public bool NextButtonEnabled { get { return nextButton.Enabled; } set { nextButton.Enabled = value; } }
		public bool NextButtonVisible { get { return nextButton.Visible; } set { nextButton.Visible = value; } }
		public bool CancelButtonEnabled { get { return cancelButton.Enabled; } set { cancelButton.Enabled = value; } }
		public bool CancelButtonVisible { get { return cancelButton.Visible; } set { cancelButton.Visible = value; } }
		public bool HelpButtonEnabled { get { return helpButton.Enabled; } set { helpButton.Enabled = value; } }
		public bool HelpButtonVisible { get { return helpButton.Visible; } set { helpButton.Visible = value; } }
		public bool EulaButtonEnabled { get { return eulaButton.Enabled; } set { eulaButton.Enabled = value; } }
		public bool EulaButtonVisible { get { return eulaButton.Visible; } set { eulaButton.Visible = value; } }
		public string EulaButtonText { get { return eulaButton.Text; } set { eulaButton.Text = value; } }

		public string NextButtonText
		{
			get { return nextButtonText; }
			set { nextButtonText = value; ShowStep(); }
		}

		private void Next()
		{
			if (currentStepIndex >= steps.Count - 1)
			{
				if (FinishButtonClick != null)
					FinishButtonClick(this, EventArgs.Empty);
				return;
			}
			GenericCancelEventArgs<WizardControl> e = new GenericCancelEventArgs<WizardControl>(this);
			if (NextButtonClick != null)
				NextButtonClick(this, e);
			if (!e.Cancel)
				CurrentStepIndex = currentStepIndex + 1;
		}

		internal void ShowStep()
		{
			stepPanel.Controls.Clear();
			if (currentStepIndex < steps.Count)
				stepPanel.Controls.Add(steps[currentStepIndex]);
			nextButton.Text = steps.Count > 0 && currentStepIndex == steps.Count - 1 ? "&Finish" : nextButtonText;
		}
	}
}
