namespace QuareTix.GeoTSol.Wartung.Regressionstests
{
    partial class RegressionstestsView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.LBL_Ergebnisse = new System.Windows.Forms.Label();
            this.LST_Ergebnisse = new System.Windows.Forms.ListView();
            this.COL_Ergebnisse_Name = new System.Windows.Forms.ColumnHeader();
            this.COL_Ergebnisse_Status = new System.Windows.Forms.ColumnHeader();
            this.COL_Ergebnisse_Bilanzfehler = new System.Windows.Forms.ColumnHeader();
            this.COL_Ergebnisse_GroessterFehler = new System.Windows.Forms.ColumnHeader();
            this.COL_Ergebnisse_Simulationsdauer = new System.Windows.Forms.ColumnHeader();
            this.COL_Ergebnisse_Fehlermeldung = new System.Windows.Forms.ColumnHeader();
            this.LBL_Items = new System.Windows.Forms.Label();
            this.LST_Items = new System.Windows.Forms.ListView();
            this.COL_Items_Name = new System.Windows.Forms.ColumnHeader();
            this.COL_Items_Einheit = new System.Windows.Forms.ColumnHeader();
            this.COL_Items_Verified = new System.Windows.Forms.ColumnHeader();
            this.COL_Items_Actual = new System.Windows.Forms.ColumnHeader();
            this.COL_Items_Abweichung = new System.Windows.Forms.ColumnHeader();
            this.COL_Items_Status = new System.Windows.Forms.ColumnHeader();
            this.SuspendLayout();
            // 
            // LBL_Ergebnisse
            // 
            this.LBL_Ergebnisse.AutoSize = true;
            this.LBL_Ergebnisse.Location = new System.Drawing.Point(12, 9);
            this.LBL_Ergebnisse.Name = "LBL_Ergebnisse";
            this.LBL_Ergebnisse.Size = new System.Drawing.Size(57, 13);
            this.LBL_Ergebnisse.TabIndex = 0;
            this.LBL_Ergebnisse.Text = "Ergebnisse";
            // 
            // LST_Ergebnisse
            // 
            this.LST_Ergebnisse.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LST_Ergebnisse.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_Ergebnisse_Name,
            this.COL_Ergebnisse_Status,
            this.COL_Ergebnisse_Bilanzfehler,
            this.COL_Ergebnisse_GroessterFehler,
            this.COL_Ergebnisse_Simulationsdauer,
            this.COL_Ergebnisse_Fehlermeldung});
            this.LST_Ergebnisse.FullRowSelect = true;
            this.LST_Ergebnisse.HideSelection = false;
            this.LST_Ergebnisse.Location = new System.Drawing.Point(12, 25);
            this.LST_Ergebnisse.MultiSelect = false;
            this.LST_Ergebnisse.Name = "LST_Ergebnisse";
            this.LST_Ergebnisse.Size = new System.Drawing.Size(960, 260);
            this.LST_Ergebnisse.TabIndex = 1;
            this.LST_Ergebnisse.UseCompatibleStateImageBehavior = false;
            this.LST_Ergebnisse.View = System.Windows.Forms.View.Details;
            this.LST_Ergebnisse.SelectedIndexChanged += new System.EventHandler(this.LST_Ergebnisse_SelectedIndexChanged);
            // 
            // COL_Ergebnisse_Name
            // 
            this.COL_Ergebnisse_Name.Text = "Name";
            this.COL_Ergebnisse_Name.Width = 200;
            // 
            // COL_Ergebnisse_Status
            // 
            this.COL_Ergebnisse_Status.Text = "Status";
            this.COL_Ergebnisse_Status.Width = 100;
            // 
            // COL_Ergebnisse_Bilanzfehler
            // 
            this.COL_Ergebnisse_Bilanzfehler.Text = "Bilanzfehler";
            this.COL_Ergebnisse_Bilanzfehler.Width = 100;
            // 
            // COL_Ergebnisse_GroessterFehler
            // 
            this.COL_Ergebnisse_GroessterFehler.Text = "Größter rel. Fehler";
            this.COL_Ergebnisse_GroessterFehler.Width = 120;
            // 
            // COL_Ergebnisse_Simulationsdauer
            // 
            this.COL_Ergebnisse_Simulationsdauer.Text = "Simulationsdauer";
            this.COL_Ergebnisse_Simulationsdauer.Width = 110;
            // 
            // COL_Ergebnisse_Fehlermeldung
            // 
            this.COL_Ergebnisse_Fehlermeldung.Text = "Fehlermeldung";
            this.COL_Ergebnisse_Fehlermeldung.Width = 330;
            // 
            // LBL_Items
            // 
            this.LBL_Items.AutoSize = true;
            this.LBL_Items.Location = new System.Drawing.Point(12, 295);
            this.LBL_Items.Name = "LBL_Items";
            this.LBL_Items.Size = new System.Drawing.Size(163, 13);
            this.LBL_Items.TabIndex = 2;
            this.LBL_Items.Text = "Werte des gewählten Ergebnisses";
            // 
            // LST_Items
            // 
            this.LST_Items.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LST_Items.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_Items_Name,
            this.COL_Items_Einheit,
            this.COL_Items_Verified,
            this.COL_Items_Actual,
            this.COL_Items_Abweichung,
            this.COL_Items_Status});
            this.LST_Items.FullRowSelect = true;
            this.LST_Items.HideSelection = false;
            this.LST_Items.Location = new System.Drawing.Point(12, 311);
            this.LST_Items.MultiSelect = false;
            this.LST_Items.Name = "LST_Items";
            this.LST_Items.Size = new System.Drawing.Size(960, 330);
            this.LST_Items.TabIndex = 3;
            this.LST_Items.UseCompatibleStateImageBehavior = false;
            this.LST_Items.View = System.Windows.Forms.View.Details;
            // 
            // COL_Items_Name
            // 
            this.COL_Items_Name.Text = "Name";
            this.COL_Items_Name.Width = 260;
            // 
            // COL_Items_Einheit
            // 
            this.COL_Items_Einheit.Text = "Einheit";
            this.COL_Items_Einheit.Width = 80;
            // 
            // COL_Items_Verified
            // 
            this.COL_Items_Verified.Text = "Verifiziert";
            this.COL_Items_Verified.Width = 120;
            // 
            // COL_Items_Actual
            // 
            this.COL_Items_Actual.Text = "Aktuell";
            this.COL_Items_Actual.Width = 120;
            // 
            // COL_Items_Abweichung
            // 
            this.COL_Items_Abweichung.Text = "Abweichung";
            this.COL_Items_Abweichung.Width = 100;
            // 
            // COL_Items_Status
            // 
            this.COL_Items_Status.Text = "Status";
            this.COL_Items_Status.Width = 100;
            // 
            // RegressionstestsView
            // 
            this.ClientSize = new System.Drawing.Size(984, 653);
            this.Controls.Add(this.LBL_Ergebnisse);
            this.Controls.Add(this.LST_Ergebnisse);
            this.Controls.Add(this.LBL_Items);
            this.Controls.Add(this.LST_Items);
            this.Name = "RegressionstestsView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Regressionstests";
            this.Load += new System.EventHandler(this.RegressionstestsView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBL_Ergebnisse;
        private System.Windows.Forms.ListView LST_Ergebnisse;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_Name;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_Status;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_Bilanzfehler;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_GroessterFehler;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_Simulationsdauer;
        private System.Windows.Forms.ColumnHeader COL_Ergebnisse_Fehlermeldung;
        private System.Windows.Forms.Label LBL_Items;
        private System.Windows.Forms.ListView LST_Items;
        private System.Windows.Forms.ColumnHeader COL_Items_Name;
        private System.Windows.Forms.ColumnHeader COL_Items_Einheit;
        private System.Windows.Forms.ColumnHeader COL_Items_Verified;
        private System.Windows.Forms.ColumnHeader COL_Items_Actual;
        private System.Windows.Forms.ColumnHeader COL_Items_Abweichung;
        private System.Windows.Forms.ColumnHeader COL_Items_Status;
    }
}
