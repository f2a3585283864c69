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
    /// Panel that paints its client area itself in one of three styles. All painting settings live
    /// in fields here, and each setter notifies listeners and repaints at once.
    /// </summary>
    public class GraphicsPanel : Panel, INotifyPropertyChanged
    {
        /// <summary>
        /// Window creation parameters are passed through GLTools.CP before the handle is created,
        /// so any change there applies to every instance.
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
                // The value is stored before the event is raised, so handlers that read DrawStyle
                // already see the new style.
                _Style = value;
                OnPropertyChanged("DrawStyle");
                // Refresh repaints synchronously, so each assignment costs a full redraw; setting
                // several properties in a row repaints several times.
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
                // No range check is made, so values outside 0 to 360 are stored as given and
                // passed straight to the gradient brush.
                _Angle = value;
                OnPropertyChanged("Angle");
                this.Refresh();
            }
        }

        private Color _BackColor = Color.Transparent; // The Back color of this control (we need to hide it because the default value the designer gives is not transparent)
        /// <summary>
        /// The override keeps the value only in this field and never calls the base setter, so the
        /// base control never learns of it. Hiding it from the designer keeps Transparent out of
        /// generated form code.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false), DefaultValue(typeof(Color), "Transparent"), DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get => _BackColor; set => _BackColor = value; }
        #endregion

        #region Control Constructors and Drawing
        /// <summary>
        /// Constructor of the GraphicsPanel class
        /// </summary>
        public GraphicsPanel()
        {
            InitializeComponent();

            // UserPaint together with AllPaintingInWmPaint routes all drawing through OnPaint and
            // OnPaintBackground. Double buffering avoids flicker from repainting on every property
            // change.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            this.Refresh();
        }

        /// <summary>
        /// This event ensure that you always have a blank control. It's blank when needed, or it just doesn't draw anything when we do paint it (when we use a PrimaryColor or a Gradient).
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // For Solid and Gradient the whole client area is filled in OnPaint, so skipping the
            // background pass avoids painting it twice. Only Picture needs the base pass, which
            // draws BackgroundImage.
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
                // The brush is built from the client rectangle. A zero width or height, for
                // example a minimized or collapsed control, would make this constructor throw.
                using (LinearGradientBrush brush = new LinearGradientBrush(bounds, this.PrimaryColor, this.SecondaryColor, this.Angle))
                    e.Graphics.FillRectangle(brush, bounds);
            }
            // The base call comes after the fill, so Paint event handlers draw on top of the
            // background.
            base.OnPaint(e);
        }
        #endregion

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName)
        {
            // With no subscribers the event is null, so nothing is raised.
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
            // Builds a new snapshot on every read, so changing the returned object does not affect
            // the panel. The Tag goes in as the background file name, and a null Tag becomes an
            // empty string.
            get { return new Settings(this.DrawStyle, this.PrimaryColor, this.SecondaryColor, this.Angle, this.BackgroundImage, Convert.ToString(this.Tag)); }
            set
            {
                // Each assignment goes through its setter, so restoring raises four change events
                // and repaints four times. A null value throws here before anything is changed.
                this.DrawStyle = value.DrawStyle;
                this.PrimaryColor = value.PrimaryColor;
                this.SecondaryColor = value.SecondaryColor;
                this.Angle = value.GradientAngle;
                this.BackgroundImage = value.BackgroundImage;
                // Tag is overwritten with the file name, which replaces anything else stored in
                // Tag.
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
