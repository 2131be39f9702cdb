namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    partial class KeymarkCsvView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.BT_ScanCsvFiles = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_Basisordner = new System.Windows.Forms.Label();
            this.BT_CsvDateienArchivieren = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.LBL_ArchivQuelle = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.LBL_ArchivZiel = new System.Windows.Forms.Label();
            this.LBL_ArchivierenStatus = new System.Windows.Forms.Label();
            this.CHK_ExistierendeDateienBehalten = new System.Windows.Forms.CheckBox();
            this.LBL_ScanHerstellerStatus = new System.Windows.Forms.Label();
            this.LBL_ScanTypStatus = new System.Windows.Forms.Label();
            this.BT_CancelScanCsvFiles = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // BT_ScanCsvFiles
            // 
            this.BT_ScanCsvFiles.Location = new System.Drawing.Point(15, 145);
            this.BT_ScanCsvFiles.Name = "BT_ScanCsvFiles";
            this.BT_ScanCsvFiles.Size = new System.Drawing.Size(185, 23);
            this.BT_ScanCsvFiles.TabIndex = 0;
            this.BT_ScanCsvFiles.Text = "CSV-Dateien scannen";
            this.BT_ScanCsvFiles.UseVisualStyleBackColor = true;
            this.BT_ScanCsvFiles.Click += new System.EventHandler(this.BT_ScanCsvFiles_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(65, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Basisordner:";
            // 
            // LBL_Basisordner
            // 
            this.LBL_Basisordner.AutoSize = true;
            this.LBL_Basisordner.Location = new System.Drawing.Point(83, 9);
            this.LBL_Basisordner.Name = "LBL_Basisordner";
            this.LBL_Basisordner.Size = new System.Drawing.Size(35, 13);
            this.LBL_Basisordner.TabIndex = 2;
            this.LBL_Basisordner.Text = "label2";
            // 
            // BT_CsvDateienArchivieren
            // 
            this.BT_CsvDateienArchivieren.Location = new System.Drawing.Point(15, 38);
            this.BT_CsvDateienArchivieren.Name = "BT_CsvDateienArchivieren";
            this.BT_CsvDateienArchivieren.Size = new System.Drawing.Size(185, 23);
            this.BT_CsvDateienArchivieren.TabIndex = 3;
            this.BT_CsvDateienArchivieren.Text = "CSV-Dateien Archivieren";
            this.BT_CsvDateienArchivieren.UseVisualStyleBackColor = true;
            this.BT_CsvDateienArchivieren.Click += new System.EventHandler(this.BT_CsvDateienArchivieren_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(216, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(40, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Quelle:";
            // 
            // LBL_ArchivQuelle
            // 
            this.LBL_ArchivQuelle.AutoSize = true;
            this.LBL_ArchivQuelle.Location = new System.Drawing.Point(263, 43);
            this.LBL_ArchivQuelle.Name = "LBL_ArchivQuelle";
            this.LBL_ArchivQuelle.Size = new System.Drawing.Size(35, 13);
            this.LBL_ArchivQuelle.TabIndex = 5;
            this.LBL_ArchivQuelle.Text = "label3";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(216, 65);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "Ziel:";
            // 
            // LBL_ArchivZiel
            // 
            this.LBL_ArchivZiel.AutoSize = true;
            this.LBL_ArchivZiel.Location = new System.Drawing.Point(263, 65);
            this.LBL_ArchivZiel.Name = "LBL_ArchivZiel";
            this.LBL_ArchivZiel.Size = new System.Drawing.Size(35, 13);
            this.LBL_ArchivZiel.TabIndex = 7;
            this.LBL_ArchivZiel.Text = "label3";
            // 
            // LBL_ArchivierenStatus
            // 
            this.LBL_ArchivierenStatus.AutoSize = true;
            this.LBL_ArchivierenStatus.Location = new System.Drawing.Point(216, 87);
            this.LBL_ArchivierenStatus.Name = "LBL_ArchivierenStatus";
            this.LBL_ArchivierenStatus.Size = new System.Drawing.Size(35, 13);
            this.LBL_ArchivierenStatus.TabIndex = 8;
            this.LBL_ArchivierenStatus.Text = "label4";
            // 
            // CHK_ExistierendeDateienBehalten
            // 
            this.CHK_ExistierendeDateienBehalten.AutoSize = true;
            this.CHK_ExistierendeDateienBehalten.Location = new System.Drawing.Point(219, 149);
            this.CHK_ExistierendeDateienBehalten.Name = "CHK_ExistierendeDateienBehalten";
            this.CHK_ExistierendeDateienBehalten.Size = new System.Drawing.Size(330, 17);
            this.CHK_ExistierendeDateienBehalten.TabIndex = 9;
            this.CHK_ExistierendeDateienBehalten.Text = "Existierende Dateien behalten (disabled = komplett neu einlesen)";
            this.CHK_ExistierendeDateienBehalten.UseVisualStyleBackColor = true;
            // 
            // LBL_ScanHerstellerStatus
            // 
            this.LBL_ScanHerstellerStatus.AutoSize = true;
            this.LBL_ScanHerstellerStatus.Location = new System.Drawing.Point(216, 171);
            this.LBL_ScanHerstellerStatus.Name = "LBL_ScanHerstellerStatus";
            this.LBL_ScanHerstellerStatus.Size = new System.Drawing.Size(74, 13);
            this.LBL_ScanHerstellerStatus.TabIndex = 10;
            this.LBL_ScanHerstellerStatus.Text = "Hersteller 1/1:";
            // 
            // LBL_ScanTypStatus
            // 
            this.LBL_ScanTypStatus.AutoSize = true;
            this.LBL_ScanTypStatus.Location = new System.Drawing.Point(216, 193);
            this.LBL_ScanTypStatus.Name = "LBL_ScanTypStatus";
            this.LBL_ScanTypStatus.Size = new System.Drawing.Size(74, 13);
            this.LBL_ScanTypStatus.TabIndex = 11;
            this.LBL_ScanTypStatus.Text = "Hersteller 1/1:";
            // 
            // BT_CancelScanCsvFiles
            // 
            this.BT_CancelScanCsvFiles.Location = new System.Drawing.Point(15, 174);
            this.BT_CancelScanCsvFiles.Name = "BT_CancelScanCsvFiles";
            this.BT_CancelScanCsvFiles.Size = new System.Drawing.Size(185, 23);
            this.BT_CancelScanCsvFiles.TabIndex = 12;
            this.BT_CancelScanCsvFiles.Text = "Abbrechen";
            this.BT_CancelScanCsvFiles.UseVisualStyleBackColor = true;
            this.BT_CancelScanCsvFiles.Click += new System.EventHandler(this.BT_CancelScanCsvFiles_Click);
            // 
            // KeymarkCsvView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(869, 223);
            this.Controls.Add(this.BT_CancelScanCsvFiles);
            this.Controls.Add(this.LBL_ScanTypStatus);
            this.Controls.Add(this.LBL_ScanHerstellerStatus);
            this.Controls.Add(this.CHK_ExistierendeDateienBehalten);
            this.Controls.Add(this.LBL_ArchivierenStatus);
            this.Controls.Add(this.LBL_ArchivZiel);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.LBL_ArchivQuelle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.BT_CsvDateienArchivieren);
            this.Controls.Add(this.LBL_Basisordner);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.BT_ScanCsvFiles);
            this.Name = "KeymarkCsvView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Wärmepumpen Keymark, CSV-Dateien einlesen";
            this.Load += new System.EventHandler(this.WaermepumpenKeymarkView_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button BT_ScanCsvFiles;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_Basisordner;
        private System.Windows.Forms.Button BT_CsvDateienArchivieren;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LBL_ArchivQuelle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label LBL_ArchivZiel;
        private System.Windows.Forms.Label LBL_ArchivierenStatus;
        private System.Windows.Forms.CheckBox CHK_ExistierendeDateienBehalten;
        private System.Windows.Forms.Label LBL_ScanHerstellerStatus;
        private System.Windows.Forms.Label LBL_ScanTypStatus;
        private System.Windows.Forms.Button BT_CancelScanCsvFiles;
    }
}
