using GraphicsLib.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Xml.Serialization;
using ProtoBuf;

namespace GraphicsLib
{
    /// <summary>
    /// Grid-layout counterpart of GraphicsPanel with the same painting, notification and Settings
    /// rules. Changes made to one class have to be repeated in the other to keep them alike.
    /// </summary>
    public class GraphicsTable : TableLayoutPanel, INotifyPropertyChanged
    {
        /// <summary>
        /// Window creation parameters are passed through GLTools.CP, the same as in GraphicsPanel.
        /// </summary>
        protected override CreateParams CreateParams => GLTools.CP(base.CreateParams);
        #region Control Properties
        private DrawStyle _Style = DrawStyle.Solid; // The drawing style of this control
        /// <summary>
        /// The style of the panel (Picture, Solid Color or Gradient)
        /// </summary>
        [Browsable(true), DefaultValue(DrawStyle.Solid), Description("The style of the panel (Picture, Solid Color or Gradient)")]
        public DrawStyle DrawStyle
        {
            get { return _Style; }
            set
            {
                // The value is stored before notifying, so handlers see the new style. Refresh
                // then repaints synchronously.
                _Style = value;
                OnPropertyChanged("DrawStyle");
                this.Refresh();
            }
        }

        private Color _PrimaryColor = Color.Black; // The primary Color of this control
        /// <summary>
        /// Primary Color (or first color of the gradient)
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "Black"), Description("Primary Color (or first color of the gradient)")]
        public Color PrimaryColor
        {
            get { return _PrimaryColor; }
            set
            {
                _PrimaryColor = value;
                OnPropertyChanged("PrimaryColor");
                this.Refresh();
            }
        }

        private Color _SecondaryColor = Color.White; // The second color of the gradient, it's not taken into consideration if the control is in plain color
        /// <summary>
        /// Second Color of the gradient
        /// </summary>
        [Browsable(true), DefaultValue(typeof(Color), "White"), Description("Second Color of the gradient")]
        public Color SecondaryColor
        {
            get { return _SecondaryColor; }
            set
            {
                _SecondaryColor = value;
                OnPropertyChanged("SecondaryColor");
                this.Refresh();
            }
        }

        private float _Angle = 45; // The angle of the gradient (if using a gradient)
        /// <summary>
        /// Angle of the gradient (from 0 to 360)
        /// </summary>
        [Browsable(true), DefaultValue((float)45), Description("Angle of the gradient (from 0 to 360)")]
        public float Angle
        {
            get { return _Angle; }
            set
            {
                // No range check is made, so any float is stored and passed straight to the
                // gradient brush.
                _Angle = value;
                OnPropertyChanged("Angle");
                this.Refresh();
            }
        }

        private Color _BackColor = Color.Transparent; // The Back color of this control (we need to hide it because the default value the designer gives is not transparent)
        /// <summary>
        /// The value is kept only in this field and never passed to the base control. It is hidden
        /// from the designer so Transparent is not written into generated form code.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false), DefaultValue(typeof(Color), "Transparent"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get => _BackColor; set => _BackColor = value; }
        #endregion

        #region Control Constructors and Drawing
        /// <summary>
        /// Constructor of the GraphicsTable class
        /// </summary>
        public GraphicsTable()
        {
            InitializeComponent();

            // The same as GraphicsPanel: UserPaint and AllPaintingInWmPaint make this class do all
            // the drawing, and double buffering prevents flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Refresh();
        }

        /// <summary>
        /// This event ensure that you always have a blank control. It's blank when needed, or it just doesn't draw anything when we do paint it (when we use a PrimaryColor or a Gradient).
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // Only Picture relies on the base background pass. The other styles fill the whole
            // client area in OnPaint.
            if (this.DrawStyle == DrawStyle.Picture)
                base.OnPaintBackground(e);
        }

        /// <summary>
        /// This event draws the controls, depending on the draw style of the control.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle bounds = this.ClientRectangle;
            if (this.DrawStyle == DrawStyle.Solid)
            {
                using (SolidBrush brush = new SolidBrush(this.PrimaryColor))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            else if (this.DrawStyle == DrawStyle.Gradient && bounds.Width > 0 && bounds.Height > 0)
            {
                // A zero-sized client rectangle would make this brush constructor throw.
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, this.PrimaryColor, this.SecondaryColor, this.Angle))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            // The fill comes first, so the base paint and the Paint handlers draw over it.
            base.OnPaint(e);
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(PropertyName));
        }

        #region Settings
        /// <summary>
        /// Gets the properties of the panel or sets them all at once
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Settings Settings
        {
            // Returns a new snapshot on every read. A null Tag is saved as an empty string.
            get { return new Settings(this.DrawStyle, this.PrimaryColor, this.SecondaryColor, this.Angle, this.BackgroundImage, Convert.ToString(this.Tag)); }
            set
            {
                // A null value throws before any property is set. Each setter raises its own event
                // and repaints.
                this.DrawStyle = value.DrawStyle;
                this.PrimaryColor = value.PrimaryColor;
                this.SecondaryColor = value.SecondaryColor;
                this.Angle = value.GradientAngle;
                this.BackgroundImage = value.BackgroundImage;
                // This overwrites Tag with the stored file name.
                this.Tag = value.BackgroundFileName;
            }
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
        #endregion
        #endregion
    }
}
