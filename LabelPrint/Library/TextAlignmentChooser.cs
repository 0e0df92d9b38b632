/*
 * Three check buttons hold one alignment between them. The SelectedAlignment setter stores the
 * value and sets each button's Checked to match, with _stopEvents raised so the handlers it
 * triggers stay silent. Each handler reacts only when its button becomes checked: it calls the
 * setter to uncheck the other two, then raises SelectedAlignmentChanged through
 * OnSelectedAlignmentChanged, which returns early while the flag is set.
 */
using System;
namespace Aldevia.LabelPrint.Library
{
	/// <summary>
	/// Three check buttons act as one choice. SelectedAlignmentChanged is raised only when the user
	/// checks a button, never when SelectedAlignment is set in code.
	/// </summary>
	public class TextAlignmentChooser : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// While true, OnSelectedAlignmentChanged returns without raising anything. Only the
		/// SelectedAlignment setter changes it.
		/// </summary>
		private bool _stopEvents;
		private System.ComponentModel.IContainer components;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCR;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCC;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btnCL;
		public event EventHandler SelectedAlignmentChanged;
		private void OnSelectedAlignmentChanged()
		{
			if (this._stopEvents)
			{
				return;
			}
			if (this.SelectedAlignmentChanged != null)
			{
				this.SelectedAlignmentChanged(this, new EventArgs());
			}
		}
		/// <summary>
		/// Reads Centre from the start, but InitializeComponent checks no button, so no button
		/// shows checked until the setter first runs.
		/// </summary>
		private TextAlignment _selectedAlignment = TextAlignment.Centre;
		public TextAlignment SelectedAlignment
		{
			get
			{
				return this._selectedAlignment;
			}
			set
			{
				// Setting Checked below fires the buttons' CheckedChanged handlers. This flag
				// stops them raising the event from inside this setter, and finally restores it
				// even if one throws.
				bool stopEvents = this._stopEvents;
				this._stopEvents = true;
				try
				{
					this._selectedAlignment = value;
					// A value outside Left, Centre and Right is still stored but leaves all three
					// buttons unchecked.
					this.btnCL.Checked = (value == TextAlignment.Left);
					this.btnCC.Checked = (value == TextAlignment.Centre);
					this.btnCR.Checked = (value == TextAlignment.Right);
				}
				finally
				{
					this._stopEvents = stopEvents;
				}
			}
		}
		public TextAlignmentChooser()
		{
			base.SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.AllPaintingInWmPaint, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.ResizeRedraw, true);
			base.SetStyle(System.Windows.Forms.ControlStyles.SupportsTransparentBackColor, true);
			this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.InitializeComponent();
			// Must follow InitializeComponent, which is where the three button fields are created.
			this.btnCR.Values.Image = Aldevia.LabelPrint.Resources.bitmapCR;
			this.btnCC.Values.Image = Aldevia.LabelPrint.Resources.bitmapCC;
			this.btnCL.Values.Image = Aldevia.LabelPrint.Resources.bitmapCL;
		}
		private void TextAlignmentChooser_Load(object sender, EventArgs e)
		{
		}
		private void btnCL_CheckedChanged(object sender, EventArgs e)
		{
			// Only the newly checked button acts. When the setter unchecks the other two, their
			// handlers run with Checked false and do nothing.
			if (this.btnCL.Checked)
			{
				this.SelectedAlignment = TextAlignment.Left;
				// Raised after the setter has restored the flag, so one click gives one event.
				this.OnSelectedAlignmentChanged();
			}
		}
		/// <summary>
		/// Same pattern as the Left handler: set through the setter, then raise the event once.
		/// </summary>
		private void btnCC_CheckedChanged(object sender, EventArgs e)
		{
			if (this.btnCC.Checked)
			{
				this.SelectedAlignment = TextAlignment.Centre;
				this.OnSelectedAlignmentChanged();
			}
		}
		private void btnCR_CheckedChanged(object sender, EventArgs e)
		{
			if (this.btnCR.Checked)
			{
				this.SelectedAlignment = TextAlignment.Right;
				this.OnSelectedAlignmentChanged();
			}
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Buttons sit at x 4, 61 and 118, each 51 wide, so 6 px separate them and 6 px remain at
		/// the right of the 175 px width (118 + 51 = 169).
		/// </summary>
		private void InitializeComponent()
		{
			this.btnCR = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.btnCC = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.btnCL = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.SuspendLayout();
			// 
			// btnCR
			// 
			this.btnCR.AutoSize = true;
			this.btnCR.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
			this.btnCR.Location = new System.Drawing.Point(118, 3);
			this.btnCR.Name = "btnCR";
			this.btnCR.Size = new System.Drawing.Size(51, 51);
			this.btnCR.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btnCR.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btnCR.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btnCR.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCR.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.btnCR.StateCommon.Border.Rounding = 5;
			this.btnCR.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btnCR.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCR.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnCR.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
			this.btnCR.TabIndex = 21;
			this.btnCR.UseMnemonic = false;
			this.btnCR.Values.Text = "";
			this.btnCR.CheckedChanged += new EventHandler(this.btnCR_CheckedChanged);
			// 
			// btnCC
			// 
			this.btnCC.AutoSize = true;
			this.btnCC.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
			this.btnCC.Location = new System.Drawing.Point(61, 3);
			this.btnCC.Name = "btnCC";
			this.btnCC.Size = new System.Drawing.Size(51, 51);
			this.btnCC.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btnCC.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btnCC.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btnCC.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCC.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.btnCC.StateCommon.Border.Rounding = 5;
			this.btnCC.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btnCC.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCC.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnCC.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
			this.btnCC.TabIndex = 20;
			this.btnCC.UseMnemonic = false;
			this.btnCC.Values.Text = "";
			this.btnCC.CheckedChanged += new EventHandler(this.btnCC_CheckedChanged);
			// 
			// btnCL
			// 
			this.btnCL.AutoSize = true;
			this.btnCL.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.NavigatorStack;
			this.btnCL.Location = new System.Drawing.Point(4, 3);
			this.btnCL.Name = "btnCL";
			this.btnCL.Size = new System.Drawing.Size(51, 51);
			this.btnCL.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btnCL.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btnCL.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btnCL.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCL.StateCommon.Border.DrawBorders = ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.All;
			this.btnCL.StateCommon.Border.Rounding = 5;
			this.btnCL.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btnCL.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btnCL.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, (byte)0);
			this.btnCL.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
			this.btnCL.TabIndex = 19;
			this.btnCL.UseMnemonic = false;
			this.btnCL.Values.Text = "";
			this.btnCL.CheckedChanged += new EventHandler(this.btnCL_CheckedChanged);
			// 
			// TextAlignmentChooser
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.btnCR);
			this.Controls.Add(this.btnCC);
			this.Controls.Add(this.btnCL);
			this.DoubleBuffered = true;
			this.Name = "TextAlignmentChooser";
			this.Size = new System.Drawing.Size(175, 57);
			this.Load += new EventHandler(this.TextAlignmentChooser_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
