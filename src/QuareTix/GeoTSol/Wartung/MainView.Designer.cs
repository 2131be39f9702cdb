namespace QuareTix.GeoTSol.Wartung
{
    partial class MainView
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
            this.LBL_Datenbanken = new System.Windows.Forms.Label();
            this.LST_Datenbanken = new System.Windows.Forms.ListBox();
            this.BT_Anlageneditor = new System.Windows.Forms.Button();
            this.BT_Betriebspunkte = new System.Windows.Forms.Button();
            this.BT_KeymarkCsv = new System.Windows.Forms.Button();
            this.BT_KeymarkImport = new System.Windows.Forms.Button();
            this.BT_Regressionstests = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // LBL_Datenbanken
            // 
            this.LBL_Datenbanken.AutoSize = true;
            this.LBL_Datenbanken.Location = new System.Drawing.Point(12, 9);
            this.LBL_Datenbanken.Name = "LBL_Datenbanken";
            this.LBL_Datenbanken.Size = new System.Drawing.Size(69, 13);
            this.LBL_Datenbanken.TabIndex = 0;
            this.LBL_Datenbanken.Text = "Datenbanken";
            // 
            // LST_Datenbanken
            // 
            this.LST_Datenbanken.FormattingEnabled = true;
            this.LST_Datenbanken.Location = new System.Drawing.Point(12, 25);
            this.LST_Datenbanken.Name = "LST_Datenbanken";
            this.LST_Datenbanken.Size = new System.Drawing.Size(260, 147);
            this.LST_Datenbanken.TabIndex = 1;
            this.LST_Datenbanken.SelectedIndexChanged += new System.EventHandler(this.LST_Datenbanken_SelectedIndexChanged);
            // 
            // BT_Anlageneditor
            // 
            this.BT_Anlageneditor.Location = new System.Drawing.Point(12, 178);
            this.BT_Anlageneditor.Name = "BT_Anlageneditor";
            this.BT_Anlageneditor.Size = new System.Drawing.Size(260, 23);
            this.BT_Anlageneditor.TabIndex = 2;
            this.BT_Anlageneditor.Text = "Anlageneditor";
            this.BT_Anlageneditor.UseVisualStyleBackColor = true;
            this.BT_Anlageneditor.Click += new System.EventHandler(this.BT_Anlageneditor_Click);
            // 
            // BT_Betriebspunkte
            // 
            this.BT_Betriebspunkte.Location = new System.Drawing.Point(12, 207);
            this.BT_Betriebspunkte.Name = "BT_Betriebspunkte";
            this.BT_Betriebspunkte.Size = new System.Drawing.Size(260, 23);
            this.BT_Betriebspunkte.TabIndex = 3;
            this.BT_Betriebspunkte.Text = "Betriebspunkte";
            this.BT_Betriebspunkte.UseVisualStyleBackColor = true;
            this.BT_Betriebspunkte.Click += new System.EventHandler(this.BT_Betriebspunkte_Click);
            // 
            // BT_KeymarkCsv
            // 
            this.BT_KeymarkCsv.Location = new System.Drawing.Point(12, 236);
            this.BT_KeymarkCsv.Name = "BT_KeymarkCsv";
            this.BT_KeymarkCsv.Size = new System.Drawing.Size(260, 23);
            this.BT_KeymarkCsv.TabIndex = 4;
            this.BT_KeymarkCsv.Text = "Keymark CSV";
            this.BT_KeymarkCsv.UseVisualStyleBackColor = true;
            this.BT_KeymarkCsv.Click += new System.EventHandler(this.BT_KeymarkCsv_Click);
            // 
            // BT_KeymarkImport
            // 
            this.BT_KeymarkImport.Location = new System.Drawing.Point(12, 265);
            this.BT_KeymarkImport.Name = "BT_KeymarkImport";
            this.BT_KeymarkImport.Size = new System.Drawing.Size(260, 23);
            this.BT_KeymarkImport.TabIndex = 5;
            this.BT_KeymarkImport.Text = "Keymark Import";
            this.BT_KeymarkImport.UseVisualStyleBackColor = true;
            this.BT_KeymarkImport.Click += new System.EventHandler(this.BT_KeymarkImport_Click);
            // 
            // BT_Regressionstests
            // 
            this.BT_Regressionstests.Location = new System.Drawing.Point(12, 294);
            this.BT_Regressionstests.Name = "BT_Regressionstests";
            this.BT_Regressionstests.Size = new System.Drawing.Size(260, 23);
            this.BT_Regressionstests.TabIndex = 6;
            this.BT_Regressionstests.Text = "Regressionstests";
            this.BT_Regressionstests.UseVisualStyleBackColor = true;
            this.BT_Regressionstests.Click += new System.EventHandler(this.BT_Regressionstests_Click);
            // 
            // MainView
            // 
            this.ClientSize = new System.Drawing.Size(284, 330);
            this.Controls.Add(this.LBL_Datenbanken);
            this.Controls.Add(this.LST_Datenbanken);
            this.Controls.Add(this.BT_Anlageneditor);
            this.Controls.Add(this.BT_Betriebspunkte);
            this.Controls.Add(this.BT_KeymarkCsv);
            this.Controls.Add(this.BT_KeymarkImport);
            this.Controls.Add(this.BT_Regressionstests);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "MainView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wartung";
            this.Load += new System.EventHandler(this.MainView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label LBL_Datenbanken;
        private System.Windows.Forms.ListBox LST_Datenbanken;
        private System.Windows.Forms.Button BT_Anlageneditor;
        private System.Windows.Forms.Button BT_Betriebspunkte;
        private System.Windows.Forms.Button BT_KeymarkCsv;
        private System.Windows.Forms.Button BT_KeymarkImport;
        private System.Windows.Forms.Button BT_Regressionstests;
    }
}
