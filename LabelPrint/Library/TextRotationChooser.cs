/*
 * A user control that shows four Krypton check buttons side by side and lets one Rotation value be
 * chosen among them. SelectedRotation stores the value in _selectedRotation and rewrites all four
 * Checked states to match it. A user click reaches the button's CheckedChanged handler, which goes
 * through that setter and then asks OnSelectedRotationChanged to raise SelectedRotationChanged.
 * RotationImage and the static GetRotationImage map a rotation to a button bitmap assigned in the
 * constructor. The Visible setter uses the stored value to decide which button gets focus.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


namespace Aldevia.LabelPrint.Library
{
	public class TextRotationChooser : UserControl
	{
		/// <summary>
		/// Backing value for SelectedRotation; RotationImage and the Visible setter read it to pick
		/// a button.
		/// </summary>
		private Rotation _selectedRotation;
		/// <summary>
		/// True only while the SelectedRotation setter rewrites the Checked states;
		/// OnSelectedRotationChanged returns without raising anything while it is set.
		/// </summary>
		private bool _stopEvents;

		/// <summary>
		/// Raised with this control as sender and empty EventArgs, from the button handlers through
		/// OnSelectedRotationChanged.
		/// </summary>
		public event EventHandler SelectedRotationChanged;

		/// <summary>
		/// Builds the control and then selects the given rotation.
		/// </summary>
		public TextRotationChooser(Rotation Rotation) : this()
		{
			// This() runs first, so the buttons exist before they are checked.
			SelectedRotation = Rotation;
		}

		public TextRotationChooser()
		{
			// Double buffering with all painting done in WM_PAINT cuts flicker, ResizeRedraw
			// repaints the whole control on resize, and the last style permits a transparent
			// BackColor.
			SetStyle(ControlStyles.DoubleBuffer, true);
			SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			SetStyle(ControlStyles.ResizeRedraw, true);
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BorderStyle = BorderStyle.FixedSingle;

			// This call is required by the Windows Form Designer.
			InitializeComponent();

			// Images are set after InitializeComponent, because that is where the buttons are
			// created.
			this.btn0.Values.Image = Resources.bitmapRotate0;
			this.btn90.Values.Image = Resources.bitmapRotate90;
			this.btn180.Values.Image = Resources.bitmapRotate180;
			this.btn270.Values.Image = Resources.bitmapRotate270;
		}

		/// <summary>
		/// Read-only: returns the Image object of the button matching the current selection.
		/// </summary>
		public System.Drawing.Image RotationImage
		{
			get 
			{
				// Values outside the four give null.
				switch(_selectedRotation) {
					case Rotation.Rotation0:
						return btn0.Values.Image;

					case Rotation.Rotation90:
						return btn90.Values.Image;

					case Rotation.Rotation180:
						return btn180.Values.Image;

					case Rotation.Rotation270:
						return btn270.Values.Image;

					default:
						return null;
				}
			}
		}

		/// <summary>
		/// Gives a rotation bitmap to callers that hold no chooser of their own.
		/// </summary>
		public static System.Drawing.Image GetRotationImage(Rotation Rotation)
		{
			// A fresh chooser is built on every call, and the image comes from that instance's
			// button; values outside the four give null. The chooser is released on return.
			using (TextRotationChooser chooser = new TextRotationChooser())
			switch(Rotation) {
				case Rotation.Rotation0:
					return chooser.btn0.Values.Image;

				case Rotation.Rotation90:
					return chooser.btn90.Values.Image;

				case Rotation.Rotation180:
					return chooser.btn180.Values.Image;

				case Rotation.Rotation270:
					return chooser.btn270.Values.Image;

				default:
					return null;
			}
		}

		/// <summary>
		/// This hides Control.Focus and drops its result; calls through a Control reference bypass
		/// it.
		/// </summary>
		public new void Focus()
		{
			base.Focus();
			return;
		}

		/// <summary>
		/// This hides Control.Visible, so the focus step runs only when the property is set through
		/// this type.
		/// </summary>
		public new bool Visible
		{
			set 
			{
				base.Visible = value;
				// On showing, focus moves to the button of the current choice; an unknown value
				// focuses none.
				if (base.Visible) {
					switch(_selectedRotation) {
						case Rotation.Rotation0:
							this.btn0.Focus();
							break;

						case Rotation.Rotation90:
							this.btn90.Focus();
							break;

						case Rotation.Rotation180:
							this.btn180.Focus();
							break;

						case Rotation.Rotation270:
							this.btn270.Focus();
							break;
					}
				}
				return;
			}
			get 
			{
				return base.Visible;
			}
		}

		/// <summary>
		/// The button handlers also write through this setter, so a click and a programmatic set
		/// leave the buttons in the same state.
		/// </summary>
		public Rotation SelectedRotation
		{
			set 
			{
				// The flag is raised while the four Checked states are rewritten, and finally
				// clears it even if one of those setters throws.
				this._stopEvents = true;
				try {
					this._selectedRotation = value;
					// Writing all four keeps exactly one button checked; an unknown value leaves
					// none checked.
					this.btn0.Checked = value == Rotation.Rotation0;
					this.btn90.Checked = value == Rotation.Rotation90;
					this.btn180.Checked = value == Rotation.Rotation180;
					this.btn270.Checked = value == Rotation.Rotation270;
				}
				finally {
					this._stopEvents = false;
				}
				return;
			}
			get 
			{
				return _selectedRotation;
			}
		}

		/// <summary>
		/// Nothing is raised when the flag is set or when no handler is attached.
		/// </summary>
		private void OnSelectedRotationChanged()
		{
			if (this._stopEvents) {
				return;
			}
			if (this.SelectedRotationChanged != null) {
				this.SelectedRotationChanged(this, new EventArgs());
			}
			return;
		}

		/// <summary>
		/// For example, a click on btn90 makes it checked and its handler stores Rotation90. The
		/// setter clears btn0, btn180 and btn270, and their handlers skip because Checked is false.
		/// The event is then raised once from the btn90 handler.
		/// </summary>
		private void btn0_CheckedChanged(object sender, EventArgs e)
		{
			// Only the transition to checked counts; the unchecking done by the setter for the
			// other buttons is ignored here.
			if (this.btn0.Checked) {
				this.SelectedRotation = Rotation.Rotation0;
				this.OnSelectedRotationChanged();
			}
			return;
		}

		private void btn90_CheckedChanged(object sender, EventArgs e)
		{
			if (this.btn90.Checked) {
				this.SelectedRotation = Rotation.Rotation90;
				this.OnSelectedRotationChanged();
			}
			return;
		}

		private void btn180_CheckedChanged(object sender, EventArgs e)
		{
			if (this.btn180.Checked) {
				this.SelectedRotation = Rotation.Rotation180;
				this.OnSelectedRotationChanged();
			}
			return;
		}

		private void btn270_CheckedChanged(object sender, EventArgs e)
		{
			if (this.btn270.Checked) {
				this.SelectedRotation = Rotation.Rotation270;
				this.OnSelectedRotationChanged();
			}
			return;
		}

		#region Component Designer generated code
		
		/// <summary>
		/// Called with disposing true, this releases the components container when it exists; the
		/// base call then handles the child buttons.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing) {
				// InitializeComponent never assigns components, so it can be null here.
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
			return;
		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The buttons sit left to right in the order 0, 90, 180, 270, at x = 2, 59, 116 and 173.
		/// Each is 51 by 51 pixels, and their tab indexes run from 21 to 24.
		/// </summary>
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btn270;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btn180;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btn90;
		private ComponentFactory.Krypton.Toolkit.KryptonCheckButton btn0;
		
		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		private void InitializeComponent()
		{
			this.btn270 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.btn180 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.btn90 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.btn0 = new ComponentFactory.Krypton.Toolkit.KryptonCheckButton();
			this.SuspendLayout();
			//
			//btn270
			//
			this.btn270.AutoSize = true;
			this.btn270.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
			this.btn270.Location = new System.Drawing.Point(173, 3);
			this.btn270.Name = "btn270";
			this.btn270.Size = new System.Drawing.Size(51, 51);
			this.btn270.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btn270.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btn270.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btn270.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn270.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btn270.StateCommon.Border.Rounding = 5;
			this.btn270.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btn270.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn270.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn270.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.Inherit;
			this.btn270.TabIndex = 24;
			this.btn270.UseMnemonic = false;
			this.btn270.Values.Text = "";
			this.btn270.CheckedChanged += new System.EventHandler(this.btn270_CheckedChanged);
			//
			//btn180
			//
			this.btn180.AutoSize = true;
			this.btn180.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
			this.btn180.Location = new System.Drawing.Point(116, 3);
			this.btn180.Name = "btn180";
			this.btn180.Size = new System.Drawing.Size(51, 51);
			this.btn180.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btn180.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btn180.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btn180.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn180.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btn180.StateCommon.Border.Rounding = 5;
			this.btn180.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btn180.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn180.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn180.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.Inherit;
			this.btn180.TabIndex = 23;
			this.btn180.UseMnemonic = false;
			this.btn180.Values.Text = "";
			this.btn180.CheckedChanged += new System.EventHandler(this.btn180_CheckedChanged);
			//
			//btn90
			//
			this.btn90.AutoSize = true;
			this.btn90.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
			this.btn90.Location = new System.Drawing.Point(59, 3);
			this.btn90.Name = "btn90";
			this.btn90.Size = new System.Drawing.Size(51, 51);
			this.btn90.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btn90.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btn90.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btn90.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn90.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btn90.StateCommon.Border.Rounding = 5;
			this.btn90.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btn90.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn90.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn90.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.Inherit;
			this.btn90.TabIndex = 22;
			this.btn90.UseMnemonic = false;
			this.btn90.Values.Text = "";
			this.btn90.CheckedChanged += new System.EventHandler(this.btn90_CheckedChanged);
			//
			//btn0
			//
			this.btn0.AutoSize = true;
			this.btn0.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
			this.btn0.Location = new System.Drawing.Point(2, 3);
			this.btn0.Name = "btn0";
			this.btn0.Size = new System.Drawing.Size(51, 51);
			this.btn0.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
			this.btn0.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
			this.btn0.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.None;
			this.btn0.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn0.StateCommon.Border.DrawBorders = (ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)(((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
						| ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
			this.btn0.StateCommon.Border.Rounding = 5;
			this.btn0.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0);
			this.btn0.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(23, 106, 153);
			this.btn0.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.btn0.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.Inherit;
			this.btn0.TabIndex = 21;
			this.btn0.UseMnemonic = false;
			this.btn0.Values.Text = "";
			this.btn0.CheckedChanged += new System.EventHandler(this.btn0_CheckedChanged);
			//
			//TextRotationChooser
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize = true;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BorderStyle = BorderStyle.FixedSingle;
			this.Controls.Add(this.btn270);
			this.Controls.Add(this.btn180);
			this.Controls.Add(this.btn90);
			this.Controls.Add(this.btn0);
			this.DoubleBuffered = true;
			this.Margin = new System.Windows.Forms.Padding(0);
			this.Name = "TextRotationChooser";
			this.Size = new System.Drawing.Size(227, 57);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion
	}
}
