using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ProtoBuf;

namespace GraphicsLib

{
    public class GraphicsForm : Form, INotifyPropertyChanged
    {
        private IContainer components;

        protected override CreateParams CreateParams { get { return GLTools.CP(base.CreateParams); } }
        [Browsable(true), DefaultValue(DrawStyle.Solid), Description("The style of the panel (Picture, Solid Color or Gradient)")]
        public DrawStyle DrawStyle { get { return _Style; } set { _Style = value; OnPropertyChanged("DrawStyle"); this.Refresh(); } }

        [Browsable(true), DefaultValue(typeof(Color), "Black"), Description("Primary Color (or first color of the gradient)")]
        public Color PrimaryColor { get { return _PrimaryColor; } set { _PrimaryColor = value; OnPropertyChanged("PrimaryColor"); this.Refresh(); } }

        [Browsable(true), DefaultValue(typeof(Color), "White"), Description("Second Color of the gradient")]
        public Color SecondaryColor { get { return _SecondaryColor; } set { _SecondaryColor = value; OnPropertyChanged("SecondaryColor"); this.Refresh(); } }

        [Browsable(true), DefaultValue(45f), Description("Angle of the gradient (from 0 to 360)")]
        public float Angle { get { return _Angle; } set { _Angle = value; OnPropertyChanged("Angle"); this.Refresh(); } }

        /// <summary>
        /// Hidden from the designer and kept only in a field, so setting it does not reach the base
        /// Form's BackColor and does not change what is painted.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never), Bindable(false), DefaultValue(typeof(Color), "Transparent"), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override Color BackColor { get { return _BackColor; } set { _BackColor = value; } }



        private DrawStyle _Style = DrawStyle.Solid;
        private Color _PrimaryColor = Color.Black;
        private Color _SecondaryColor = Color.White;
        private float _Angle = 45;
        private Color _BackColor = Color.Transparent;

        public GraphicsForm()
        {
            InitializeComponent();
            // Needed so the overridden OnPaint and OnPaintBackground draw into a double buffer
            // without flicker.
            this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
        }

        /// <summary>
        /// With Solid or Gradient the whole client area is filled in OnPaint, so skipping the base
        /// background avoids painting it twice.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {

            //cancels the base painting only if the style is not Picture, otherwise the background is displayed twice
            if (this.DrawStyle == DrawStyle.Picture)
                base.OnPaintBackground(e);

        }

        //this sets the custom graphic style at the back of the form
        protected override void OnPaint(PaintEventArgs e)
        {

            // Fills the entire client area; on an empty rectangle the gradient brush constructor
            // throws, so a zero-size client area is not filled when DrawStyle is Gradient.
            Rectangle r = this.ClientRectangle;


            //paint background with solid color
            if (this.DrawStyle == DrawStyle.Solid)
            {
                using (SolidBrush brush = new SolidBrush(PrimaryColor))
                    e.Graphics.FillRectangle(brush, r);
            }
            //paint background with gradient color
            else if (this.DrawStyle == DrawStyle.Gradient && r.Width > 0 && r.Height > 0)
            {
                // Angle is passed straight to the brush in degrees; the default 45 runs the
                // gradient diagonally from PrimaryColor to SecondaryColor.
                using (System.Drawing.Drawing2D.LinearGradientBrush brGr = new System.Drawing.Drawing2D.LinearGradientBrush(r, PrimaryColor, SecondaryColor, Angle))
                    e.Graphics.FillRectangle(brGr, r);
            }



            //do the rest of the painting
            base.OnPaint(e);


        }



        //viewmodel property changed
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string PropertyName) { if (PropertyChanged != null) PropertyChanged(this, new PropertyChangedEventArgs(PropertyName)); }

        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Settings Settings
        {
            // The Tag goes in as the background file name, and a null Tag becomes an empty string.
            get { return new Settings(DrawStyle, PrimaryColor, SecondaryColor, Angle, this.BackgroundImage, System.Convert.ToString(Tag)); }
            set
            {
                DrawStyle = value.DrawStyle;
                PrimaryColor = value.PrimaryColor;
                SecondaryColor = value.SecondaryColor;
                Angle = value.GradientAngle;

                // The image is assigned before the file name so the Tag assignment comes last, as
                // the inline note requires.
                this.BackgroundImage = value.BackgroundImage;  //set image first
                Tag = value.BackgroundFileName;                 //then filename to try loading that file, building issues happen if the order is switched
            }
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // GraphicsForm
            // 
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Name = "GraphicsForm";
            this.ResumeLayout(false);
        }

    }
}
