/*
 * Pairs a gLabel with a ucColorSlider so the slider's color drives either the label's text color
 * or its glow color. The Color property passes straight through to the slider, and a data binding
 * from Color to the label carries each change onto the label. The GlowColor flag picks which label
 * property is bound, and ColorChanged forwards the slider's own event.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ALVEZO.Controls.Pieces {
	public partial class ucLabelColorSlider : UserControl {
		protected override CreateParams CreateParams {
			get {
				CreateParams cp = base.CreateParams;
				// WS_EX_COMPOSITED only works in Vista and above
				if (Environment.OSVersion.Version.Major >= 6 && !Properties.Settings.Default.FlickerFix)
					cp.ExStyle |= 0x02000000;
				return cp;
			}
		}

		[Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible),
		 EditorBrowsable(EditorBrowsableState.Always), Bindable(true), Category("Appearance"),
		 Description("Get or set text displayed by label.")]
		public override string Text {
			get { return lblResult.Text; }
			set { lblResult.Text = value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Color Color {
			get { return ColorSlider.Color; }
			set {
				ColorSlider.Color = value;
			}
		}

		[Browsable(true), Category("Behavior"),
		 Description("Whether the control adjusts color for a gLabel Forecolor or Glow Color.")]
		[DefaultValue(false)]
		public bool GlowColor {
			get {
				return this._GlowColor;
			}
			set {
				this._GlowColor = value;
				SetResultColor();
			}
		}
		private bool _GlowColor = false;

		/// <summary>
		/// Assigned in the constructor and reads Bindings, so it expects Bindings to hold both
		/// entries.
		/// </summary>
		private Action SetResultColor;
		/// <summary>
		/// Index 0 binds the label's ForeColor and index 1 its GlowColor.
		/// </summary>
		private List<Binding> Bindings = new List<Binding>();

		public ucLabelColorSlider() {
			InitializeComponent();
			SetResultColor = () => {
				if(GlowColor) {
					lblResult.GlowColor = Color;
					lblResult.ForeColor = Color.Black;
					// Each removal sits in its own try, so a binding that is not attached does not
					// stop the swap.
					try { lblResult.DataBindings.Remove(Bindings[1]); }
					catch(Exception) { }
					try { lblResult.DataBindings.Remove(Bindings[0]); }
					catch(Exception) { }
					lblResult.DataBindings.Add(Bindings[1]);
					// Set after the new binding is added, so this stored color flows into the
					// bound label property.
					Color = Properties.Settings.Default.TextBorderColor;
				} else {
					lblResult.ForeColor = Color;
					lblResult.GlowColor = Color.Black;
					try { lblResult.DataBindings.Remove(Bindings[1]); }
					catch(Exception) { }
					try { lblResult.DataBindings.Remove(Bindings[0]); }
					catch(Exception) { }
					lblResult.DataBindings.Add(Bindings[0]);
					Color = Properties.Settings.Default.TextForeColor;
				}
			};

			// Seeds the slider from the label's designer color before any binding exists.
			Color = lblResult.ForeColor;
			Bindings.Add(new Binding("ForeColor", this, "Color"));
			Bindings.Add(new Binding("GlowColor", this, "Color"));
			// Only the ForeColor binding starts active, matching the GlowColor default of false.
			lblResult.DataBindings.Add(Bindings[0]);
		}

		[Browsable(true), Category("Action"),
		Description("Event fired when color is changed")]
		public event EventHandler ColorChanged {
			add { ColorSlider.ColorChanged += value; }
			remove { ColorSlider.ColorChanged -= value; }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public ControlBindingsCollection LabelBindings {
			// Includes the ForeColor or GlowColor binding this control attaches itself.
			get { return lblResult.DataBindings; }
		}
	}
}
