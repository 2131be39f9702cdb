/*
 * Forwards user input on the plant editor window to the presenter and lets the presenter set
 * control state without that state change echoing back as user events. SetPresenter must be called
 * before the form loads, since Load and the handlers call the presenter directly. A shared counter
 * suppresses change events while code sets controls, and most change handlers check it before
 * forwarding. The presenter reads the current choices back through the properties and pushes
 * images and status text through ShowAnlage and ShowStatus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuareTix.Drawing;
using QuareTix.GeoTSol.Models;
using Keys = System.Windows.Forms.Keys;

namespace QuareTix.GeoTSol.Wartung.Anlageneditor
{
	public partial class AnlagenEditorView : Form, IAnlagenEditorView
	{
		private AnlagenEditorPresenter _presenter;
		/// <summary>
		/// Nesting depth of SuspendEvents calls; events are allowed only at zero, so each suspend
		/// must be paired with a resume.
		/// </summary>
		private int _eventsAllowedCounter;

		private void SuspendEvents()
		{
			++this._eventsAllowedCounter;
		}

		private void ResumeEvents()
		{
			--this._eventsAllowedCounter;
		}

		private bool EventsAllowed => this._eventsAllowedCounter == 0;

		public AnlagenEditorView()
		{
			this._eventsAllowedCounter = 0;

			// InitializeComponent wires the handlers and then sets control values, which can raise
			// change events while _presenter is still null; suspending makes those handlers skip
			// the call.
			this.SuspendEvents();
			this.InitializeComponent();
			this.ResumeEvents();

			// Attached after InitializeComponent because the designer code sets these to null.
			this.BOX_Anlage.KeyDown += this.BOX_Anlage_KeyDown;
			this.BOX_Anlage.KeyPress += this.BOX_Anlage_KeyPress;
		}

		private void BOX_Anlage_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		private void BOX_Anlage_KeyDown(object sender, KeyEventArgs e)
		{
			// Every key is marked handled, including Shift alone, which returns without a move so
			// pressing the modifier does nothing; only the four arrow keys produce a direction,
			// passed with the Shift and Alt flags.
			e.Handled = true;
			if (e.KeyCode == Keys.ShiftKey)
			{
				return;
			}

			var direction = Direction.Unknown;
			if (e.KeyCode == Keys.Up)
			{
				direction = Direction.North;
			}
			else if (e.KeyCode == Keys.Down)
			{
				direction = Direction.South;
			}
			else if (e.KeyCode == Keys.Left)
			{
				direction = Direction.West;
			}
			else if (e.KeyCode == Keys.Right)
			{
				direction = Direction.East;
			}

			if (direction != Direction.Unknown)
			{
				this._presenter.KeyMoveRequest(direction, e.Shift, e.Alt);
			}
		}

		internal void SetPresenter(AnlagenEditorPresenter presenter)
		{
			this._presenter = presenter;
		}

		private void AnlagenEditorView_Load(object sender, EventArgs e)
		{
			this._presenter.ViewOpenRequest();
		}

		public void SetAnlagen(IList<string> anlagen)
		{
			this.SuspendEvents();
			// Assigning DataSource raises SelectedIndexChanged, which must not reach the presenter
			// as a user change.
			this.CMB_Anlagen.DataSource = anlagen;
			this.ResumeEvents();
		}

		private void CMB_Anlagen_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.AnlageChangedRequest();
			}
		}

		public void ShowStatus(string status, Rect2D paperSpace)
		{
			this.LBL_Status.Text = status;

			this.LBL_PaperSpaceSize.Text = paperSpace.Size.ToString();
			this.LBL_PaperSpacePos.Text = paperSpace.TopLeft.ToString();
		}

		public Size2D PictureSize => new Size2D(this.BOX_Anlage.Width, this.BOX_Anlage.Height);

		public bool DesignModus
		{
			get => this.CHK_DesignMode.Checked;
			set
			{
				this.SuspendEvents();
				this.CHK_DesignMode.Checked = value;
				this.ResumeEvents();
			}
		}

		public bool ClassicMode
		{
			get => this.CHK_ClassicIcons.Checked;
			set
			{
				this.SuspendEvents();
				this.CHK_ClassicIcons.Checked = value;
				this.ResumeEvents();
			}
		}

		public WaermequellenTyp Waermequelle
		{
			// Checked in a fixed order; if no button is checked the result is Grundwasser.
			get
			{
				if (this.RB_QuelleLuft.Checked)
				{
					return WaermequellenTyp.Luft;
				}

				if (this.RB_QuelleSonden.Checked)

				{
					return WaermequellenTyp.Erdsonden;
				}

				if (this.RB_QuelleKollektoren.Checked)
				{
					return WaermequellenTyp.Erdkollektor;
				}

				return WaermequellenTyp.Grundwasser;
			}
			set
			{
				// Checking one radio button unchecks the others in the group, raising
				// CheckedChanged for both, so events are suspended around the switch.
				this.SuspendEvents();
				switch (value)
				{
					case WaermequellenTyp.Erdsonden:
						this.RB_QuelleSonden.Checked = true;
						break;
					case WaermequellenTyp.Luft:
						this.RB_QuelleLuft.Checked = true;
						break;
					case WaermequellenTyp.Erdkollektor:
						this.RB_QuelleKollektoren.Checked = true;
						break;
					case WaermequellenTyp.Grundwasser:
						this.RB_QuelleGrundwasser.Checked = true;
						break;
					default:
						throw new ArgumentException();
				}

				this.ResumeEvents();
			}
		}

		public int AnteilNT
		{
			// HT gives 0, NT gives 100, anything else 50. In the setter a value other than 0, 50
			// or 100, for example 30, unchecks all three buttons, and the getter then returns 50.
			get
			{
				if (this.RB_HeizungHT.Checked)
				{
					return 0;
				}

				if (this.RB_HeizungNT.Checked)
				{
					return 100;
				}

				return 50;
			}
			set
			{
				this.SuspendEvents();
				this.RB_HeizungHT.Checked = value == 0;
				this.RB_HeizungNT.Checked = value == 100;
				this.RB_HeizungHTundNT.Checked = value == 50;
				this.ResumeEvents();
			}
		}

		public bool MitPhotovoltaik
		{
			get => this.CHK_MitPhotovoltaik.Checked;
			set
			{
				this.SuspendEvents();
				this.CHK_MitPhotovoltaik.Checked = value;
				this.ResumeEvents();
			}
		}

		public string SelectedAnlage => (string)this.CMB_Anlagen.SelectedValue;

		public void ShowAnlage(System.Drawing.Bitmap bmp)
		{
			// The previous image is disposed only when a different bitmap replaces it, so passing
			// the shown bitmap again keeps it usable.
			if (this.BOX_Anlage.Image != bmp)
			{
				this.BOX_Anlage.Image?.Dispose();
			}

			this.BOX_Anlage.Image = bmp;
		}

		private void AnlagenEditorView_ResizeEnd(object sender, EventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.PictureSizeChangedRequest();
			}
		}

		private void CHK_DesignMode_CheckedChanged(object sender, EventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.DesignModeChangedRequest();
			}
		}

		private void PIC_Anlage_MouseMove(object sender, MouseEventArgs e)
		{
			// Events stay suspended while the presenter handles the move, so any view event raised
			// by its updates is ignored instead of calling back into it.
			if(!this.EventsAllowed) return;
			this.SuspendEvents();
			this._presenter.MouseMovedRequest(e.Location);
			this.ResumeEvents();
		}

		private void PIC_Anlage_MouseDown(object sender, MouseEventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.MouseDownRequest(e.Location, e.Button);
			}
		}

		private void PIC_Anlage_MouseUp(object sender, MouseEventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.MouseUpRequest(e.Location);
			}
		}

		private void BT_Save_Click(object sender, EventArgs e)
		{
			this._presenter.SaveRequest();
		}

		private void CHK_ClassicIcons_CheckedChanged(object sender, EventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.ClassicModeChangedRequest();
			}
		}

		private void Komponenten_CheckedChanged(object sender, EventArgs e)
		{
			if (!this.EventsAllowed) return;
			// Switching a radio button raises CheckedChanged on the old and the new button; only
			// the newly checked one triggers the request, giving one request per switch.
			if (sender is RadioButton radioButton && !radioButton.Checked)
			{
				return;
			}

			this._presenter.KomponentenChangedRequest();
		}

		private void BT_Reload_Click(object sender, EventArgs e)
		{
			this._presenter.ReloadRequest();
		}

		private void AnlagenEditorView_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The form stays open when the presenter returns false.
			e.Cancel = !this._presenter.ViewCloseRequest();
		}

		/// <summary>
		/// Wired to the Einpassen button, which asks the presenter to adjust the paper space.
		/// </summary>
		private void BT_RemoveMargins_Click(object sender, EventArgs e)
		{
			this._presenter.AdjustPaperSpaceRequest();
		}

		private void BT_ExpandTop_Click(object sender, EventArgs e)
		{
			this._presenter.ExpandTopRequest();
		}

		private void BT_ExpandRight_Click(object sender, EventArgs e)
		{
			this._presenter.ExpandRightRequest();
		}

		private void BT_ExpandBottom_Click(object sender, EventArgs e)
		{
			this._presenter.ExpandBottomRequest();
		}

		private void BT_ExpandLeft_Click(object sender, EventArgs e)
		{
			this._presenter.ExpandLeftRequest();
		}

		private void CHK_MitPhotovoltaik_CheckedChanged(object sender, EventArgs e)
		{
			if (this.EventsAllowed)
			{
				this._presenter.KomponentenChangedRequest();
			}
		}
	}
}
