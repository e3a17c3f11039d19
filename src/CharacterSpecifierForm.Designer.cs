namespace FFIV_The_Lunarian_Shuffle
{
    partial class CharacterSpecifierForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private CharacterRangeControl FuSoYaRangeControl;
        private CharacterRangeControl EdwardRangeControl;
        private CharacterRangeControl RosaRangeControl;
        private CharacterRangeControl TellahRangeControl;
        private CharacterRangeControl RydiaRangeControl;
        private CharacterRangeControl KainRangeControl;
        private CharacterRangeControl DKCecilRangeControl;
        private CharacterRangeControl YangRangeControl;
        private CharacterRangeControl PalomRangeControl;
        private CharacterRangeControl PoromRangeControl;
        private CharacterRangeControl PCecilRangeControl;
        private CharacterRangeControl CidRangeControl;
        private CharacterRangeControl EdgeRangeControl;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox PresetsComboBox;
        private System.Windows.Forms.Button CancelButton;
        private System.Windows.Forms.Button OKButton;
        private CharacterRangeControl GolbezRangeControl;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CharacterSpecifierForm));
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.EdwardRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.RosaRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.TellahRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.RydiaRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.KainRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.DKCecilRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.YangRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.PalomRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.PoromRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.PCecilRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.CidRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.EdgeRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.GolbezRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.FuSoYaRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.label1 = new System.Windows.Forms.Label();
            this.PresetsComboBox = new System.Windows.Forms.ComboBox();
            this.CancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.EdwardRangeControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.RosaRangeControl, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.TellahRangeControl, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.RydiaRangeControl, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.KainRangeControl, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.DKCecilRangeControl, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.YangRangeControl, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.PalomRangeControl, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.PoromRangeControl, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.PCecilRangeControl, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.CidRangeControl, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.EdgeRangeControl, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.GolbezRangeControl, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.FuSoYaRangeControl, 0, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(794, 525);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // EdwardRangeControl
            // 
            this.EdwardRangeControl.AbsoluteMinimum = 0;
            this.EdwardRangeControl.AutoSize = true;
            this.EdwardRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EdwardRangeControl.Location = new System.Drawing.Point(3, 153);
            this.EdwardRangeControl.Maximum = 13;
            this.EdwardRangeControl.Minimum = 0;
            this.EdwardRangeControl.Name = "EdwardRangeControl";
            this.EdwardRangeControl.Size = new System.Drawing.Size(391, 69);
            this.EdwardRangeControl.TabIndex = 5;
            // 
            // RosaRangeControl
            // 
            this.RosaRangeControl.AbsoluteMinimum = 0;
            this.RosaRangeControl.AutoSize = true;
            this.RosaRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RosaRangeControl.Location = new System.Drawing.Point(400, 153);
            this.RosaRangeControl.Maximum = 13;
            this.RosaRangeControl.Minimum = 0;
            this.RosaRangeControl.Name = "RosaRangeControl";
            this.RosaRangeControl.Size = new System.Drawing.Size(391, 69);
            this.RosaRangeControl.TabIndex = 4;
            // 
            // TellahRangeControl
            // 
            this.TellahRangeControl.AbsoluteMinimum = 0;
            this.TellahRangeControl.AutoSize = true;
            this.TellahRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.TellahRangeControl.Location = new System.Drawing.Point(400, 78);
            this.TellahRangeControl.Maximum = 13;
            this.TellahRangeControl.Minimum = 0;
            this.TellahRangeControl.Name = "TellahRangeControl";
            this.TellahRangeControl.Size = new System.Drawing.Size(391, 69);
            this.TellahRangeControl.TabIndex = 3;
            // 
            // RydiaRangeControl
            // 
            this.RydiaRangeControl.AbsoluteMinimum = 0;
            this.RydiaRangeControl.AutoSize = true;
            this.RydiaRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RydiaRangeControl.Location = new System.Drawing.Point(3, 78);
            this.RydiaRangeControl.Maximum = 13;
            this.RydiaRangeControl.Minimum = 0;
            this.RydiaRangeControl.Name = "RydiaRangeControl";
            this.RydiaRangeControl.Size = new System.Drawing.Size(391, 69);
            this.RydiaRangeControl.TabIndex = 2;
            // 
            // KainRangeControl
            // 
            this.KainRangeControl.AbsoluteMinimum = 0;
            this.KainRangeControl.AutoSize = true;
            this.KainRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.KainRangeControl.Location = new System.Drawing.Point(400, 3);
            this.KainRangeControl.Maximum = 13;
            this.KainRangeControl.Minimum = 0;
            this.KainRangeControl.Name = "KainRangeControl";
            this.KainRangeControl.Size = new System.Drawing.Size(391, 69);
            this.KainRangeControl.TabIndex = 1;
            // 
            // DKCecilRangeControl
            // 
            this.DKCecilRangeControl.AbsoluteMinimum = 0;
            this.DKCecilRangeControl.AutoSize = true;
            this.DKCecilRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.DKCecilRangeControl.Location = new System.Drawing.Point(3, 3);
            this.DKCecilRangeControl.Maximum = 13;
            this.DKCecilRangeControl.Minimum = 0;
            this.DKCecilRangeControl.Name = "DKCecilRangeControl";
            this.DKCecilRangeControl.Size = new System.Drawing.Size(391, 69);
            this.DKCecilRangeControl.TabIndex = 0;
            // 
            // YangRangeControl
            // 
            this.YangRangeControl.AbsoluteMinimum = 0;
            this.YangRangeControl.AutoSize = true;
            this.YangRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.YangRangeControl.Location = new System.Drawing.Point(3, 228);
            this.YangRangeControl.Maximum = 13;
            this.YangRangeControl.Minimum = 0;
            this.YangRangeControl.Name = "YangRangeControl";
            this.YangRangeControl.Size = new System.Drawing.Size(391, 69);
            this.YangRangeControl.TabIndex = 6;
            // 
            // PalomRangeControl
            // 
            this.PalomRangeControl.AbsoluteMinimum = 0;
            this.PalomRangeControl.AutoSize = true;
            this.PalomRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PalomRangeControl.Location = new System.Drawing.Point(400, 228);
            this.PalomRangeControl.Maximum = 13;
            this.PalomRangeControl.Minimum = 0;
            this.PalomRangeControl.Name = "PalomRangeControl";
            this.PalomRangeControl.Size = new System.Drawing.Size(391, 69);
            this.PalomRangeControl.TabIndex = 7;
            // 
            // PoromRangeControl
            // 
            this.PoromRangeControl.AbsoluteMinimum = 0;
            this.PoromRangeControl.AutoSize = true;
            this.PoromRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PoromRangeControl.Location = new System.Drawing.Point(3, 303);
            this.PoromRangeControl.Maximum = 13;
            this.PoromRangeControl.Minimum = 0;
            this.PoromRangeControl.Name = "PoromRangeControl";
            this.PoromRangeControl.Size = new System.Drawing.Size(391, 69);
            this.PoromRangeControl.TabIndex = 8;
            // 
            // PCecilRangeControl
            // 
            this.PCecilRangeControl.AbsoluteMinimum = 0;
            this.PCecilRangeControl.AutoSize = true;
            this.PCecilRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.PCecilRangeControl.Location = new System.Drawing.Point(400, 303);
            this.PCecilRangeControl.Maximum = 13;
            this.PCecilRangeControl.Minimum = 0;
            this.PCecilRangeControl.Name = "PCecilRangeControl";
            this.PCecilRangeControl.Size = new System.Drawing.Size(391, 69);
            this.PCecilRangeControl.TabIndex = 9;
            // 
            // CidRangeControl
            // 
            this.CidRangeControl.AbsoluteMinimum = 0;
            this.CidRangeControl.AutoSize = true;
            this.CidRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CidRangeControl.Location = new System.Drawing.Point(3, 378);
            this.CidRangeControl.Maximum = 13;
            this.CidRangeControl.Minimum = 0;
            this.CidRangeControl.Name = "CidRangeControl";
            this.CidRangeControl.Size = new System.Drawing.Size(391, 69);
            this.CidRangeControl.TabIndex = 10;
            // 
            // EdgeRangeControl
            // 
            this.EdgeRangeControl.AbsoluteMinimum = 0;
            this.EdgeRangeControl.AutoSize = true;
            this.EdgeRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.EdgeRangeControl.Location = new System.Drawing.Point(400, 378);
            this.EdgeRangeControl.Maximum = 13;
            this.EdgeRangeControl.Minimum = 0;
            this.EdgeRangeControl.Name = "EdgeRangeControl";
            this.EdgeRangeControl.Size = new System.Drawing.Size(391, 69);
            this.EdgeRangeControl.TabIndex = 11;
            // 
            // GolbezRangeControl
            // 
            this.GolbezRangeControl.AbsoluteMinimum = 0;
            this.GolbezRangeControl.AutoSize = true;
            this.GolbezRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.GolbezRangeControl.Enabled = false;
            this.GolbezRangeControl.Location = new System.Drawing.Point(400, 453);
            this.GolbezRangeControl.Maximum = 13;
            this.GolbezRangeControl.Minimum = 0;
            this.GolbezRangeControl.Name = "GolbezRangeControl";
            this.GolbezRangeControl.Size = new System.Drawing.Size(391, 69);
            this.GolbezRangeControl.TabIndex = 13;
            // 
            // FuSoYaRangeControl
            // 
            this.FuSoYaRangeControl.AbsoluteMinimum = 0;
            this.FuSoYaRangeControl.AutoSize = true;
            this.FuSoYaRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.FuSoYaRangeControl.Location = new System.Drawing.Point(3, 453);
            this.FuSoYaRangeControl.Maximum = 13;
            this.FuSoYaRangeControl.Minimum = 0;
            this.FuSoYaRangeControl.Name = "FuSoYaRangeControl";
            this.FuSoYaRangeControl.Size = new System.Drawing.Size(391, 69);
            this.FuSoYaRangeControl.TabIndex = 12;
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.label1);
            this.flowLayoutPanel1.Controls.Add(this.PresetsComboBox);
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(300, 537);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
            this.flowLayoutPanel1.Size = new System.Drawing.Size(197, 58);
            this.flowLayoutPanel1.TabIndex = 13;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(29, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(138, 19);
            this.label1.TabIndex = 0;
            this.label1.Text = "Preset Configurations";
            // 
            // PresetsComboBox
            // 
            this.PresetsComboBox.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.PresetsComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PresetsComboBox.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.PresetsComboBox.FormattingEnabled = true;
            this.PresetsComboBox.Items.AddRange(new object[] {
            "Reset to Default",
            "Mages Only",
            "Physical Characters Only",
            "You Spoony Seed!",
            "Beard Power",
            "The Cream of the Crop",
            "The Other Guys",
            "Lunarian Family"});
            this.PresetsComboBox.Location = new System.Drawing.Point(6, 25);
            this.PresetsComboBox.Name = "PresetsComboBox";
            this.PresetsComboBox.Size = new System.Drawing.Size(185, 27);
            this.PresetsComboBox.TabIndex = 13;
            this.PresetsComboBox.SelectedIndexChanged += new System.EventHandler(this.PresetsComboBox_SelectedIndexChanged);
            this.PresetsComboBox.SelectedValueChanged += new System.EventHandler(this.PresetsComboBox_SelectedIndexChanged);
            // 
            // CancelButton
            // 
            this.CancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.CancelButton.Location = new System.Drawing.Point(707, 566);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 5;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.OKButton.Location = new System.Drawing.Point(626, 566);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 4;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CharacterSpecifierForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(794, 601);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.flowLayoutPanel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterSpecifierForm";
            this.Text = "CharacterSpecifierForm";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
