namespace QuareTix.GeoTSol.Wartung.Waermepumpen
{
    partial class BetriebspunkteView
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
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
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
            this.LST_Hersteller = new System.Windows.Forms.ListView();
            this.COL_HerstellerName = new System.Windows.Forms.ColumnHeader();
            this.COL_HerstellerFehler = new System.Windows.Forms.ColumnHeader();
            this.COL_HerstellerWarnungen = new System.Windows.Forms.ColumnHeader();
            this.LST_Produkte = new System.Windows.Forms.ListView();
            this.COL_ProduktName = new System.Windows.Forms.ColumnHeader();
            this.COL_ProduktFehler = new System.Windows.Forms.ColumnHeader();
            this.COL_ProduktWarnungen = new System.Windows.Forms.ColumnHeader();
            this.BT_TestAlleCOP = new System.Windows.Forms.Button();
            this.BT_TestCOP = new System.Windows.Forms.Button();
            this.LBL_Produkt = new System.Windows.Forms.Label();
            this.TXT_Meldungen = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.CMB_Groesse = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.CMB_Leistungspunkt = new System.Windows.Forms.ComboBox();
            this.BT_ResetGrafik = new System.Windows.Forms.Button();
            this.PIC_Grafik = new System.Windows.Forms.PictureBox();
            this.LBL_GrafikStatus = new System.Windows.Forms.Label();
            this.LBL_CameraStatus = new System.Windows.Forms.Label();
            this.LBL_Status = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Grafik)).BeginInit();
            this.SuspendLayout();
            // 
            // LST_Hersteller
            // 
            this.LST_Hersteller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_HerstellerName,
            this.COL_HerstellerFehler,
            this.COL_HerstellerWarnungen});
            this.LST_Hersteller.FullRowSelect = true;
            this.LST_Hersteller.HideSelection = false;
            this.LST_Hersteller.Location = new System.Drawing.Point(12, 12);
            this.LST_Hersteller.MultiSelect = false;
            this.LST_Hersteller.Name = "LST_Hersteller";
            this.LST_Hersteller.Size = new System.Drawing.Size(340, 220);
            this.LST_Hersteller.TabIndex = 0;
            this.LST_Hersteller.UseCompatibleStateImageBehavior = false;
            this.LST_Hersteller.View = System.Windows.Forms.View.Details;
            this.LST_Hersteller.SelectedIndexChanged += new System.EventHandler(this.LST_Hersteller_SelectedIndexChanged);
            // 
            // COL_HerstellerName
            // 
            this.COL_HerstellerName.Text = "Hersteller";
            this.COL_HerstellerName.Width = 160;
            // 
            // COL_HerstellerFehler
            // 
            this.COL_HerstellerFehler.Text = "mit Fehlern";
            this.COL_HerstellerFehler.Width = 80;
            // 
            // COL_HerstellerWarnungen
            // 
            this.COL_HerstellerWarnungen.Text = "mit Warnungen";
            this.COL_HerstellerWarnungen.Width = 95;
            // 
            // BT_TestAlleCOP
            // 
            this.BT_TestAlleCOP.Location = new System.Drawing.Point(12, 238);
            this.BT_TestAlleCOP.Name = "BT_TestAlleCOP";
            this.BT_TestAlleCOP.Size = new System.Drawing.Size(100, 23);
            this.BT_TestAlleCOP.TabIndex = 1;
            this.BT_TestAlleCOP.Text = "Alle prüfen";
            this.BT_TestAlleCOP.UseVisualStyleBackColor = true;
            this.BT_TestAlleCOP.Click += new System.EventHandler(this.BT_TestAlleCOP_Click);
            // 
            // LST_Produkte
            // 
            this.LST_Produkte.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.LST_Produkte.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_ProduktName,
            this.COL_ProduktFehler,
            this.COL_ProduktWarnungen});
            this.LST_Produkte.FullRowSelect = true;
            this.LST_Produkte.HideSelection = false;
            this.LST_Produkte.Location = new System.Drawing.Point(12, 267);
            this.LST_Produkte.MultiSelect = false;
            this.LST_Produkte.Name = "LST_Produkte";
            this.LST_Produkte.Size = new System.Drawing.Size(340, 190);
            this.LST_Produkte.TabIndex = 2;
            this.LST_Produkte.UseCompatibleStateImageBehavior = false;
            this.LST_Produkte.View = System.Windows.Forms.View.Details;
            this.LST_Produkte.SelectedIndexChanged += new System.EventHandler(this.LST_Produkte_SelectedIndexChanged);
            // 
            // COL_ProduktName
            // 
            this.COL_ProduktName.Text = "Produkt";
            this.COL_ProduktName.Width = 185;
            // 
            // COL_ProduktFehler
            // 
            this.COL_ProduktFehler.Text = "Fehler";
            this.COL_ProduktFehler.Width = 60;
            // 
            // COL_ProduktWarnungen
            // 
            this.COL_ProduktWarnungen.Text = "Warnungen";
            this.COL_ProduktWarnungen.Width = 90;
            // 
            // BT_TestCOP
            // 
            this.BT_TestCOP.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_TestCOP.Location = new System.Drawing.Point(12, 463);
            this.BT_TestCOP.Name = "BT_TestCOP";
            this.BT_TestCOP.Size = new System.Drawing.Size(100, 23);
            this.BT_TestCOP.TabIndex = 3;
            this.BT_TestCOP.Text = "COP prüfen";
            this.BT_TestCOP.UseVisualStyleBackColor = true;
            this.BT_TestCOP.Click += new System.EventHandler(this.BT_TestCOP_Click);
            // 
            // LBL_Produkt
            // 
            this.LBL_Produkt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Produkt.AutoSize = true;
            this.LBL_Produkt.Location = new System.Drawing.Point(12, 492);
            this.LBL_Produkt.Name = "LBL_Produkt";
            this.LBL_Produkt.Size = new System.Drawing.Size(16, 13);
            this.LBL_Produkt.TabIndex = 4;
            this.LBL_Produkt.Text = "---";
            // 
            // TXT_Meldungen
            // 
            this.TXT_Meldungen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.TXT_Meldungen.Location = new System.Drawing.Point(12, 510);
            this.TXT_Meldungen.Multiline = true;
            this.TXT_Meldungen.Name = "TXT_Meldungen";
            this.TXT_Meldungen.ReadOnly = true;
            this.TXT_Meldungen.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.TXT_Meldungen.Size = new System.Drawing.Size(340, 100);
            this.TXT_Meldungen.TabIndex = 5;
            this.TXT_Meldungen.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.CMB_Groesse);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.CMB_Leistungspunkt);
            this.groupBox1.Controls.Add(this.BT_ResetGrafik);
            this.groupBox1.Location = new System.Drawing.Point(360, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(588, 50);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Grafik";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(39, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Größe:";
            // 
            // CMB_Groesse
            // 
            this.CMB_Groesse.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Groesse.FormattingEnabled = true;
            this.CMB_Groesse.Location = new System.Drawing.Point(60, 19);
            this.CMB_Groesse.Name = "CMB_Groesse";
            this.CMB_Groesse.Size = new System.Drawing.Size(120, 21);
            this.CMB_Groesse.TabIndex = 1;
            this.CMB_Groesse.SelectedIndexChanged += new System.EventHandler(this.CMB_Auswahl_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(200, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(80, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Leistungspunkt:";
            // 
            // CMB_Leistungspunkt
            // 
            this.CMB_Leistungspunkt.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Leistungspunkt.FormattingEnabled = true;
            this.CMB_Leistungspunkt.Location = new System.Drawing.Point(295, 19);
            this.CMB_Leistungspunkt.Name = "CMB_Leistungspunkt";
            this.CMB_Leistungspunkt.Size = new System.Drawing.Size(100, 21);
            this.CMB_Leistungspunkt.TabIndex = 3;
            this.CMB_Leistungspunkt.SelectedIndexChanged += new System.EventHandler(this.CMB_Auswahl_SelectedIndexChanged);
            // 
            // BT_ResetGrafik
            // 
            this.BT_ResetGrafik.Location = new System.Drawing.Point(420, 17);
            this.BT_ResetGrafik.Name = "BT_ResetGrafik";
            this.BT_ResetGrafik.Size = new System.Drawing.Size(140, 23);
            this.BT_ResetGrafik.TabIndex = 4;
            this.BT_ResetGrafik.Text = "Ansicht zurücksetzen";
            this.BT_ResetGrafik.UseVisualStyleBackColor = true;
            this.BT_ResetGrafik.Click += new System.EventHandler(this.BT_ResetGrafik_Click);
            // 
            // PIC_Grafik
            // 
            this.PIC_Grafik.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.PIC_Grafik.BackColor = System.Drawing.Color.White;
            this.PIC_Grafik.Location = new System.Drawing.Point(360, 62);
            this.PIC_Grafik.Name = "PIC_Grafik";
            this.PIC_Grafik.Size = new System.Drawing.Size(588, 530);
            this.PIC_Grafik.TabIndex = 7;
            this.PIC_Grafik.TabStop = false;
            this.PIC_Grafik.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PIC_Grafik_MouseDown);
            this.PIC_Grafik.MouseEnter += new System.EventHandler(this.PIC_Grafik_MouseEnter);
            this.PIC_Grafik.MouseLeave += new System.EventHandler(this.PIC_Grafik_MouseLeave);
            this.PIC_Grafik.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PIC_Grafik_MouseMove);
            this.PIC_Grafik.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PIC_Grafik_MouseUp);
            this.PIC_Grafik.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.PIC_Grafik_MouseWheel);
            // 
            // LBL_GrafikStatus
            // 
            this.LBL_GrafikStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_GrafikStatus.AutoSize = true;
            this.LBL_GrafikStatus.Location = new System.Drawing.Point(360, 598);
            this.LBL_GrafikStatus.Name = "LBL_GrafikStatus";
            this.LBL_GrafikStatus.Size = new System.Drawing.Size(0, 13);
            this.LBL_GrafikStatus.TabIndex = 8;
            // 
            // LBL_CameraStatus
            // 
            this.LBL_CameraStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_CameraStatus.AutoSize = true;
            this.LBL_CameraStatus.Location = new System.Drawing.Point(360, 616);
            this.LBL_CameraStatus.Name = "LBL_CameraStatus";
            this.LBL_CameraStatus.Size = new System.Drawing.Size(0, 13);
            this.LBL_CameraStatus.TabIndex = 9;
            // 
            // LBL_Status
            // 
            this.LBL_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Status.AutoSize = true;
            this.LBL_Status.Location = new System.Drawing.Point(12, 618);
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Size = new System.Drawing.Size(0, 13);
            this.LBL_Status.TabIndex = 10;
            // 
            // BetriebspunkteView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(960, 640);
            this.Controls.Add(this.LST_Hersteller);
            this.Controls.Add(this.BT_TestAlleCOP);
            this.Controls.Add(this.LST_Produkte);
            this.Controls.Add(this.BT_TestCOP);
            this.Controls.Add(this.LBL_Produkt);
            this.Controls.Add(this.TXT_Meldungen);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.PIC_Grafik);
            this.Controls.Add(this.LBL_GrafikStatus);
            this.Controls.Add(this.LBL_CameraStatus);
            this.Controls.Add(this.LBL_Status);
            this.Name = "BetriebspunkteView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Betriebspunkte";
            this.Load += new System.EventHandler(this.BetriebspunkteView_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PIC_Grafik)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListView LST_Hersteller;
        private System.Windows.Forms.ColumnHeader COL_HerstellerName;
        private System.Windows.Forms.ColumnHeader COL_HerstellerFehler;
        private System.Windows.Forms.ColumnHeader COL_HerstellerWarnungen;
        private System.Windows.Forms.ListView LST_Produkte;
        private System.Windows.Forms.ColumnHeader COL_ProduktName;
        private System.Windows.Forms.ColumnHeader COL_ProduktFehler;
        private System.Windows.Forms.ColumnHeader COL_ProduktWarnungen;
        private System.Windows.Forms.Button BT_TestAlleCOP;
        private System.Windows.Forms.Button BT_TestCOP;
        private System.Windows.Forms.Label LBL_Produkt;
        private System.Windows.Forms.TextBox TXT_Meldungen;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox CMB_Groesse;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox CMB_Leistungspunkt;
        private System.Windows.Forms.Button BT_ResetGrafik;
        private System.Windows.Forms.PictureBox PIC_Grafik;
        private System.Windows.Forms.Label LBL_GrafikStatus;
        private System.Windows.Forms.Label LBL_CameraStatus;
        private System.Windows.Forms.Label LBL_Status;
    }
}
