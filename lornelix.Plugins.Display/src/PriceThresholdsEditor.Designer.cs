namespace lornelix.Plugins.Display
{
	partial class PriceThresholdsEditor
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

		#region Component Designer generated code

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			lornelix.Plugins.Display.PriceThreshold priceThreshold1 = new lornelix.Plugins.Display.PriceThreshold();
			System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("Test Threshold 01");
			System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("Test Threshold 02");
			this.btnCreate = new System.Windows.Forms.Button();
			this.btnDelete = new System.Windows.Forms.Button();
			this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.pnlThresholds = new System.Windows.Forms.Panel();
			this.pnlThresholdSettings = new System.Windows.Forms.Panel();
			this.lblInstructions = new System.Windows.Forms.Label();
			this.priceThresholdEditor = new lornelix.Plugins.Display.PriceThresholdEditor();
			this.spltSelectorSettings = new System.Windows.Forms.Splitter();
			this.lstvPriceThresholds = new System.Windows.Forms.ListView();
			this.clmhName = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
			this.pnlThresholds.SuspendLayout();
			this.pnlThresholdSettings.SuspendLayout();
			this.SuspendLayout();
			// 
			// btnCreate
			// 
			this.btnCreate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnCreate.Location = new System.Drawing.Point(3, 208);
			this.btnCreate.Name = "btnCreate";
			this.btnCreate.Size = new System.Drawing.Size(74, 24);
			this.btnCreate.TabIndex = 2;
			this.btnCreate.Text = "Create";
			this.btnCreate.UseVisualStyleBackColor = true;
			this.btnCreate.Click += new System.EventHandler(this.btnCreate_Click);
			// 
			// btnDelete
			// 
			this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnDelete.Enabled = false;
			this.btnDelete.Location = new System.Drawing.Point(83, 208);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new System.Drawing.Size(74, 24);
			this.btnDelete.TabIndex = 4;
			this.btnDelete.Text = "Delete";
			this.btnDelete.UseVisualStyleBackColor = true;
			this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
			// 
			// errorProvider
			// 
			this.errorProvider.ContainerControl = this;
			// 
			// pnlThresholds
			// 
			this.pnlThresholds.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.pnlThresholds.Controls.Add(this.pnlThresholdSettings);
			this.pnlThresholds.Controls.Add(this.spltSelectorSettings);
			this.pnlThresholds.Controls.Add(this.lstvPriceThresholds);
			this.pnlThresholds.Location = new System.Drawing.Point(0, 0);
			this.pnlThresholds.Name = "pnlThresholds";
			this.pnlThresholds.Size = new System.Drawing.Size(578, 203);
			this.pnlThresholds.TabIndex = 6;
			// 
			// pnlThresholdSettings
			// 
			this.pnlThresholdSettings.Controls.Add(this.lblInstructions);
			this.pnlThresholdSettings.Controls.Add(this.priceThresholdEditor);
			this.pnlThresholdSettings.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pnlThresholdSettings.Location = new System.Drawing.Point(159, 0);
			this.pnlThresholdSettings.MinimumSize = new System.Drawing.Size(350, 200);
			this.pnlThresholdSettings.Name = "pnlThresholdSettings";
			this.pnlThresholdSettings.Size = new System.Drawing.Size(419, 203);
			this.pnlThresholdSettings.TabIndex = 6;
			// 
			// lblInstructions
			// 
			this.lblInstructions.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblInstructions.Location = new System.Drawing.Point(3, 93);
			this.lblInstructions.Name = "lblInstructions";
			this.lblInstructions.Size = new System.Drawing.Size(413, 107);
			this.lblInstructions.TabIndex = 7;
			this.lblInstructions.Text = "Changing thresholds here will automatically change them for all other deSide users.\r\n\r\nAssociate thresholds with charts under the \"Chart Settings\" tab.";
			// 
			// priceThresholdEditor
			// 
			this.priceThresholdEditor.ChangedEventEnabled = true;
			this.priceThresholdEditor.Location = new System.Drawing.Point(3, 3);
			this.priceThresholdEditor.Name = "priceThresholdEditor";
			priceThreshold1.Colour = System.Drawing.Color.Black;
			priceThreshold1.ColourAsString = "Black";
			priceThreshold1.ID = "35b6c7b1-c4e1-43c0-8556-e8a12f815b7c";
			priceThreshold1.Name = "";
			priceThreshold1.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.priceThresholdEditor.PriceThreshold = priceThreshold1;
			this.priceThresholdEditor.PriceThreshold_Colour = System.Drawing.Color.Black;
			this.priceThresholdEditor.PriceThreshold_Name = "";
			this.priceThresholdEditor.PriceThreshold_Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.priceThresholdEditor.Size = new System.Drawing.Size(215, 87);
			this.priceThresholdEditor.TabIndex = 6;
			this.priceThresholdEditor.Visible = false;
			this.priceThresholdEditor.Changed += new System.EventHandler(this.priceThresholdEditor_Changed);
			// 
			// spltSelectorSettings
			// 
			this.spltSelectorSettings.BackColor = System.Drawing.SystemColors.Control;
			this.spltSelectorSettings.Location = new System.Drawing.Point(157, 0);
			this.spltSelectorSettings.Margin = new System.Windows.Forms.Padding(2);
			this.spltSelectorSettings.Name = "spltSelectorSettings";
			this.spltSelectorSettings.Size = new System.Drawing.Size(2, 203);
			this.spltSelectorSettings.TabIndex = 2;
			this.spltSelectorSettings.TabStop = false;
			// 
			// lstvPriceThresholds
			// 
			this.lstvPriceThresholds.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.clmhName});
			this.lstvPriceThresholds.Dock = System.Windows.Forms.DockStyle.Left;
			this.lstvPriceThresholds.FullRowSelect = true;
			this.lstvPriceThresholds.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.lstvPriceThresholds.HideSelection = false;
			this.lstvPriceThresholds.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
			listViewItem1,
			listViewItem2});
			this.lstvPriceThresholds.Location = new System.Drawing.Point(0, 0);
			this.lstvPriceThresholds.MultiSelect = false;
			this.lstvPriceThresholds.Name = "lstvPriceThresholds";
			this.lstvPriceThresholds.Size = new System.Drawing.Size(157, 203);
			this.lstvPriceThresholds.TabIndex = 1;
			this.lstvPriceThresholds.UseCompatibleStateImageBehavior = false;
			this.lstvPriceThresholds.View = System.Windows.Forms.View.Details;
			this.lstvPriceThresholds.SelectedIndexChanged += new System.EventHandler(this.lstvPriceThresholds_SelectedIndexChanged);
			// 
			// clmhName
			// 
			this.clmhName.Text = "Name";
			this.clmhName.Width = 100;
			// 
			// PriceThresholdsEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pnlThresholds);
			this.Controls.Add(this.btnDelete);
			this.Controls.Add(this.btnCreate);
			this.Name = "PriceThresholdsEditor";
			this.Size = new System.Drawing.Size(578, 235);
			((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
			this.pnlThresholds.ResumeLayout(false);
			this.pnlThresholdSettings.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		private System.Windows.Forms.Button btnCreate;
		private System.Windows.Forms.Button btnDelete;
		private System.Windows.Forms.ErrorProvider errorProvider;
		private System.Windows.Forms.Panel pnlThresholds;
		private System.Windows.Forms.Panel pnlThresholdSettings;
		private System.Windows.Forms.Label lblInstructions;
		private PriceThresholdEditor priceThresholdEditor;
		private System.Windows.Forms.Splitter spltSelectorSettings;
		private System.Windows.Forms.ListView lstvPriceThresholds;
		private System.Windows.Forms.ColumnHeader clmhName;
	}
}
