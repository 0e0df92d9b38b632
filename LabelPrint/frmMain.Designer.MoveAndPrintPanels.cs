using System.Windows.Forms;
using System;

namespace Aldevia.LabelPrint
{
    public partial class frmMain : Form
    {
        private void InitializeComponentPart3()
        {
            this.btnLayerDown.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnLayerDown.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerDown.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnLayerDown.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnLayerDown.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnLayerDown.StateCommon.Border.DrawBorders = ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left) 
            | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLayerDown.StateCommon.Border.Rounding = 5;
            this.btnLayerDown.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnLayerDown.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnLayerDown.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLayerDown.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnLayerDown.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerDown.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnLayerDown.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnLayerDown.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerDown.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnLayerDown.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerDown.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnLayerDown.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnLayerDown.TabIndex = 15;
            this.btnLayerDown.TabStop = false;
            this.btnLayerDown.UseMnemonic = false;
            this.btnLayerDown.Values.Text = "";
            this.btnLayerDown.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnLayerDown.Click += new System.EventHandler(this.btnLayerDown_Click);
            // 
            // btnLayerUp
            // 
            this.btnLayerUp.AutoSize = true;
            this.btnLayerUp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnLayerUp.Location = new System.Drawing.Point(298, 33);
            this.btnLayerUp.Name = "btnLayerUp";
            this.btnLayerUp.Size = new System.Drawing.Size(51, 51);
            this.btnLayerUp.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnLayerUp.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnLayerUp.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLayerUp.StateCheckedNormal.Border.Width = 3;
            this.btnLayerUp.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnLayerUp.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnLayerUp.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLayerUp.StateCheckedPressed.Border.Width = 3;
            this.btnLayerUp.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnLayerUp.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnLayerUp.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnLayerUp.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnLayerUp.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnLayerUp.StateCommon.Border.Rounding = 5;
            this.btnLayerUp.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnLayerUp.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnLayerUp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnLayerUp.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnLayerUp.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnLayerUp.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnLayerUp.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnLayerUp.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnLayerUp.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnLayerUp.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnLayerUp.TabIndex = 14;
            this.btnLayerUp.TabStop = false;
            this.btnLayerUp.UseMnemonic = false;
            this.btnLayerUp.Values.Text = "";
            this.btnLayerUp.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnLayerUp.Click += new System.EventHandler(this.btnLayerUp_Click);
            // 
            // btnElementBackground
            // 
            this.btnElementBackground.AutoSize = true;
            this.btnElementBackground.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnElementBackground.Location = new System.Drawing.Point(371, 101);
            this.btnElementBackground.Name = "btnElementBackground";
            this.btnElementBackground.Size = new System.Drawing.Size(51, 51);
            this.btnElementBackground.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnElementBackground.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnElementBackground.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnElementBackground.StateCheckedNormal.Border.Width = 3;
            this.btnElementBackground.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnElementBackground.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnElementBackground.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnElementBackground.StateCheckedPressed.Border.Width = 3;
            this.btnElementBackground.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnElementBackground.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnElementBackground.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnElementBackground.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnElementBackground.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnElementBackground.StateCommon.Border.Rounding = 5;
            this.btnElementBackground.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnElementBackground.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnElementBackground.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnElementBackground.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnElementBackground.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnElementBackground.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnElementBackground.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnElementBackground.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnElementBackground.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnElementBackground.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnElementBackground.TabIndex = 13;
            this.btnElementBackground.TabStop = false;
            this.btnElementBackground.UseMnemonic = false;
            this.btnElementBackground.Values.Text = "";
            this.btnElementBackground.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnElementBackground.Click += new System.EventHandler(this.btnElementBackground_Click);
            // 
            // btnDecreaseHorizontal
            // 
            this.btnDecreaseHorizontal.AutoSize = true;
            this.btnDecreaseHorizontal.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnDecreaseHorizontal.Location = new System.Drawing.Point(226, 101);
            this.btnDecreaseHorizontal.Name = "btnDecreaseHorizontal";
            this.btnDecreaseHorizontal.Size = new System.Drawing.Size(51, 51);
            this.btnDecreaseHorizontal.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseHorizontal.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseHorizontal.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseHorizontal.StateCheckedNormal.Border.Width = 3;
            this.btnDecreaseHorizontal.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseHorizontal.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseHorizontal.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseHorizontal.StateCheckedPressed.Border.Width = 3;
            this.btnDecreaseHorizontal.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseHorizontal.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnDecreaseHorizontal.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnDecreaseHorizontal.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnDecreaseHorizontal.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseHorizontal.StateCommon.Border.Rounding = 5;
            this.btnDecreaseHorizontal.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDecreaseHorizontal.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnDecreaseHorizontal.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnDecreaseHorizontal.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnDecreaseHorizontal.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnDecreaseHorizontal.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnDecreaseHorizontal.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnDecreaseHorizontal.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseHorizontal.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnDecreaseHorizontal.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseHorizontal.TabIndex = 12;
            this.btnDecreaseHorizontal.TabStop = false;
            this.btnDecreaseHorizontal.UseMnemonic = false;
            this.btnDecreaseHorizontal.Values.Text = "";
            this.btnDecreaseHorizontal.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnDecreaseHorizontal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDecreaseHorizontal_MouseDown);
            this.btnDecreaseHorizontal.MouseLeave += new System.EventHandler(this.btnDecreaseHorizontal_MouseLeave);
            this.btnDecreaseHorizontal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDecreaseHorizontal_MouseUp);
            // 
            // btnMoveRight
            // 
            this.btnMoveRight.AutoSize = true;
            this.btnMoveRight.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnMoveRight.Location = new System.Drawing.Point(226, 33);
            this.btnMoveRight.Name = "btnMoveRight";
            this.btnMoveRight.Size = new System.Drawing.Size(51, 51);
            this.btnMoveRight.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveRight.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveRight.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveRight.StateCheckedNormal.Border.Width = 3;
            this.btnMoveRight.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveRight.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveRight.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveRight.StateCheckedPressed.Border.Width = 3;
            this.btnMoveRight.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveRight.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnMoveRight.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnMoveRight.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveRight.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveRight.StateCommon.Border.Rounding = 5;
            this.btnMoveRight.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMoveRight.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveRight.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnMoveRight.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnMoveRight.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveRight.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnMoveRight.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveRight.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveRight.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnMoveRight.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveRight.TabIndex = 12;
            this.btnMoveRight.TabStop = false;
            this.btnMoveRight.UseMnemonic = false;
            this.btnMoveRight.Values.Text = "";
            this.btnMoveRight.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnMoveRight.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveRight_MouseDown);
            this.btnMoveRight.MouseLeave += new System.EventHandler(this.btnMoveRight_MouseLeave);
            this.btnMoveRight.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveRight_MouseUp);
            // 
            // btnIncreaseHorizontal
            // 
            this.btnIncreaseHorizontal.AutoSize = true;
            this.btnIncreaseHorizontal.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnIncreaseHorizontal.Location = new System.Drawing.Point(154, 101);
            this.btnIncreaseHorizontal.Name = "btnIncreaseHorizontal";
            this.btnIncreaseHorizontal.Size = new System.Drawing.Size(51, 51);
            this.btnIncreaseHorizontal.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseHorizontal.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseHorizontal.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseHorizontal.StateCheckedNormal.Border.Width = 3;
            this.btnIncreaseHorizontal.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseHorizontal.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseHorizontal.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseHorizontal.StateCheckedPressed.Border.Width = 3;
            this.btnIncreaseHorizontal.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseHorizontal.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnIncreaseHorizontal.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnIncreaseHorizontal.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnIncreaseHorizontal.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseHorizontal.StateCommon.Border.Rounding = 5;
            this.btnIncreaseHorizontal.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnIncreaseHorizontal.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnIncreaseHorizontal.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnIncreaseHorizontal.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnIncreaseHorizontal.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnIncreaseHorizontal.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnIncreaseHorizontal.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnIncreaseHorizontal.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseHorizontal.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnIncreaseHorizontal.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseHorizontal.TabIndex = 11;
            this.btnIncreaseHorizontal.TabStop = false;
            this.btnIncreaseHorizontal.UseMnemonic = false;
            this.btnIncreaseHorizontal.Values.Text = "";
            this.btnIncreaseHorizontal.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnIncreaseHorizontal.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIncreaseHorizontal_MouseDown);
            this.btnIncreaseHorizontal.MouseLeave += new System.EventHandler(this.btnIncreaseHorizontal_MouseLeave);
            this.btnIncreaseHorizontal.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnIncreaseHorizontal_MouseUp);
            // 
            // btnMoveLeft
            // 
            this.btnMoveLeft.AutoSize = true;
            this.btnMoveLeft.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnMoveLeft.Location = new System.Drawing.Point(154, 33);
            this.btnMoveLeft.Name = "btnMoveLeft";
            this.btnMoveLeft.Size = new System.Drawing.Size(51, 51);
            this.btnMoveLeft.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveLeft.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveLeft.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveLeft.StateCheckedNormal.Border.Width = 3;
            this.btnMoveLeft.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveLeft.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveLeft.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveLeft.StateCheckedPressed.Border.Width = 3;
            this.btnMoveLeft.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveLeft.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnMoveLeft.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnMoveLeft.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveLeft.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveLeft.StateCommon.Border.Rounding = 5;
            this.btnMoveLeft.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMoveLeft.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveLeft.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnMoveLeft.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnMoveLeft.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveLeft.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnMoveLeft.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveLeft.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveLeft.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnMoveLeft.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveLeft.TabIndex = 11;
            this.btnMoveLeft.TabStop = false;
            this.btnMoveLeft.UseMnemonic = false;
            this.btnMoveLeft.Values.Text = "";
            this.btnMoveLeft.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnMoveLeft.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveLeft_MouseDown);
            this.btnMoveLeft.MouseLeave += new System.EventHandler(this.btnMoveLeft_MouseLeave);
            this.btnMoveLeft.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveLeft_MouseUp);
            // 
            // btnDecreaseVertical
            // 
            this.btnDecreaseVertical.AutoSize = true;
            this.btnDecreaseVertical.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnDecreaseVertical.Location = new System.Drawing.Point(82, 101);
            this.btnDecreaseVertical.Name = "btnDecreaseVertical";
            this.btnDecreaseVertical.Size = new System.Drawing.Size(51, 51);
            this.btnDecreaseVertical.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseVertical.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseVertical.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseVertical.StateCheckedNormal.Border.Width = 3;
            this.btnDecreaseVertical.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseVertical.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseVertical.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseVertical.StateCheckedPressed.Border.Width = 3;
            this.btnDecreaseVertical.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnDecreaseVertical.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnDecreaseVertical.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnDecreaseVertical.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnDecreaseVertical.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnDecreaseVertical.StateCommon.Border.Rounding = 5;
            this.btnDecreaseVertical.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnDecreaseVertical.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnDecreaseVertical.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnDecreaseVertical.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnDecreaseVertical.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnDecreaseVertical.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnDecreaseVertical.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnDecreaseVertical.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnDecreaseVertical.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnDecreaseVertical.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnDecreaseVertical.TabIndex = 10;
            this.btnDecreaseVertical.TabStop = false;
            this.btnDecreaseVertical.UseMnemonic = false;
            this.btnDecreaseVertical.Values.Text = "";
            this.btnDecreaseVertical.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnDecreaseVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnDecreaseVertical_MouseDown);
            this.btnDecreaseVertical.MouseLeave += new System.EventHandler(this.btnDecreaseVertical_MouseLeave);
            this.btnDecreaseVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnDecreaseVertical_MouseUp);
            // 
            // btnMoveDown
            // 
            this.btnMoveDown.AutoSize = true;
            this.btnMoveDown.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnMoveDown.Location = new System.Drawing.Point(82, 33);
            this.btnMoveDown.Name = "btnMoveDown";
            this.btnMoveDown.Size = new System.Drawing.Size(51, 51);
            this.btnMoveDown.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveDown.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveDown.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveDown.StateCheckedNormal.Border.Width = 3;
            this.btnMoveDown.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveDown.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveDown.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveDown.StateCheckedPressed.Border.Width = 3;
            this.btnMoveDown.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveDown.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnMoveDown.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnMoveDown.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveDown.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveDown.StateCommon.Border.Rounding = 5;
            this.btnMoveDown.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMoveDown.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveDown.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnMoveDown.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnMoveDown.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveDown.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnMoveDown.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveDown.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveDown.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnMoveDown.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveDown.TabIndex = 10;
            this.btnMoveDown.TabStop = false;
            this.btnMoveDown.UseMnemonic = false;
            this.btnMoveDown.Values.Text = "";
            this.btnMoveDown.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnMoveDown.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveDown_MouseDown);
            this.btnMoveDown.MouseLeave += new System.EventHandler(this.btnMoveDown_MouseLeave);
            this.btnMoveDown.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveDown_MouseUp);
            // 
            // btnIncreaseVertical
            // 
            this.btnIncreaseVertical.AutoSize = true;
            this.btnIncreaseVertical.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnIncreaseVertical.Location = new System.Drawing.Point(10, 101);
            this.btnIncreaseVertical.Name = "btnIncreaseVertical";
            this.btnIncreaseVertical.Size = new System.Drawing.Size(51, 51);
            this.btnIncreaseVertical.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseVertical.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseVertical.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseVertical.StateCheckedNormal.Border.Width = 3;
            this.btnIncreaseVertical.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseVertical.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseVertical.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseVertical.StateCheckedPressed.Border.Width = 3;
            this.btnIncreaseVertical.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnIncreaseVertical.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnIncreaseVertical.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnIncreaseVertical.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnIncreaseVertical.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnIncreaseVertical.StateCommon.Border.Rounding = 5;
            this.btnIncreaseVertical.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnIncreaseVertical.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnIncreaseVertical.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnIncreaseVertical.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnIncreaseVertical.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnIncreaseVertical.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnIncreaseVertical.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnIncreaseVertical.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnIncreaseVertical.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnIncreaseVertical.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnIncreaseVertical.TabIndex = 9;
            this.btnIncreaseVertical.TabStop = false;
            this.btnIncreaseVertical.UseMnemonic = false;
            this.btnIncreaseVertical.Values.Text = "";
            this.btnIncreaseVertical.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnIncreaseVertical.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnIncreaseVertical_MouseDown);
            this.btnIncreaseVertical.MouseLeave += new System.EventHandler(this.btnIncreaseVertical_MouseLeave);
            this.btnIncreaseVertical.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnIncreaseVertical_MouseUp);
            // 
            // btnMoveUp
            // 
            this.btnMoveUp.AutoSize = true;
            this.btnMoveUp.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Cluster;
            this.btnMoveUp.Location = new System.Drawing.Point(10, 33);
            this.btnMoveUp.Name = "btnMoveUp";
            this.btnMoveUp.Size = new System.Drawing.Size(51, 51);
            this.btnMoveUp.StateCheckedNormal.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveUp.StateCheckedNormal.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateCheckedNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveUp.StateCheckedNormal.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveUp.StateCheckedNormal.Border.Width = 3;
            this.btnMoveUp.StateCheckedPressed.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveUp.StateCheckedPressed.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateCheckedPressed.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveUp.StateCheckedPressed.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveUp.StateCheckedPressed.Border.Width = 3;
            this.btnMoveUp.StateCheckedTracking.Back.Color1 = System.Drawing.Color.LightGray;
            this.btnMoveUp.StateCheckedTracking.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateCheckedTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Dashed;
            this.btnMoveUp.StateCommon.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateCommon.Back.Color2 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateCommon.Back.GraphicsHint = ComponentFactory.Krypton.Toolkit.PaletteGraphicsHint.AntiAlias;
            this.btnMoveUp.StateCommon.Border.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveUp.StateCommon.Border.DrawBorders =
                ((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders)
                ((((ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Top | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Bottom)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Left)
                    | ComponentFactory.Krypton.Toolkit.PaletteDrawBorders.Right)));
            this.btnMoveUp.StateCommon.Border.Rounding = 5;
            this.btnMoveUp.StateCommon.Content.Padding = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.btnMoveUp.StateCommon.Content.ShortText.Color1 = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.btnMoveUp.StateCommon.Content.ShortText.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.btnMoveUp.StateCommon.Content.ShortText.Hint = ComponentFactory.Krypton.Toolkit.PaletteTextHint.AntiAlias;
            this.btnMoveUp.StateNormal.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateNormal.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveUp.StateNormal.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.Rounding2;
            this.btnMoveUp.StatePressed.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StatePressed.Back.Color2 = System.Drawing.Color.LightGray;
            this.btnMoveUp.StateTracking.Back.Color1 = System.Drawing.Color.Transparent;
            this.btnMoveUp.StateTracking.Back.Color2 = System.Drawing.Color.Gray;
            this.btnMoveUp.StateTracking.Back.ColorStyle = ComponentFactory.Krypton.Toolkit.PaletteColorStyle.RoundedTopLeftWhite;
            this.btnMoveUp.TabIndex = 9;
            this.btnMoveUp.TabStop = false;
            this.btnMoveUp.UseMnemonic = false;
            this.btnMoveUp.Values.Text = "";
            this.btnMoveUp.CheckedChanged += new System.EventHandler(this.btnElements_CheckedChanged);
            this.btnMoveUp.MouseDown += new System.Windows.Forms.MouseEventHandler(this.btnMoveUp_MouseDown);
            this.btnMoveUp.MouseLeave += new System.EventHandler(this.btnMoveUp_MouseLeave);
            this.btnMoveUp.MouseUp += new System.Windows.Forms.MouseEventHandler(this.btnMoveUp_MouseUp);
            // 
            // grpPanels
            // 
            this.grpPanels.Anchor =
                ((AnchorStyles)
                ((((AnchorStyles.Top | AnchorStyles.Bottom)
                    | AnchorStyles.Left)
                    | AnchorStyles.Right)));
            this.grpPanels.BackgroundImageLayout = ImageLayout.None;
            this.grpPanels.Controls.Add(this.grpPrintAdjust);
            this.grpPanels.Controls.Add(this.imgLoadPrinter);
            this.grpPanels.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.grpPanels.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(23)))), ((int)(((byte)(106)))), ((int)(((byte)(153)))));
            this.grpPanels.Location = new System.Drawing.Point(6, -4);
            this.grpPanels.Name = "grpPanels";
            this.grpPanels.Size = new System.Drawing.Size(445, 613);
            this.grpPanels.TabIndex = 13;
            this.grpPanels.TabStop = false;
            // 
            // grpPrintAdjust
            // 
            this.grpPrintAdjust.Anchor =
                ((AnchorStyles)
                (((AnchorStyles.Bottom | AnchorStyles.Left)
                    | AnchorStyles.Right)));
            this.grpPrintAdjust.CaptionEdge = ComponentFactory.Krypton.Toolkit.VisualOrientation.Left;
            this.grpPrintAdjust.CaptionOverlap = 0D;
            this.grpPrintAdjust.Location = new System.Drawing.Point(7, 476);
            this.grpPrintAdjust.Name = "grpPrintAdjust";
        }
    }
}
