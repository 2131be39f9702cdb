/*
 * Makes a PictureBox focusable and keyboard-driven: arrow keys count as input keys instead of
 * moving focus, and key input goes to handler properties instead of the base events.
 */
using System.Windows.Forms;

namespace QuareTix.GeoTSol.Anlageneditor
{
  public class AnlagenBox : PictureBox
    {
        private System.ComponentModel.IContainer components;

        public AnlagenBox()
        {
            // Selectable lets the box take focus so it receives key events at all; UserMouse makes
            // the control do its own mouse processing.
            SetStyle(ControlStyles.Selectable | ControlStyles.UserMouse, true);
            InitializeComponent();
        }

        /// <summary>
        /// These properties hide the Control events of the same names; the overrides below call
        /// them, and base event subscribers are never notified because the base OnKeyDown and
        /// OnKeyPress are not called.
        /// </summary>
        public KeyEventHandler KeyDown { get; set; }
        public KeyPressEventHandler KeyPress { get; set; }

        protected override bool IsInputKey(Keys keyData)
        {
            // Masking off modifier bits means Shift+Up or Ctrl+Left are claimed as input keys too.
            var keyCode = keyData & Keys.KeyCode;
            switch (keyCode)
            {
                case Keys.Up:
                case Keys.Down:
                case Keys.Left:
                case Keys.Right:
                    return true;
                default:
                    return base.IsInputKey(keyData);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Copying the delegate to a local before the null check keeps a reassignment between
            // check and call from nulling it.
            var h = KeyDown;
            if (h != null)
                h(this, e);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            var h = KeyPress;
            if (h != null)
                h(this, e);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AnlagenBox
            // 
            this.Name = "AnlagenBox";
            this.Size = new System.Drawing.Size(715, 411);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
