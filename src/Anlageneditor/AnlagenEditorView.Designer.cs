namespace QuareTix.GeoTSol.Wartung.Anlageneditor
{
	partial class AnlagenEditorView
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
            this.CMB_Anlagen = new System.Windows.Forms.ComboBox();
            this.LBL_Status = new System.Windows.Forms.Label();
            this.CHK_DesignMode = new System.Windows.Forms.CheckBox();
            this.BT_Save = new System.Windows.Forms.Button();
            this.CHK_ClassicIcons = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.BT_Reload = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.BT_AdjustPaperSpace = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.RB_QuelleSonden = new System.Windows.Forms.RadioButton();
            this.RB_QuelleKollektoren = new System.Windows.Forms.RadioButton();
            this.RB_QuelleGrundwasser = new System.Windows.Forms.RadioButton();
            this.RB_QuelleLuft = new System.Windows.Forms.RadioButton();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.RB_HeizungHTundNT = new System.Windows.Forms.RadioButton();
            this.RB_HeizungHT = new System.Windows.Forms.RadioButton();
            this.RB_HeizungNT = new System.Windows.Forms.RadioButton();
            this.BOX_Anlage = new QuareTix.GeoTSol.Anlageneditor.AnlagenBox();
            this.BT_ExpandLeft = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.BT_ExpandRight = new System.Windows.Forms.Button();
            this.BT_ExpandBottom = new System.Windows.Forms.Button();
            this.BT_ExpandTop = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.LBL_PaperSpacePos = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.LBL_PaperSpaceSize = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.CHK_MitPhotovoltaik = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BOX_Anlage)).BeginInit();
            this.groupBox5.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // CMB_Anlagen
            // 
            this.CMB_Anlagen.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CMB_Anlagen.FormattingEnabled = true;
            this.CMB_Anlagen.Location = new System.Drawing.Point(6, 19);
            this.CMB_Anlagen.Name = "CMB_Anlagen";
            this.CMB_Anlagen.Size = new System.Drawing.Size(309, 21);
            this.CMB_Anlagen.TabIndex = 0;
            this.CMB_Anlagen.SelectedIndexChanged += new System.EventHandler(this.CMB_Anlagen_SelectedIndexChanged);
            // 
            // LBL_Status
            // 
            this.LBL_Status.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LBL_Status.AutoSize = true;
            this.LBL_Status.Location = new System.Drawing.Point(12, 487);
            this.LBL_Status.Name = "LBL_Status";
            this.LBL_Status.Size = new System.Drawing.Size(35, 13);
            this.LBL_Status.TabIndex = 3;
            this.LBL_Status.Text = "label2";
            // 
            // CHK_DesignMode
            // 
            this.CHK_DesignMode.AutoSize = true;
            this.CHK_DesignMode.Location = new System.Drawing.Point(6, 23);
            this.CHK_DesignMode.Name = "CHK_DesignMode";
            this.CHK_DesignMode.Size = new System.Drawing.Size(89, 17);
            this.CHK_DesignMode.TabIndex = 4;
            this.CHK_DesignMode.Text = "Design Mode";
            this.CHK_DesignMode.UseVisualStyleBackColor = true;
            this.CHK_DesignMode.CheckedChanged += new System.EventHandler(this.CHK_DesignMode_CheckedChanged);
            // 
            // BT_Save
            // 
            this.BT_Save.Location = new System.Drawing.Point(6, 48);
            this.BT_Save.Name = "BT_Save";
            this.BT_Save.Size = new System.Drawing.Size(75, 23);
            this.BT_Save.TabIndex = 5;
            this.BT_Save.Text = "Speichern";
            this.BT_Save.UseVisualStyleBackColor = true;
            this.BT_Save.Click += new System.EventHandler(this.BT_Save_Click);
            // 
            // CHK_ClassicIcons
            // 
            this.CHK_ClassicIcons.AutoSize = true;
            this.CHK_ClassicIcons.Location = new System.Drawing.Point(6, 46);
            this.CHK_ClassicIcons.Name = "CHK_ClassicIcons";
            this.CHK_ClassicIcons.Size = new System.Drawing.Size(105, 17);
            this.CHK_ClassicIcons.TabIndex = 6;
            this.CHK_ClassicIcons.Text = "Classic (TSOL 5)";
            this.CHK_ClassicIcons.UseVisualStyleBackColor = true;
            this.CHK_ClassicIcons.CheckedChanged += new System.EventHandler(this.CHK_ClassicIcons_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.BT_Reload);
            this.groupBox1.Controls.Add(this.CMB_Anlagen);
            this.groupBox1.Controls.Add(this.BT_Save);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(333, 79);
            this.groupBox1.TabIndex = 7;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Anlagen";
            // 
            // BT_Reload
            // 
            this.BT_Reload.Location = new System.Drawing.Point(87, 48);
            this.BT_Reload.Name = "BT_Reload";
            this.BT_Reload.Size = new System.Drawing.Size(75, 23);
            this.BT_Reload.TabIndex = 6;
            this.BT_Reload.Text = "Reset";
            this.BT_Reload.UseVisualStyleBackColor = true;
            this.BT_Reload.Click += new System.EventHandler(this.BT_Reload_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.CHK_DesignMode);
            this.groupBox2.Controls.Add(this.CHK_ClassicIcons);
            this.groupBox2.Location = new System.Drawing.Point(351, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(146, 79);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Ansicht";
            // 
            // BT_AdjustPaperSpace
            // 
            this.BT_AdjustPaperSpace.Location = new System.Drawing.Point(9, 68);
            this.BT_AdjustPaperSpace.Name = "BT_AdjustPaperSpace";
            this.BT_AdjustPaperSpace.Size = new System.Drawing.Size(117, 23);
            this.BT_AdjustPaperSpace.TabIndex = 7;
            this.BT_AdjustPaperSpace.Text = "Einpassen";
            this.BT_AdjustPaperSpace.UseVisualStyleBackColor = true;
            this.BT_AdjustPaperSpace.Click += new System.EventHandler(this.BT_RemoveMargins_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.RB_QuelleSonden);
            this.groupBox3.Controls.Add(this.RB_QuelleKollektoren);
            this.groupBox3.Controls.Add(this.RB_QuelleGrundwasser);
            this.groupBox3.Controls.Add(this.RB_QuelleLuft);
            this.groupBox3.Location = new System.Drawing.Point(503, 12);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(127, 118);
            this.groupBox3.TabIndex = 9;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Wärmequellen";
            // 
            // RB_QuelleSonden
            // 
            this.RB_QuelleSonden.AutoSize = true;
            this.RB_QuelleSonden.Location = new System.Drawing.Point(14, 45);
            this.RB_QuelleSonden.Name = "RB_QuelleSonden";
            this.RB_QuelleSonden.Size = new System.Drawing.Size(76, 17);
            this.RB_QuelleSonden.TabIndex = 3;
            this.RB_QuelleSonden.TabStop = true;
            this.RB_QuelleSonden.Text = "Erdsonden";
            this.RB_QuelleSonden.UseVisualStyleBackColor = true;
            this.RB_QuelleSonden.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // RB_QuelleKollektoren
            // 
            this.RB_QuelleKollektoren.AutoSize = true;
            this.RB_QuelleKollektoren.Location = new System.Drawing.Point(14, 68);
            this.RB_QuelleKollektoren.Name = "RB_QuelleKollektoren";
            this.RB_QuelleKollektoren.Size = new System.Drawing.Size(93, 17);
            this.RB_QuelleKollektoren.TabIndex = 2;
            this.RB_QuelleKollektoren.TabStop = true;
            this.RB_QuelleKollektoren.Text = "Erdkollektoren";
            this.RB_QuelleKollektoren.UseVisualStyleBackColor = true;
            this.RB_QuelleKollektoren.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // RB_QuelleGrundwasser
            // 
            this.RB_QuelleGrundwasser.AutoSize = true;
            this.RB_QuelleGrundwasser.Location = new System.Drawing.Point(14, 91);
            this.RB_QuelleGrundwasser.Name = "RB_QuelleGrundwasser";
            this.RB_QuelleGrundwasser.Size = new System.Drawing.Size(87, 17);
            this.RB_QuelleGrundwasser.TabIndex = 1;
            this.RB_QuelleGrundwasser.TabStop = true;
            this.RB_QuelleGrundwasser.Text = "Grundwasser";
            this.RB_QuelleGrundwasser.UseVisualStyleBackColor = true;
            this.RB_QuelleGrundwasser.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // RB_QuelleLuft
            // 
            this.RB_QuelleLuft.AutoSize = true;
            this.RB_QuelleLuft.Location = new System.Drawing.Point(14, 23);
            this.RB_QuelleLuft.Name = "RB_QuelleLuft";
            this.RB_QuelleLuft.Size = new System.Drawing.Size(43, 17);
            this.RB_QuelleLuft.TabIndex = 0;
            this.RB_QuelleLuft.TabStop = true;
            this.RB_QuelleLuft.Text = "Luft";
            this.RB_QuelleLuft.UseVisualStyleBackColor = true;
            this.RB_QuelleLuft.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.RB_HeizungHTundNT);
            this.groupBox4.Controls.Add(this.RB_HeizungHT);
            this.groupBox4.Controls.Add(this.RB_HeizungNT);
            this.groupBox4.Location = new System.Drawing.Point(636, 12);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(129, 118);
            this.groupBox4.TabIndex = 10;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Heizung";
            // 
            // RB_HeizungHTundNT
            // 
            this.RB_HeizungHTundNT.AutoSize = true;
            this.RB_HeizungHTundNT.Location = new System.Drawing.Point(14, 69);
            this.RB_HeizungHTundNT.Name = "RB_HeizungHTundNT";
            this.RB_HeizungHTundNT.Size = new System.Drawing.Size(67, 17);
            this.RB_HeizungHTundNT.TabIndex = 4;
            this.RB_HeizungHTundNT.TabStop = true;
            this.RB_HeizungHTundNT.Text = "HT + NT";
            this.RB_HeizungHTundNT.UseVisualStyleBackColor = true;
            this.RB_HeizungHTundNT.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // RB_HeizungHT
            // 
            this.RB_HeizungHT.AutoSize = true;
            this.RB_HeizungHT.Location = new System.Drawing.Point(14, 46);
            this.RB_HeizungHT.Name = "RB_HeizungHT";
            this.RB_HeizungHT.Size = new System.Drawing.Size(101, 17);
            this.RB_HeizungHT.TabIndex = 3;
            this.RB_HeizungHT.TabStop = true;
            this.RB_HeizungHT.Text = "HT (Radiatoren)";
            this.RB_HeizungHT.UseVisualStyleBackColor = true;
            this.RB_HeizungHT.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // RB_HeizungNT
            // 
            this.RB_HeizungNT.AutoSize = true;
            this.RB_HeizungNT.Location = new System.Drawing.Point(14, 23);
            this.RB_HeizungNT.Name = "RB_HeizungNT";
            this.RB_HeizungNT.Size = new System.Drawing.Size(97, 17);
            this.RB_HeizungNT.TabIndex = 0;
            this.RB_HeizungNT.TabStop = true;
            this.RB_HeizungNT.Text = "NT (Fußboden)";
            this.RB_HeizungNT.UseVisualStyleBackColor = true;
            this.RB_HeizungNT.CheckedChanged += new System.EventHandler(this.Komponenten_CheckedChanged);
            // 
            // BOX_Anlage
            // 
            this.BOX_Anlage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.BOX_Anlage.KeyDown = null;
            this.BOX_Anlage.KeyPress = null;
            this.BOX_Anlage.Location = new System.Drawing.Point(12, 203);
            this.BOX_Anlage.Name = "BOX_Anlage";
            this.BOX_Anlage.Size = new System.Drawing.Size(753, 276);
            this.BOX_Anlage.TabIndex = 2;
            this.BOX_Anlage.TabStop = false;
            this.BOX_Anlage.SizeChanged += new System.EventHandler(this.AnlagenEditorView_ResizeEnd);
            this.BOX_Anlage.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PIC_Anlage_MouseDown);
            this.BOX_Anlage.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PIC_Anlage_MouseMove);
            this.BOX_Anlage.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PIC_Anlage_MouseUp);
            // 
            // BT_ExpandLeft
            // 
            this.BT_ExpandLeft.Location = new System.Drawing.Point(306, 38);
            this.BT_ExpandLeft.Name = "BT_ExpandLeft";
            this.BT_ExpandLeft.Size = new System.Drawing.Size(67, 23);
            this.BT_ExpandLeft.TabIndex = 8;
            this.BT_ExpandLeft.Text = "links";
            this.BT_ExpandLeft.UseVisualStyleBackColor = true;
            this.BT_ExpandLeft.Click += new System.EventHandler(this.BT_ExpandLeft_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.BT_ExpandRight);
            this.groupBox5.Controls.Add(this.BT_ExpandBottom);
            this.groupBox5.Controls.Add(this.BT_AdjustPaperSpace);
            this.groupBox5.Controls.Add(this.BT_ExpandTop);
            this.groupBox5.Controls.Add(this.label2);
            this.groupBox5.Controls.Add(this.BT_ExpandLeft);
            this.groupBox5.Controls.Add(this.LBL_PaperSpacePos);
            this.groupBox5.Controls.Add(this.label4);
            this.groupBox5.Controls.Add(this.LBL_PaperSpaceSize);
            this.groupBox5.Controls.Add(this.label1);
            this.groupBox5.Location = new System.Drawing.Point(15, 97);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(482, 100);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Paper Space";
            // 
            // BT_ExpandRight
            // 
            this.BT_ExpandRight.Location = new System.Drawing.Point(393, 38);
            this.BT_ExpandRight.Name = "BT_ExpandRight";
            this.BT_ExpandRight.Size = new System.Drawing.Size(67, 23);
            this.BT_ExpandRight.TabIndex = 11;
            this.BT_ExpandRight.Text = "rechts";
            this.BT_ExpandRight.UseVisualStyleBackColor = true;
            this.BT_ExpandRight.Click += new System.EventHandler(this.BT_ExpandRight_Click);
            // 
            // BT_ExpandBottom
            // 
            this.BT_ExpandBottom.Location = new System.Drawing.Point(349, 65);
            this.BT_ExpandBottom.Name = "BT_ExpandBottom";
            this.BT_ExpandBottom.Size = new System.Drawing.Size(67, 23);
            this.BT_ExpandBottom.TabIndex = 10;
            this.BT_ExpandBottom.Text = "unten";
            this.BT_ExpandBottom.UseVisualStyleBackColor = true;
            this.BT_ExpandBottom.Click += new System.EventHandler(this.BT_ExpandBottom_Click);
            // 
            // BT_ExpandTop
            // 
            this.BT_ExpandTop.Location = new System.Drawing.Point(349, 12);
            this.BT_ExpandTop.Name = "BT_ExpandTop";
            this.BT_ExpandTop.Size = new System.Drawing.Size(67, 23);
            this.BT_ExpandTop.TabIndex = 9;
            this.BT_ExpandTop.Text = "oben";
            this.BT_ExpandTop.UseVisualStyleBackColor = true;
            this.BT_ExpandTop.Click += new System.EventHandler(this.BT_ExpandTop_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(246, 43);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 13);
            this.label2.TabIndex = 4;
            this.label2.Text = "Erweitern:";
            // 
            // LBL_PaperSpacePos
            // 
            this.LBL_PaperSpacePos.AutoSize = true;
            this.LBL_PaperSpacePos.Location = new System.Drawing.Point(98, 38);
            this.LBL_PaperSpacePos.Name = "LBL_PaperSpacePos";
            this.LBL_PaperSpacePos.Size = new System.Drawing.Size(35, 13);
            this.LBL_PaperSpacePos.TabIndex = 3;
            this.LBL_PaperSpacePos.Text = "label3";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(86, 13);
            this.label4.TabIndex = 2;
            this.label4.Text = "X/Y (links oben):";
            // 
            // LBL_PaperSpaceSize
            // 
            this.LBL_PaperSpaceSize.AutoSize = true;
            this.LBL_PaperSpaceSize.Location = new System.Drawing.Point(98, 20);
            this.LBL_PaperSpaceSize.Name = "LBL_PaperSpaceSize";
            this.LBL_PaperSpaceSize.Size = new System.Drawing.Size(35, 13);
            this.LBL_PaperSpaceSize.TabIndex = 1;
            this.LBL_PaperSpaceSize.Text = "label2";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(68, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Breite/Höhe:";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox6.Controls.Add(this.CHK_MitPhotovoltaik);
            this.groupBox6.Location = new System.Drawing.Point(503, 136);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(262, 61);
            this.groupBox6.TabIndex = 12;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "PV";
            // 
            // CHK_MitPhotovoltaik
            // 
            this.CHK_MitPhotovoltaik.AutoSize = true;
            this.CHK_MitPhotovoltaik.Location = new System.Drawing.Point(14, 19);
            this.CHK_MitPhotovoltaik.Name = "CHK_MitPhotovoltaik";
            this.CHK_MitPhotovoltaik.Size = new System.Drawing.Size(102, 17);
            this.CHK_MitPhotovoltaik.TabIndex = 0;
            this.CHK_MitPhotovoltaik.Text = "Mit Photovoltaik";
            this.CHK_MitPhotovoltaik.UseVisualStyleBackColor = true;
            this.CHK_MitPhotovoltaik.CheckedChanged += new System.EventHandler(this.CHK_MitPhotovoltaik_CheckedChanged);
            // 
            // AnlagenEditorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(777, 509);
            this.Controls.Add(this.groupBox6);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.LBL_Status);
            this.Controls.Add(this.BOX_Anlage);
            this.Name = "AnlagenEditorView";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Anlagen editieren";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AnlagenEditorView_FormClosing);
            this.Load += new System.EventHandler(this.AnlagenEditorView_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BOX_Anlage)).EndInit();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.ComboBox CMB_Anlagen;
		private QuareTix.GeoTSol.Anlageneditor.AnlagenBox BOX_Anlage;
		private System.Windows.Forms.Label LBL_Status;
		private System.Windows.Forms.CheckBox CHK_DesignMode;
		private System.Windows.Forms.Button BT_Save;
        private System.Windows.Forms.CheckBox CHK_ClassicIcons;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton RB_QuelleSonden;
        private System.Windows.Forms.RadioButton RB_QuelleKollektoren;
        private System.Windows.Forms.RadioButton RB_QuelleGrundwasser;
        private System.Windows.Forms.RadioButton RB_QuelleLuft;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton RB_HeizungHT;
        private System.Windows.Forms.RadioButton RB_HeizungNT;
        private System.Windows.Forms.RadioButton RB_HeizungHTundNT;
        private System.Windows.Forms.Button BT_Reload;
        private System.Windows.Forms.Button BT_AdjustPaperSpace;
        private System.Windows.Forms.Button BT_ExpandLeft;
		private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button BT_ExpandRight;
        private System.Windows.Forms.Button BT_ExpandBottom;
        private System.Windows.Forms.Button BT_ExpandTop;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label LBL_PaperSpacePos;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label LBL_PaperSpaceSize;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.CheckBox CHK_MitPhotovoltaik;
	}
}
