/*
 * A selectable tile for WinForms that shows a text in a wrapping label over a background bitmap.
 * Clicking the label flips Selected, which swaps the bitmap, and then raises SelectedChanged. The
 * up and down click handlers raise UpClicked and DownClicked. While _stopEvents is true, none of
 * the three events is raised.
 */
using System;
namespace Aldevia.LabelPrint.Library
{
	public class ElementChooser : System.Windows.Forms.UserControl
	{
		private bool _selected;
		private bool _stopEvents;
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonWrapLabel lblText;
		public event EventHandler SelectedChanged;
		public event EventHandler UpClicked;
		public event EventHandler DownClicked;
		/// <summary>
		/// Returns without raising anything when _stopEvents is set or when no handler is attached.
		/// </summary>
		private void OnSelectedChanged()
		{
			if (this._stopEvents)
			{
				return;
			}
			if (this.SelectedChanged != null)
			{
				this.SelectedChanged(this, new EventArgs());
			}
		}
		private void OnUpClicked()
		{
			if (this._stopEvents)
			{
				return;
			}
			if (this.UpClicked != null)
			{
				this.UpClicked(this, new EventArgs());
			}
		}
		private void OnDownClicked()
		{
			if (this._stopEvents)
			{
				return;
			}
			if (this.DownClicked != null)
			{
				this.DownClicked(this, new EventArgs());
			}
		}
		/// <summary>
		/// Chains to the parameterless constructor first, so the label exists before Text writes to
		/// it.
		/// </summary>
		public ElementChooser(string Text)
			: this()
		{
			this.Text = Text;
		}
		public ElementChooser(string Text, bool ShowUp, bool ShowDown)
			: this(Text)
		{
			this.ShowUp = ShowUp;
			this.ShowDown = ShowDown;
		}
		private bool _showUp = true;
		private bool _showDown = true;
		public ElementChooser()
		{
			base.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			// This must run before the Text assignment below, because lblText stays null until
			// InitializeComponent creates it.
			this.InitializeComponent();
			this.BackgroundImage = Aldevia.LabelPrint.Resources.bitmapSelectElementButton;
			this.Text = "";
		}
		private System.Windows.Forms.BorderStyle BorderStyle
		{
			get
			{
				return System.Windows.Forms.BorderStyle.None;
			}
		}
		/// <summary>
		/// Hides Control.Text, so the string is stored only in the label.
		/// </summary>
		public new string Text
		{
			get
			{
				return this.lblText.Text;
			}
			set
			{
				this.lblText.Text = value;
			}
		}
		public bool ShowUp
		{
			get
			{
				return this._showUp;
			}
			set
			{
				this._showUp = value;
			}
		}
		public bool ShowDown
		{
			get
			{
				return this._showDown;
			}
			set
			{
				this._showDown = value;
			}
		}
		public bool Selected
		{
			get
			{
				return this._selected;
			}
			// Setting Selected from code swaps the bitmap but does not raise SelectedChanged, and
			// assigning the current value does nothing.
			set
			{
				if (this._selected != value)
				{
					this._selected = value;
					this.BackgroundImage = (this._selected ? Aldevia.LabelPrint.Resources.bitmapActiveElement : Aldevia.LabelPrint.Resources.bitmapSelectElementButton);
				}
			}
		}
		/// <summary>
		/// Toggles first, so SelectedChanged handlers read the new value. For example, false
		/// becomes true, the active bitmap is shown, and then the event fires.
		/// </summary>
		private void lblText_Click(object sender, EventArgs e)
		{
			this.Selected = !this.Selected;
			this.OnSelectedChanged();
		}
		private void btnUp_Click(object sender, EventArgs e)
		{
			this.OnUpClicked();
		}
		private void btnDown_Click(object sender, EventArgs e)
		{
			this.OnDownClicked();
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			this.lblText = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
			this.SuspendLayout();
			// 
			// lblText
			// 
			this.lblText.Anchor = System.Windows.Forms.AnchorStyles.None;
			this.lblText.AutoSize = false;
			this.lblText.Font = new System.Drawing.Font("Segoe UI", 9f);
			this.lblText.ForeColor = System.Drawing.Color.FromArgb(76, 83, 92);
			this.lblText.Location = new System.Drawing.Point(26, 8);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(144, 48);
			this.lblText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.lblText.Click += new EventHandler(this.lblText_Click);
			// 
			// ElementChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.Controls.Add(this.lblText);
			this.DoubleBuffered = true;
			this.Name = "ElementChooser";
			this.Size = new System.Drawing.Size(200, 65);
			this.ResumeLayout(false);
		}
	}
}
