using System;
using System.Drawing;
using System.Windows.Forms;

namespace RotationConveter
{
    partial class Form1
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.gslibGroup = new GroupBox();
            this.gslibAng1 = new NumericUpDown();
            this.gslibAng2 = new NumericUpDown();
            this.gslibAng3 = new NumericUpDown();
            this.gslibConvert = new Button();
            this.vulcanGroup = new GroupBox();
            this.vulcanAboutX = new NumericUpDown();
            this.vulcanAboutY = new NumericUpDown();
            this.vulcanAboutZ = new NumericUpDown();
            this.vulcanConvert = new Button();
            this.isatisGroup = new GroupBox();
            this.isatisAboutX = new NumericUpDown();
            this.isatisAboutY = new NumericUpDown();
            this.isatisAboutZ = new NumericUpDown();
            this.isatisConvert = new Button();
            this.azmdipGroup = new GroupBox();
            this.hmaxAzimuth = new TextBox();
            this.hminAzimuth = new TextBox();
            this.vertAzimuth = new TextBox();
            this.hmaxDip = new TextBox();
            this.hminDip = new TextBox();
            this.vertDip = new TextBox();
            this.axesGroup = new GroupBox();
            this.xAxis = new NumericUpDown();
            this.yAxis = new NumericUpDown();
            this.zAxis = new NumericUpDown();
            this.viewPanel = new Panel();
            this.gslibGroup.SuspendLayout();
            this.vulcanGroup.SuspendLayout();
            this.isatisGroup.SuspendLayout();
            this.azmdipGroup.SuspendLayout();
            this.axesGroup.SuspendLayout();
            this.SuspendLayout();
            this.gslibGroup.Controls.Add(this.gslibAng1);
            this.gslibGroup.Controls.Add(this.gslibAng2);
            this.gslibGroup.Controls.Add(this.gslibAng3);
            this.gslibGroup.Controls.Add(this.gslibConvert);
            this.gslibGroup.Location = new Point(12, 12);
            this.gslibGroup.Size = new Size(466, 50);
            this.gslibGroup.Text = "GSLIB (ang1, ang2, ang3)";
            this.gslibAng1.Location = new Point(6, 19);
            this.gslibAng2.Location = new Point(132, 19);
            this.gslibAng3.Location = new Point(258, 19);
            this.gslibConvert.Location = new Point(384, 17);
            this.gslibConvert.Text = "Convert";
            this.gslibConvert.Click += new EventHandler(this.gslibConvert_Click);
            this.vulcanGroup.Controls.Add(this.vulcanAboutX);
            this.vulcanGroup.Controls.Add(this.vulcanAboutY);
            this.vulcanGroup.Controls.Add(this.vulcanAboutZ);
            this.vulcanGroup.Controls.Add(this.vulcanConvert);
            this.vulcanGroup.Location = new Point(12, 68);
            this.vulcanGroup.Size = new Size(466, 50);
            this.vulcanGroup.Text = "Vulcan (about X, about Y, about Z)";
            this.vulcanAboutX.Location = new Point(6, 19);
            this.vulcanAboutY.Location = new Point(132, 19);
            this.vulcanAboutZ.Location = new Point(258, 19);
            this.vulcanConvert.Location = new Point(384, 17);
            this.vulcanConvert.Text = "Convert";
            this.vulcanConvert.Click += new EventHandler(this.vulcanConvert_Click);
            this.isatisGroup.Controls.Add(this.isatisAboutX);
            this.isatisGroup.Controls.Add(this.isatisAboutY);
            this.isatisGroup.Controls.Add(this.isatisAboutZ);
            this.isatisGroup.Controls.Add(this.isatisConvert);
            this.isatisGroup.Location = new Point(12, 124);
            this.isatisGroup.Size = new Size(466, 50);
            this.isatisGroup.Text = "Isatis mathematical (about X, about Y, about Z)";
            this.isatisAboutX.Location = new Point(6, 19);
            this.isatisAboutY.Location = new Point(132, 19);
            this.isatisAboutZ.Location = new Point(258, 19);
            this.isatisConvert.Location = new Point(384, 17);
            this.isatisConvert.Text = "Convert";
            this.isatisConvert.Click += new EventHandler(this.isatisConvert_Click);
            this.azmdipGroup.Controls.Add(this.hmaxAzimuth);
            this.azmdipGroup.Controls.Add(this.hminAzimuth);
            this.azmdipGroup.Controls.Add(this.vertAzimuth);
            this.azmdipGroup.Controls.Add(this.hmaxDip);
            this.azmdipGroup.Controls.Add(this.hminDip);
            this.azmdipGroup.Controls.Add(this.vertDip);
            this.azmdipGroup.Location = new Point(12, 180);
            this.azmdipGroup.Size = new Size(466, 76);
            this.azmdipGroup.Text = "Azimuth (top row) and dip of hmax, hmin, vert";
            this.hmaxAzimuth.Location = new Point(6, 19);
            this.hmaxAzimuth.ReadOnly = true;
            this.hminAzimuth.Location = new Point(132, 19);
            this.hminAzimuth.ReadOnly = true;
            this.vertAzimuth.Location = new Point(258, 19);
            this.vertAzimuth.ReadOnly = true;
            this.hmaxDip.Location = new Point(6, 45);
            this.hmaxDip.ReadOnly = true;
            this.hminDip.Location = new Point(132, 45);
            this.hminDip.ReadOnly = true;
            this.vertDip.Location = new Point(258, 45);
            this.vertDip.ReadOnly = true;
            this.axesGroup.Controls.Add(this.xAxis);
            this.axesGroup.Controls.Add(this.yAxis);
            this.axesGroup.Controls.Add(this.zAxis);
            this.axesGroup.Location = new Point(12, 262);
            this.axesGroup.Size = new Size(466, 50);
            this.axesGroup.Text = "Ellipsoid axes (x, y, z)";
            this.xAxis.Location = new Point(6, 19);
            this.xAxis.ValueChanged += new EventHandler(this.xAxis_ValueChanged);
            this.yAxis.Location = new Point(132, 19);
            this.yAxis.ValueChanged += new EventHandler(this.yAxis_ValueChanged);
            this.zAxis.Location = new Point(258, 19);
            this.zAxis.ValueChanged += new EventHandler(this.zAxis_ValueChanged);
            this.viewPanel.BackColor = Color.Black;
            this.viewPanel.Location = new Point(484, 12);
            this.viewPanel.Size = new Size(State.Screen.width, State.Screen.height);
            this.ClientSize = new Size(496 + State.Screen.width, 24 + State.Screen.height);
            this.Controls.Add(this.gslibGroup);
            this.Controls.Add(this.vulcanGroup);
            this.Controls.Add(this.isatisGroup);
            this.Controls.Add(this.azmdipGroup);
            this.Controls.Add(this.axesGroup);
            this.Controls.Add(this.viewPanel);
            this.Name = "Form1";
            this.Text = "Rotation Converter";
            this.gslibGroup.ResumeLayout(false);
            this.vulcanGroup.ResumeLayout(false);
            this.isatisGroup.ResumeLayout(false);
            this.azmdipGroup.ResumeLayout(false);
            this.axesGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private GroupBox gslibGroup;
        internal NumericUpDown gslibAng1;
        internal NumericUpDown gslibAng2;
        internal NumericUpDown gslibAng3;
        internal Button gslibConvert;
        private GroupBox vulcanGroup;
        internal NumericUpDown vulcanAboutX;
        internal NumericUpDown vulcanAboutY;
        internal NumericUpDown vulcanAboutZ;
        internal Button vulcanConvert;
        private GroupBox isatisGroup;
        internal NumericUpDown isatisAboutX;
        internal NumericUpDown isatisAboutY;
        internal NumericUpDown isatisAboutZ;
        internal Button isatisConvert;
        private GroupBox azmdipGroup;
        internal TextBox hmaxAzimuth;
        internal TextBox hminAzimuth;
        internal TextBox vertAzimuth;
        internal TextBox hmaxDip;
        internal TextBox hminDip;
        internal TextBox vertDip;
        private GroupBox axesGroup;
        internal NumericUpDown xAxis;
        internal NumericUpDown yAxis;
        internal NumericUpDown zAxis;
        private Panel viewPanel;
    }
}
