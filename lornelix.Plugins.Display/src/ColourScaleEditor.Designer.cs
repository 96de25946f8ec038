namespace lornelix.Plugins.Display
{
    partial class ColourScaleEditor
    {
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code

        private void InitializeComponent()
        {
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Scale 1");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Scale 2");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "Scale 3"}, -1, System.Drawing.Color.Empty, System.Drawing.Color.Empty, new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0))));
            this.lstvColourScales_AvailableScales = new System.Windows.Forms.ListView();
            this.clmhScaleName = new System.Windows.Forms.ColumnHeader();
            this.btnColourScales_ResetAll = new System.Windows.Forms.Button();
            this.pnlColourScales_ScaleInfo = new System.Windows.Forms.Panel();
            this.pnlColourScales_ScaleInfo_Sample = new System.Windows.Forms.Panel();
            this.picColourScales_ScaleInfo_Sample_Sample = new System.Windows.Forms.PictureBox();
            this.lblColourScales_ScaleInfo_Sample_SampleHeader = new System.Windows.Forms.Label();
            this.btnColourScales_ScaleInfo_Reset = new System.Windows.Forms.Button();
            this.picColourScales_ScaleInfo_ColorScale = new System.Windows.Forms.PictureBox();
            this.numColourScales_ScaleInfo_Max = new System.Windows.Forms.NumericUpDown();
            this.numColourScales_ScaleInfo_Min = new System.Windows.Forms.NumericUpDown();
            this.lblColourScales_ScaleInfo_Name = new System.Windows.Forms.Label();
            this.pnlColourScales_ScaleInfo.SuspendLayout();
            this.pnlColourScales_ScaleInfo_Sample.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picColourScales_ScaleInfo_Sample_Sample)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColourScales_ScaleInfo_ColorScale)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColourScales_ScaleInfo_Max)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColourScales_ScaleInfo_Min)).BeginInit();
            this.SuspendLayout();
            // 
            // lstvColourScales_AvailableScales
            // 
            this.lstvColourScales_AvailableScales.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstvColourScales_AvailableScales.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.clmhScaleName});
            this.lstvColourScales_AvailableScales.FullRowSelect = true;
            this.lstvColourScales_AvailableScales.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.lstvColourScales_AvailableScales.HideSelection = false;
            this.lstvColourScales_AvailableScales.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lstvColourScales_AvailableScales.Location = new System.Drawing.Point(3, 3);
            this.lstvColourScales_AvailableScales.MultiSelect = false;
            this.lstvColourScales_AvailableScales.Name = "lstvColourScales_AvailableScales";
            this.lstvColourScales_AvailableScales.Size = new System.Drawing.Size(121, 314);
            this.lstvColourScales_AvailableScales.TabIndex = 5;
            this.lstvColourScales_AvailableScales.UseCompatibleStateImageBehavior = false;
            this.lstvColourScales_AvailableScales.View = System.Windows.Forms.View.Details;
            this.lstvColourScales_AvailableScales.SelectedIndexChanged += new System.EventHandler(this.lstvColoursScales_AvailableScales_SelectedIndexChanged);
            // 
            // clmhScaleName
            // 
            this.clmhScaleName.Text = "ColourScale Name";
            this.clmhScaleName.Width = 119;
            // 
            // btnColourScales_ResetAll
            // 
            this.btnColourScales_ResetAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnColourScales_ResetAll.Location = new System.Drawing.Point(3, 323);
            this.btnColourScales_ResetAll.Name = "btnColourScales_ResetAll";
            this.btnColourScales_ResetAll.Size = new System.Drawing.Size(120, 23);
            this.btnColourScales_ResetAll.TabIndex = 6;
            this.btnColourScales_ResetAll.Text = "Reset All to Default";
            this.btnColourScales_ResetAll.UseVisualStyleBackColor = true;
            this.btnColourScales_ResetAll.Click += new System.EventHandler(this.btnColourScales_ResetAll_Click);
            // 
            // pnlColourScales_ScaleInfo
            // 
            this.pnlColourScales_ScaleInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlColourScales_ScaleInfo.Controls.Add(this.pnlColourScales_ScaleInfo_Sample);
            this.pnlColourScales_ScaleInfo.Controls.Add(this.btnColourScales_ScaleInfo_Reset);
            this.pnlColourScales_ScaleInfo.Controls.Add(this.picColourScales_ScaleInfo_ColorScale);
            this.pnlColourScales_ScaleInfo.Controls.Add(this.numColourScales_ScaleInfo_Max);
            this.pnlColourScales_ScaleInfo.Controls.Add(this.numColourScales_ScaleInfo_Min);
            this.pnlColourScales_ScaleInfo.Controls.Add(this.lblColourScales_ScaleInfo_Name);
            this.pnlColourScales_ScaleInfo.Location = new System.Drawing.Point(127, 3);
            this.pnlColourScales_ScaleInfo.Name = "pnlColourScales_ScaleInfo";
            this.pnlColourScales_ScaleInfo.Size = new System.Drawing.Size(513, 343);
            this.pnlColourScales_ScaleInfo.TabIndex = 4;
            // 
            // pnlColourScales_ScaleInfo_Sample
            // 
            this.pnlColourScales_ScaleInfo_Sample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlColourScales_ScaleInfo_Sample.Controls.Add(this.picColourScales_ScaleInfo_Sample_Sample);
            this.pnlColourScales_ScaleInfo_Sample.Controls.Add(this.lblColourScales_ScaleInfo_Sample_SampleHeader);
            this.pnlColourScales_ScaleInfo_Sample.Location = new System.Drawing.Point(13, 56);
            this.pnlColourScales_ScaleInfo_Sample.Name = "pnlColourScales_ScaleInfo_Sample";
            this.pnlColourScales_ScaleInfo_Sample.Size = new System.Drawing.Size(488, 255);
            this.pnlColourScales_ScaleInfo_Sample.TabIndex = 7;
            // 
            // picColourScales_ScaleInfo_Sample_Sample
            // 
            this.picColourScales_ScaleInfo_Sample_Sample.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picColourScales_ScaleInfo_Sample_Sample.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picColourScales_ScaleInfo_Sample_Sample.Location = new System.Drawing.Point(4, 31);
            this.picColourScales_ScaleInfo_Sample_Sample.Name = "picColourScales_ScaleInfo_Sample_Sample";
            this.picColourScales_ScaleInfo_Sample_Sample.Size = new System.Drawing.Size(481, 221);
            this.picColourScales_ScaleInfo_Sample_Sample.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picColourScales_ScaleInfo_Sample_Sample.TabIndex = 7;
            this.picColourScales_ScaleInfo_Sample_Sample.TabStop = false;
            // 
            // lblColourScales_ScaleInfo_Sample_SampleHeader
            // 
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.BackColor = System.Drawing.Color.White;
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.Location = new System.Drawing.Point(4, 6);
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.Name = "lblColourScales_ScaleInfo_Sample_SampleHeader";
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.Size = new System.Drawing.Size(481, 26);
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.TabIndex = 0;
            this.lblColourScales_ScaleInfo_Sample_SampleHeader.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnColourScales_ScaleInfo_Reset
            // 
            this.btnColourScales_ScaleInfo_Reset.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnColourScales_ScaleInfo_Reset.Location = new System.Drawing.Point(381, 317);
            this.btnColourScales_ScaleInfo_Reset.Name = "btnColourScales_ScaleInfo_Reset";
            this.btnColourScales_ScaleInfo_Reset.Size = new System.Drawing.Size(120, 23);
            this.btnColourScales_ScaleInfo_Reset.TabIndex = 6;
            this.btnColourScales_ScaleInfo_Reset.Text = "Reset to Default";
            this.btnColourScales_ScaleInfo_Reset.UseVisualStyleBackColor = true;
            this.btnColourScales_ScaleInfo_Reset.Click += new System.EventHandler(this.btnColourScales_ScaleInfo_Reset_Click);
            // 
            // picColourScales_ScaleInfo_ColorScale
            // 
            this.picColourScales_ScaleInfo_ColorScale.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.picColourScales_ScaleInfo_ColorScale.Image = global::lornelix.Plugins.Display.Properties.Resources.ColourScale;
            this.picColourScales_ScaleInfo_ColorScale.Location = new System.Drawing.Point(82, 30);
            this.picColourScales_ScaleInfo_ColorScale.Name = "picColourScales_ScaleInfo_ColorScale";
            this.picColourScales_ScaleInfo_ColorScale.Size = new System.Drawing.Size(350, 20);
            this.picColourScales_ScaleInfo_ColorScale.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picColourScales_ScaleInfo_ColorScale.TabIndex = 3;
            this.picColourScales_ScaleInfo_ColorScale.TabStop = false;
            // 
            // numColourScales_ScaleInfo_Max
            // 
            this.numColourScales_ScaleInfo_Max.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.numColourScales_ScaleInfo_Max.Location = new System.Drawing.Point(438, 30);
            this.numColourScales_ScaleInfo_Max.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numColourScales_ScaleInfo_Max.Minimum = new decimal(new int[] {
            500000,
            0,
            0,
            -2147483648});
            this.numColourScales_ScaleInfo_Max.Name = "numColourScales_ScaleInfo_Max";
            this.numColourScales_ScaleInfo_Max.Size = new System.Drawing.Size(63, 20);
            this.numColourScales_ScaleInfo_Max.TabIndex = 5;
            this.numColourScales_ScaleInfo_Max.ValueChanged += new System.EventHandler(this.numColourScales_ScaleInfo_Max_ValueChanged);
            // 
            // numColourScales_ScaleInfo_Min
            // 
            this.numColourScales_ScaleInfo_Min.Location = new System.Drawing.Point(13, 30);
            this.numColourScales_ScaleInfo_Min.Maximum = new decimal(new int[] {
            500000,
            0,
            0,
            0});
            this.numColourScales_ScaleInfo_Min.Minimum = new decimal(new int[] {
            500000,
            0,
            0,
            -2147483648});
            this.numColourScales_ScaleInfo_Min.Name = "numColourScales_ScaleInfo_Min";
            this.numColourScales_ScaleInfo_Min.Size = new System.Drawing.Size(63, 20);
            this.numColourScales_ScaleInfo_Min.TabIndex = 4;
            this.numColourScales_ScaleInfo_Min.ValueChanged += new System.EventHandler(this.numColourScales_ScaleInfo_Min_ValueChanged);
            // 
            // lblColourScales_ScaleInfo_Name
            // 
            this.lblColourScales_ScaleInfo_Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lblColourScales_ScaleInfo_Name.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblColourScales_ScaleInfo_Name.Location = new System.Drawing.Point(6, 6);
            this.lblColourScales_ScaleInfo_Name.Name = "lblColourScales_ScaleInfo_Name";
            this.lblColourScales_ScaleInfo_Name.Size = new System.Drawing.Size(501, 18);
            this.lblColourScales_ScaleInfo_Name.TabIndex = 0;
            this.lblColourScales_ScaleInfo_Name.Text = "Scale Name";
            // 
            // ColourScaleEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lstvColourScales_AvailableScales);
            this.Controls.Add(this.btnColourScales_ResetAll);
            this.Controls.Add(this.pnlColourScales_ScaleInfo);
            this.Name = "ColourScaleEditor";
            this.Size = new System.Drawing.Size(643, 349);
            this.pnlColourScales_ScaleInfo.ResumeLayout(false);
            this.pnlColourScales_ScaleInfo_Sample.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picColourScales_ScaleInfo_Sample_Sample)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picColourScales_ScaleInfo_ColorScale)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColourScales_ScaleInfo_Max)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numColourScales_ScaleInfo_Min)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lstvColourScales_AvailableScales;
        private System.Windows.Forms.ColumnHeader clmhScaleName;
        private System.Windows.Forms.Button btnColourScales_ResetAll;
        private System.Windows.Forms.Panel pnlColourScales_ScaleInfo;
        private System.Windows.Forms.Panel pnlColourScales_ScaleInfo_Sample;
        private System.Windows.Forms.PictureBox picColourScales_ScaleInfo_Sample_Sample;
        private System.Windows.Forms.Label lblColourScales_ScaleInfo_Sample_SampleHeader;
        private System.Windows.Forms.Button btnColourScales_ScaleInfo_Reset;
        private System.Windows.Forms.PictureBox picColourScales_ScaleInfo_ColorScale;
        private System.Windows.Forms.NumericUpDown numColourScales_ScaleInfo_Max;
        private System.Windows.Forms.NumericUpDown numColourScales_ScaleInfo_Min;
        private System.Windows.Forms.Label lblColourScales_ScaleInfo_Name;
    }
}
