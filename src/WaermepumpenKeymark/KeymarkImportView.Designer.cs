namespace QuareTix.GeoTSol.Wartung.WaermepumpenKeymark
{
    partial class KeymarkImportView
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
            this.BT_ReadAllCsvFiles = new System.Windows.Forms.Button();
            this.LBL_Status = new System.Windows.Forms.Label();
            this.COL_Hersteller_Name = new BrightIdeasSoftware.OLVColumn();
            this.COL_Hersteller_Status = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteIdentisch = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteGeaendert = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteNeu = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteAlt = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteIgnoriert = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteWarnungen = new BrightIdeasSoftware.OLVColumn();
            this.COL_ProdukteFehler = new BrightIdeasSoftware.OLVColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.LBL_HerstellerKeymark = new System.Windows.Forms.Label();
            this.LBL_HerstellerDatenbank = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.BT_AddNewManufacturer = new System.Windows.Forms.Button();
            this.BT_AssignManufacturer = new System.Windows.Forms.Button();
            this.CMB_ManufacturersToAssign = new System.Windows.Forms.ComboBox();
            this.GRP_Manufacturer = new System.Windows.Forms.GroupBox();
            this.LST_Products = new BrightIdeasSoftware.ObjectListView();
            this.COL_Products_KeymarkWp = new BrightIdeasSoftware.OLVColumn();
            this.COL_Products_DatabaseWp = new BrightIdeasSoftware.OLVColumn();
            this.COL_Products_CsvImportStatus = new BrightIdeasSoftware.OLVColumn();
            this.COL_Products_DatabaseStatus = new BrightIdeasSoftware.OLVColumn();
            this.COL_Products_Comment = new BrightIdeasSoftware.OLVColumn();
            this.BT_CompareProducts = new System.Windows.Forms.Button();
            this.BT_AlleProdukteVergleichen = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.LST_Hersteller = new BrightIdeasSoftware.ObjectListView();
            this.BT_ReadCsvForManufacturer = new System.Windows.Forms.Button();
            this.GRP_HerstellerAktionen = new System.Windows.Forms.GroupBox();
            this.BT_DeleteProducts = new System.Windows.Forms.Button();
            this.label10 = new System.Windows.Forms.Label();
            this.BT_UpdateProducts = new System.Windows.Forms.Button();
            this.label9 = new System.Windows.Forms.Label();
            this.BT_AddNewProducts = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.GRP_Product = new System.Windows.Forms.GroupBox();
            this.LBL_KeymarkCsvFile = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.CHK_PublishProduct = new System.Windows.Forms.CheckBox();
            this.BT_SaveProductDescription = new System.Windows.Forms.Button();
            this.TXT_ProductDescription = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.LBL_StatusMessagesDatenbank = new System.Windows.Forms.RichTextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.LBL_StatusMessagesCsvImport = new System.Windows.Forms.RichTextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.LBL_ProduktNameDatenbank = new System.Windows.Forms.Label();
            this.LBL_ProduktNameKeymark = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.GRP_ProduktAktionen = new System.Windows.Forms.GroupBox();
            this.LBL_AktionProdukt = new System.Windows.Forms.Label();
            this.BT_UpdateProduct = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.LBL_ProduktInfosDatenbank = new System.Windows.Forms.Label();
            this.GRP_Manufacturer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LST_Products)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LST_Hersteller)).BeginInit();
            this.GRP_HerstellerAktionen.SuspendLayout();
            this.GRP_Product.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.GRP_ProduktAktionen.SuspendLayout();
            this.SuspendLayout();
            // 
            // BT_ReadAllCsvFiles
            // 
            this.BT_ReadAllCsvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_ReadAllCsvFiles.Location = new System.Drawing.Point(3, 590);
            this.BT_ReadAllCsvFiles.Name = "BT_ReadAllCsvFiles";
            this.BT_ReadAllCsvFiles.Size = new System.Drawing.Size(201, 23);
            this.BT_ReadAllCsvFiles.TabIndex = 5;
            this.BT_ReadAllCsvFiles.Text = "Alle CSV-Dateien einlesen";
            this.BT_ReadAllCsvFiles.UseVisualStyleBackColor = true;
            this.BT_ReadAllCsvFiles.Click += new System.EventHandler(this.BT_ReadAllCsvFiles_Click);
            // 
            // LBL_Status
            // 
            this.LBL_Status.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.LBL_Status.Location = new System.Drawing.Point(0, 622);
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Padding = new System.Windows.Forms.Padding(3);
            this.LBL_Status.Size = new System.Drawing.Size(1556, 19);
            this.LBL_Status.TabIndex = 6;
            this.LBL_Status.Text = "label1";
            // 
            // COL_Hersteller_Name
            // 
            this.COL_Hersteller_Name.AspectName = "Name";
            this.COL_Hersteller_Name.FillsFreeSpace = true;
            this.COL_Hersteller_Name.Groupable = false;
            this.COL_Hersteller_Name.Hideable = false;
            this.COL_Hersteller_Name.Text = "Name";
            // 
            // COL_Hersteller_Status
            // 
            this.COL_Hersteller_Status.Text = "Hersteller";
            // 
            // COL_ProdukteIdentisch
            // 
            this.COL_ProdukteIdentisch.Text = "==";
            this.COL_ProdukteIdentisch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteIdentisch.Width = 30;
            // 
            // COL_ProdukteGeaendert
            // 
            this.COL_ProdukteGeaendert.Text = "!=";
            this.COL_ProdukteGeaendert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteGeaendert.Width = 30;
            // 
            // COL_ProdukteNeu
            // 
            this.COL_ProdukteNeu.IsHeaderVertical = true;
            this.COL_ProdukteNeu.Text = "neu";
            this.COL_ProdukteNeu.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteNeu.Width = 30;
            // 
            // COL_ProdukteAlt
            // 
            this.COL_ProdukteAlt.IsHeaderVertical = true;
            this.COL_ProdukteAlt.Text = "alt";
            this.COL_ProdukteAlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteAlt.Width = 30;
            // 
            // COL_ProdukteIgnoriert
            // 
            this.COL_ProdukteIgnoriert.IsHeaderVertical = true;
            this.COL_ProdukteIgnoriert.Text = "ignoriert";
            this.COL_ProdukteIgnoriert.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteIgnoriert.Width = 30;
            // 
            // COL_ProdukteWarnungen
            // 
            this.COL_ProdukteWarnungen.IsHeaderVertical = true;
            this.COL_ProdukteWarnungen.Text = "Warnungen";
            this.COL_ProdukteWarnungen.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteWarnungen.Width = 30;
            // 
            // COL_ProdukteFehler
            // 
            this.COL_ProdukteFehler.IsHeaderVertical = true;
            this.COL_ProdukteFehler.Text = "Fehler";
            this.COL_ProdukteFehler.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.COL_ProdukteFehler.Width = 30;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Keymark (CSV-Datei):";
            // 
            // LBL_HerstellerKeymark
            // 
            this.LBL_HerstellerKeymark.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_HerstellerKeymark.Location = new System.Drawing.Point(141, 26);
            this.LBL_HerstellerKeymark.Name = "LBL_HerstellerKeymark";
            this.LBL_HerstellerKeymark.Size = new System.Drawing.Size(279, 13);
            this.LBL_HerstellerKeymark.TabIndex = 9;
            this.LBL_HerstellerKeymark.Text = "label2";
            // 
            // LBL_HerstellerDatenbank
            // 
            this.LBL_HerstellerDatenbank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_HerstellerDatenbank.Location = new System.Drawing.Point(141, 49);
            this.LBL_HerstellerDatenbank.Name = "LBL_HerstellerDatenbank";
            this.LBL_HerstellerDatenbank.Size = new System.Drawing.Size(279, 13);
            this.LBL_HerstellerDatenbank.TabIndex = 11;
            this.LBL_HerstellerDatenbank.Text = "label2";
            this.LBL_HerstellerDatenbank.UseMnemonic = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 13);
            this.label3.TabIndex = 10;
            this.label3.Text = "Name in der Datenbank:";
            // 
            // BT_AddNewManufacturer
            // 
            this.BT_AddNewManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_AddNewManufacturer.Location = new System.Drawing.Point(291, 65);
            this.BT_AddNewManufacturer.Name = "BT_AddNewManufacturer";
            this.BT_AddNewManufacturer.Size = new System.Drawing.Size(129, 23);
            this.BT_AddNewManufacturer.TabIndex = 12;
            this.BT_AddNewManufacturer.Text = "Neuer Hersteller";
            this.BT_AddNewManufacturer.UseVisualStyleBackColor = true;
            this.BT_AddNewManufacturer.Click += new System.EventHandler(this.BT_AddNewManufacturer_Click);
            // 
            // BT_AssignManufacturer
            // 
            this.BT_AssignManufacturer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_AssignManufacturer.Location = new System.Drawing.Point(291, 94);
            this.BT_AssignManufacturer.Name = "BT_AssignManufacturer";
            this.BT_AssignManufacturer.Size = new System.Drawing.Size(129, 23);
            this.BT_AssignManufacturer.TabIndex = 13;
            this.BT_AssignManufacturer.Text = "Hersteller zuordnen";
            this.BT_AssignManufacturer.UseVisualStyleBackColor = true;
            this.BT_AssignManufacturer.Click += new System.EventHandler(this.BT_AssignManufacturer_Click);
            // 
            // CMB_ManufacturersToAssign
            // 
            this.CMB_ManufacturersToAssign.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.CMB_ManufacturersToAssign.FormattingEnabled = true;
            this.CMB_ManufacturersToAssign.Location = new System.Drawing.Point(9, 96);
            this.CMB_ManufacturersToAssign.Name = "CMB_ManufacturersToAssign";
            this.CMB_ManufacturersToAssign.Size = new System.Drawing.Size(276, 21);
            this.CMB_ManufacturersToAssign.TabIndex = 14;
            // 
            // GRP_Manufacturer
            // 
            this.GRP_Manufacturer.Controls.Add(this.LBL_HerstellerKeymark);
            this.GRP_Manufacturer.Controls.Add(this.CMB_ManufacturersToAssign);
            this.GRP_Manufacturer.Controls.Add(this.label1);
            this.GRP_Manufacturer.Controls.Add(this.BT_AssignManufacturer);
            this.GRP_Manufacturer.Controls.Add(this.BT_AddNewManufacturer);
            this.GRP_Manufacturer.Controls.Add(this.label3);
            this.GRP_Manufacturer.Controls.Add(this.LBL_HerstellerDatenbank);
            this.GRP_Manufacturer.Dock = System.Windows.Forms.DockStyle.Top;
            this.GRP_Manufacturer.Location = new System.Drawing.Point(0, 0);
            this.GRP_Manufacturer.Name = "GRP_Manufacturer";
            this.GRP_Manufacturer.Size = new System.Drawing.Size(426, 123);
            this.GRP_Manufacturer.TabIndex = 15;
            this.GRP_Manufacturer.TabStop = false;
            this.GRP_Manufacturer.Text = "Hersteller";
            // 
            // LST_Products
            // 
            this.LST_Products.AllColumns.Add(this.COL_Products_KeymarkWp);
            this.LST_Products.AllColumns.Add(this.COL_Products_DatabaseWp);
            this.LST_Products.AllColumns.Add(this.COL_Products_CsvImportStatus);
            this.LST_Products.AllColumns.Add(this.COL_Products_DatabaseStatus);
            this.LST_Products.AllColumns.Add(this.COL_Products_Comment);
            this.LST_Products.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LST_Products.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LST_Products.CellEditUseWholeCell = false;
            this.LST_Products.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_Products_KeymarkWp,
            this.COL_Products_DatabaseWp,
            this.COL_Products_CsvImportStatus,
            this.COL_Products_DatabaseStatus,
            this.COL_Products_Comment});
            this.LST_Products.Cursor = System.Windows.Forms.Cursors.Default;
            this.LST_Products.FullRowSelect = true;
            this.LST_Products.HasCollapsibleGroups = false;
            this.LST_Products.HideSelection = false;
            this.LST_Products.Location = new System.Drawing.Point(0, 158);
            this.LST_Products.Name = "LST_Products";
            this.LST_Products.SelectAllOnControlA = false;
            this.LST_Products.ShowGroups = false;
            this.LST_Products.ShowItemToolTips = true;
            this.LST_Products.Size = new System.Drawing.Size(426, 326);
            this.LST_Products.TabIndex = 16;
            this.LST_Products.UseCellFormatEvents = true;
            this.LST_Products.UseCompatibleStateImageBehavior = false;
            this.LST_Products.View = System.Windows.Forms.View.Details;
            this.LST_Products.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.LST_Products_FormatCell);
            this.LST_Products.SelectedIndexChanged += new System.EventHandler(this.LST_Products_SelectedIndexChanged);
            // 
            // COL_Products_KeymarkWp
            // 
            this.COL_Products_KeymarkWp.Text = "Keymark";
            this.COL_Products_KeymarkWp.Width = 120;
            // 
            // COL_Products_DatabaseWp
            // 
            this.COL_Products_DatabaseWp.Text = "Datenbank";
            this.COL_Products_DatabaseWp.Width = 120;
            // 
            // COL_Products_CsvImportStatus
            // 
            this.COL_Products_CsvImportStatus.Text = "CSV";
            this.COL_Products_CsvImportStatus.Width = 30;
            // 
            // COL_Products_DatabaseStatus
            // 
            this.COL_Products_DatabaseStatus.Text = "DB";
            this.COL_Products_DatabaseStatus.Width = 30;
            // 
            // COL_Products_Comment
            // 
            this.COL_Products_Comment.FillsFreeSpace = true;
            this.COL_Products_Comment.Text = "Anmerkung";
            this.COL_Products_Comment.Width = 69;
            // 
            // BT_CompareProducts
            // 
            this.BT_CompareProducts.Location = new System.Drawing.Point(155, 129);
            this.BT_CompareProducts.Name = "BT_CompareProducts";
            this.BT_CompareProducts.Size = new System.Drawing.Size(140, 23);
            this.BT_CompareProducts.TabIndex = 17;
            this.BT_CompareProducts.Text = "Produkte vergleichen";
            this.BT_CompareProducts.UseVisualStyleBackColor = true;
            this.BT_CompareProducts.Click += new System.EventHandler(this.BT_CompareProducts_Click);
            // 
            // BT_AlleProdukteVergleichen
            // 
            this.BT_AlleProdukteVergleichen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BT_AlleProdukteVergleichen.Location = new System.Drawing.Point(210, 590);
            this.BT_AlleProdukteVergleichen.Name = "BT_AlleProdukteVergleichen";
            this.BT_AlleProdukteVergleichen.Size = new System.Drawing.Size(201, 23);
            this.BT_AlleProdukteVergleichen.TabIndex = 18;
            this.BT_AlleProdukteVergleichen.Text = "Alle Produkte vergleichen";
            this.BT_AlleProdukteVergleichen.UseVisualStyleBackColor = true;
            this.BT_AlleProdukteVergleichen.Click += new System.EventHandler(this.BT_AlleProdukteVergleichen_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.LST_Hersteller);
            this.splitContainer1.Panel1.Controls.Add(this.BT_AlleProdukteVergleichen);
            this.splitContainer1.Panel1.Controls.Add(this.BT_ReadAllCsvFiles);
            this.splitContainer1.Panel1MinSize = 450;
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.BT_ReadCsvForManufacturer);
            this.splitContainer1.Panel2.Controls.Add(this.GRP_HerstellerAktionen);
            this.splitContainer1.Panel2.Controls.Add(this.GRP_Manufacturer);
            this.splitContainer1.Panel2.Controls.Add(this.LST_Products);
            this.splitContainer1.Panel2.Controls.Add(this.BT_CompareProducts);
            this.splitContainer1.Size = new System.Drawing.Size(981, 616);
            this.splitContainer1.SplitterDistance = 551;
            this.splitContainer1.TabIndex = 19;
            // 
            // LST_Hersteller
            // 
            this.LST_Hersteller.AllColumns.Add(this.COL_Hersteller_Name);
            this.LST_Hersteller.AllColumns.Add(this.COL_Hersteller_Status);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteIgnoriert);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteFehler);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteWarnungen);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteIdentisch);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteGeaendert);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteNeu);
            this.LST_Hersteller.AllColumns.Add(this.COL_ProdukteAlt);
            this.LST_Hersteller.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LST_Hersteller.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LST_Hersteller.CellEditUseWholeCell = false;
            this.LST_Hersteller.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.COL_Hersteller_Name,
            this.COL_Hersteller_Status,
            this.COL_ProdukteIgnoriert,
            this.COL_ProdukteFehler,
            this.COL_ProdukteWarnungen,
            this.COL_ProdukteIdentisch,
            this.COL_ProdukteGeaendert,
            this.COL_ProdukteNeu,
            this.COL_ProdukteAlt});
            this.LST_Hersteller.Cursor = System.Windows.Forms.Cursors.Default;
            this.LST_Hersteller.FullRowSelect = true;
            this.LST_Hersteller.HideSelection = false;
            this.LST_Hersteller.Location = new System.Drawing.Point(3, 3);
            this.LST_Hersteller.Name = "LST_Hersteller";
            this.LST_Hersteller.ShowGroups = false;
            this.LST_Hersteller.Size = new System.Drawing.Size(545, 581);
            this.LST_Hersteller.TabIndex = 19;
            this.LST_Hersteller.UseCellFormatEvents = true;
            this.LST_Hersteller.UseCompatibleStateImageBehavior = false;
            this.LST_Hersteller.View = System.Windows.Forms.View.Details;
            this.LST_Hersteller.FormatCell += new System.EventHandler<BrightIdeasSoftware.FormatCellEventArgs>(this.LST_Hersteller_FormatCell);
            this.LST_Hersteller.SelectedIndexChanged += new System.EventHandler(this.LST_Hersteller_SelectedIndexChanged);
            // 
            // BT_ReadCsvForManufacturer
            // 
            this.BT_ReadCsvForManufacturer.Location = new System.Drawing.Point(9, 129);
            this.BT_ReadCsvForManufacturer.Name = "BT_ReadCsvForManufacturer";
            this.BT_ReadCsvForManufacturer.Size = new System.Drawing.Size(140, 23);
            this.BT_ReadCsvForManufacturer.TabIndex = 19;
            this.BT_ReadCsvForManufacturer.Text = "CSV-Datei einlesen";
            this.BT_ReadCsvForManufacturer.UseVisualStyleBackColor = true;
            this.BT_ReadCsvForManufacturer.Click += new System.EventHandler(this.BT_ReadCsvForManufacturer_Click);
            // 
            // GRP_HerstellerAktionen
            // 
            this.GRP_HerstellerAktionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_HerstellerAktionen.Controls.Add(this.BT_DeleteProducts);
            this.GRP_HerstellerAktionen.Controls.Add(this.label10);
            this.GRP_HerstellerAktionen.Controls.Add(this.BT_UpdateProducts);
            this.GRP_HerstellerAktionen.Controls.Add(this.label9);
            this.GRP_HerstellerAktionen.Controls.Add(this.BT_AddNewProducts);
            this.GRP_HerstellerAktionen.Controls.Add(this.label8);
            this.GRP_HerstellerAktionen.Location = new System.Drawing.Point(0, 517);
            this.GRP_HerstellerAktionen.Name = "GRP_HerstellerAktionen";
            this.GRP_HerstellerAktionen.Size = new System.Drawing.Size(426, 96);
            this.GRP_HerstellerAktionen.TabIndex = 18;
            this.GRP_HerstellerAktionen.TabStop = false;
            this.GRP_HerstellerAktionen.Text = "Aktionen (alle Produkte des gewählten Herstellers)";
            // 
            // BT_DeleteProducts
            // 
            this.BT_DeleteProducts.Location = new System.Drawing.Point(291, 69);
            this.BT_DeleteProducts.Name = "BT_DeleteProducts";
            this.BT_DeleteProducts.Size = new System.Drawing.Size(129, 23);
            this.BT_DeleteProducts.TabIndex = 5;
            this.BT_DeleteProducts.UseVisualStyleBackColor = true;
            this.BT_DeleteProducts.Click += new System.EventHandler(this.BT_DeleteProducts_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(6, 74);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(140, 13);
            this.label10.TabIndex = 4;
            this.label10.Text = "Markierte Produkte löschen:";
            // 
            // BT_UpdateProducts
            // 
            this.BT_UpdateProducts.Location = new System.Drawing.Point(291, 44);
            this.BT_UpdateProducts.Name = "BT_UpdateProducts";
            this.BT_UpdateProducts.Size = new System.Drawing.Size(129, 23);
            this.BT_UpdateProducts.TabIndex = 3;
            this.BT_UpdateProducts.UseVisualStyleBackColor = true;
            this.BT_UpdateProducts.Click += new System.EventHandler(this.BT_UpdateProducts_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 49);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(168, 13);
            this.label9.TabIndex = 2;
            this.label9.Text = "Geänderte Produkte aktualisieren:";
            // 
            // BT_AddNewProducts
            // 
            this.BT_AddNewProducts.Location = new System.Drawing.Point(291, 19);
            this.BT_AddNewProducts.Name = "BT_AddNewProducts";
            this.BT_AddNewProducts.Size = new System.Drawing.Size(129, 23);
            this.BT_AddNewProducts.TabIndex = 1;
            this.BT_AddNewProducts.UseVisualStyleBackColor = true;
            this.BT_AddNewProducts.Click += new System.EventHandler(this.BT_AddNewProducts_Click);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(6, 24);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(138, 13);
            this.label8.TabIndex = 0;
            this.label8.Text = "Neue Produkte aufnehmen:";
            // 
            // GRP_Product
            // 
            this.GRP_Product.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_Product.Controls.Add(this.LBL_ProduktInfosDatenbank);
            this.GRP_Product.Controls.Add(this.label11);
            this.GRP_Product.Controls.Add(this.LBL_KeymarkCsvFile);
            this.GRP_Product.Controls.Add(this.label12);
            this.GRP_Product.Controls.Add(this.CHK_PublishProduct);
            this.GRP_Product.Controls.Add(this.BT_SaveProductDescription);
            this.GRP_Product.Controls.Add(this.TXT_ProductDescription);
            this.GRP_Product.Controls.Add(this.label7);
            this.GRP_Product.Controls.Add(this.LBL_StatusMessagesDatenbank);
            this.GRP_Product.Controls.Add(this.label6);
            this.GRP_Product.Controls.Add(this.LBL_StatusMessagesCsvImport);
            this.GRP_Product.Controls.Add(this.label5);
            this.GRP_Product.Controls.Add(this.LBL_ProduktNameDatenbank);
            this.GRP_Product.Controls.Add(this.LBL_ProduktNameKeymark);
            this.GRP_Product.Controls.Add(this.label4);
            this.GRP_Product.Controls.Add(this.label2);
            this.GRP_Product.Location = new System.Drawing.Point(0, 0);
            this.GRP_Product.Name = "GRP_Product";
            this.GRP_Product.Size = new System.Drawing.Size(556, 511);
            this.GRP_Product.TabIndex = 18;
            this.GRP_Product.TabStop = false;
            this.GRP_Product.Text = "Produkt";
            // 
            // LBL_KeymarkCsvFile
            // 
            this.LBL_KeymarkCsvFile.AutoSize = true;
            this.LBL_KeymarkCsvFile.Location = new System.Drawing.Point(141, 26);
            this.LBL_KeymarkCsvFile.Name = "LBL_KeymarkCsvFile";
            this.LBL_KeymarkCsvFile.Size = new System.Drawing.Size(35, 13);
            this.LBL_KeymarkCsvFile.TabIndex = 28;
            this.LBL_KeymarkCsvFile.Text = "label5";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(6, 26);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(59, 13);
            this.label12.TabIndex = 27;
            this.label12.Text = "CSV-Datei:";
            // 
            // CHK_PublishProduct
            // 
            this.CHK_PublishProduct.AutoSize = true;
            this.CHK_PublishProduct.Checked = true;
            this.CHK_PublishProduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.CHK_PublishProduct.Location = new System.Drawing.Point(114, 435);
            this.CHK_PublishProduct.Name = "CHK_PublishProduct";
            this.CHK_PublishProduct.Size = new System.Drawing.Size(97, 17);
            this.CHK_PublishProduct.TabIndex = 26;
            this.CHK_PublishProduct.Text = "Veröffentlichen";
            this.CHK_PublishProduct.UseVisualStyleBackColor = true;
            this.CHK_PublishProduct.CheckedChanged += new System.EventHandler(this.CHK_PublishProduct_CheckedChanged);
            // 
            // BT_SaveProductDescription
            // 
            this.BT_SaveProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BT_SaveProductDescription.Location = new System.Drawing.Point(445, 483);
            this.BT_SaveProductDescription.Name = "BT_SaveProductDescription";
            this.BT_SaveProductDescription.Size = new System.Drawing.Size(105, 23);
            this.BT_SaveProductDescription.TabIndex = 25;
            this.BT_SaveProductDescription.Text = "Übernehmen";
            this.BT_SaveProductDescription.UseVisualStyleBackColor = true;
            this.BT_SaveProductDescription.Click += new System.EventHandler(this.BT_SaveProductDescription_Click);
            // 
            // TXT_ProductDescription
            // 
            this.TXT_ProductDescription.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.TXT_ProductDescription.Location = new System.Drawing.Point(114, 458);
            this.TXT_ProductDescription.Multiline = true;
            this.TXT_ProductDescription.Name = "TXT_ProductDescription";
            this.TXT_ProductDescription.Size = new System.Drawing.Size(325, 47);
            this.TXT_ProductDescription.TabIndex = 24;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 458);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(96, 47);
            this.label7.TabIndex = 23;
            this.label7.Text = "Kommentar in der Datenbank:";
            // 
            // LBL_StatusMessagesDatenbank
            // 
            this.LBL_StatusMessagesDatenbank.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_StatusMessagesDatenbank.Location = new System.Drawing.Point(114, 181);
            this.LBL_StatusMessagesDatenbank.Name = "LBL_StatusMessagesDatenbank";
            this.LBL_StatusMessagesDatenbank.ReadOnly = true;
            this.LBL_StatusMessagesDatenbank.Size = new System.Drawing.Size(436, 248);
            this.LBL_StatusMessagesDatenbank.TabIndex = 22;
            this.LBL_StatusMessagesDatenbank.Text = "";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(6, 181);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(96, 13);
            this.label6.TabIndex = 21;
            this.label6.Text = "Status Datenbank:";
            // 
            // LBL_StatusMessagesCsvImport
            // 
            this.LBL_StatusMessagesCsvImport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.LBL_StatusMessagesCsvImport.Location = new System.Drawing.Point(114, 136);
            this.LBL_StatusMessagesCsvImport.Name = "LBL_StatusMessagesCsvImport";
            this.LBL_StatusMessagesCsvImport.ReadOnly = true;
            this.LBL_StatusMessagesCsvImport.Size = new System.Drawing.Size(436, 39);
            this.LBL_StatusMessagesCsvImport.TabIndex = 20;
            this.LBL_StatusMessagesCsvImport.Text = "";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 139);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(96, 13);
            this.label5.TabIndex = 4;
            this.label5.Text = "Status CSV-Import:";
            // 
            // LBL_ProduktNameDatenbank
            // 
            this.LBL_ProduktNameDatenbank.AutoSize = true;
            this.LBL_ProduktNameDatenbank.Location = new System.Drawing.Point(141, 72);
            this.LBL_ProduktNameDatenbank.Name = "LBL_ProduktNameDatenbank";
            this.LBL_ProduktNameDatenbank.Size = new System.Drawing.Size(35, 13);
            this.LBL_ProduktNameDatenbank.TabIndex = 3;
            this.LBL_ProduktNameDatenbank.Text = "label5";
            // 
            // LBL_ProduktNameKeymark
            // 
            this.LBL_ProduktNameKeymark.AutoSize = true;
            this.LBL_ProduktNameKeymark.Location = new System.Drawing.Point(141, 49);
            this.LBL_ProduktNameKeymark.Name = "LBL_ProduktNameKeymark";
            this.LBL_ProduktNameKeymark.Size = new System.Drawing.Size(35, 13);
            this.LBL_ProduktNameKeymark.TabIndex = 2;
            this.LBL_ProduktNameKeymark.Text = "label5";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(123, 13);
            this.label4.TabIndex = 1;
            this.label4.Text = "Name in der Datenbank:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(109, 13);
            this.label2.TabIndex = 0;
            this.label2.Text = "Keymark (CSV-Datei):";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel1MinSize = 800;
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.GRP_ProduktAktionen);
            this.splitContainer2.Panel2.Controls.Add(this.GRP_Product);
            this.splitContainer2.Size = new System.Drawing.Size(1541, 616);
            this.splitContainer2.SplitterDistance = 981;
            this.splitContainer2.TabIndex = 20;
            // 
            // GRP_ProduktAktionen
            // 
            this.GRP_ProduktAktionen.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.GRP_ProduktAktionen.Controls.Add(this.LBL_AktionProdukt);
            this.GRP_ProduktAktionen.Controls.Add(this.BT_UpdateProduct);
            this.GRP_ProduktAktionen.Location = new System.Drawing.Point(0, 517);
            this.GRP_ProduktAktionen.Name = "GRP_ProduktAktionen";
            this.GRP_ProduktAktionen.Size = new System.Drawing.Size(556, 96);
            this.GRP_ProduktAktionen.TabIndex = 19;
            this.GRP_ProduktAktionen.TabStop = false;
            this.GRP_ProduktAktionen.Text = "Aktionen (ausgewähltes Produkt)";
            // 
            // LBL_AktionProdukt
            // 
            this.LBL_AktionProdukt.AutoSize = true;
            this.LBL_AktionProdukt.Location = new System.Drawing.Point(135, 24);
            this.LBL_AktionProdukt.Name = "LBL_AktionProdukt";
            this.LBL_AktionProdukt.Size = new System.Drawing.Size(35, 13);
            this.LBL_AktionProdukt.TabIndex = 1;
            this.LBL_AktionProdukt.Text = "label8";
            // 
            // BT_UpdateProduct
            // 
            this.BT_UpdateProduct.Location = new System.Drawing.Point(9, 19);
            this.BT_UpdateProduct.Name = "BT_UpdateProduct";
            this.BT_UpdateProduct.Size = new System.Drawing.Size(120, 23);
            this.BT_UpdateProduct.TabIndex = 0;
            this.BT_UpdateProduct.Text = "Aktualisieren";
            this.BT_UpdateProduct.UseVisualStyleBackColor = true;
            this.BT_UpdateProduct.Click += new System.EventHandler(this.BT_UpdateProduct_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(6, 95);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(85, 13);
            this.label11.TabIndex = 29;
            this.label11.Text = "Datenbankinfos:";
            // 
            // LBL_ProduktInfosDatenbank
            // 
            this.LBL_ProduktInfosDatenbank.AutoSize = true;
            this.LBL_ProduktInfosDatenbank.Location = new System.Drawing.Point(141, 95);
            this.LBL_ProduktInfosDatenbank.Name = "LBL_ProduktInfosDatenbank";
            this.LBL_ProduktInfosDatenbank.Size = new System.Drawing.Size(35, 13);
            this.LBL_ProduktInfosDatenbank.TabIndex = 30;
            this.LBL_ProduktInfosDatenbank.Text = "label5";
            // 
            // KeymarkImportView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1556, 641);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.LBL_Status);
            this.Name = "KeymarkImportView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "KeymarkImportView";
            this.Shown += new System.EventHandler(this.KeymarkImportView_Shown);
            this.GRP_Manufacturer.ResumeLayout(false);
            this.GRP_Manufacturer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.LST_Products)).EndInit();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.LST_Hersteller)).EndInit();
            this.GRP_HerstellerAktionen.ResumeLayout(false);
            this.GRP_HerstellerAktionen.PerformLayout();
            this.GRP_Product.ResumeLayout(false);
            this.GRP_Product.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.GRP_ProduktAktionen.ResumeLayout(false);
            this.GRP_ProduktAktionen.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button BT_ReadAllCsvFiles;
        private System.Windows.Forms.Label LBL_Status;
        private BrightIdeasSoftware.OLVColumn COL_Hersteller_Name;
        private BrightIdeasSoftware.OLVColumn COL_Hersteller_Status;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label LBL_HerstellerKeymark;
        private System.Windows.Forms.Label LBL_HerstellerDatenbank;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button BT_AddNewManufacturer;
        private System.Windows.Forms.Button BT_AssignManufacturer;
        private System.Windows.Forms.ComboBox CMB_ManufacturersToAssign;
        private System.Windows.Forms.GroupBox GRP_Manufacturer;
        private BrightIdeasSoftware.ObjectListView LST_Products;
        private BrightIdeasSoftware.OLVColumn COL_Products_DatabaseWp;
        private BrightIdeasSoftware.OLVColumn COL_Products_KeymarkWp;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteIdentisch;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteGeaendert;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteNeu;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteAlt;
        private System.Windows.Forms.Button BT_CompareProducts;
        private BrightIdeasSoftware.OLVColumn COL_Products_DatabaseStatus;
        private System.Windows.Forms.Button BT_AlleProdukteVergleichen;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox LBL_StatusMessagesCsvImport;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteIgnoriert;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteWarnungen;
        private BrightIdeasSoftware.OLVColumn COL_ProdukteFehler;
        private BrightIdeasSoftware.ObjectListView LST_Hersteller;
        private BrightIdeasSoftware.OLVColumn COL_Products_CsvImportStatus;
        private System.Windows.Forms.GroupBox GRP_Product;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label LBL_ProduktNameDatenbank;
        private System.Windows.Forms.Label LBL_ProduktNameKeymark;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.RichTextBox LBL_StatusMessagesDatenbank;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox TXT_ProductDescription;
        private System.Windows.Forms.Button BT_SaveProductDescription;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.GroupBox GRP_HerstellerAktionen;
        private System.Windows.Forms.GroupBox GRP_ProduktAktionen;
        private System.Windows.Forms.Button BT_UpdateProduct;
        private System.Windows.Forms.Label LBL_AktionProdukt;
        private System.Windows.Forms.Button BT_ReadCsvForManufacturer;
        private System.Windows.Forms.Button BT_AddNewProducts;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button BT_UpdateProducts;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox CHK_PublishProduct;
        private System.Windows.Forms.Label LBL_KeymarkCsvFile;
        private System.Windows.Forms.Label label12;
        private BrightIdeasSoftware.OLVColumn COL_Products_Comment;
        private System.Windows.Forms.Button BT_DeleteProducts;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label LBL_ProduktInfosDatenbank;
        private System.Windows.Forms.Label label11;
    }
}
