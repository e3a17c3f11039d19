namespace FFIV_The_Lunarian_Shuffle
{
    partial class CharacterRangeControl
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.PictureBox CharacterPictureBox;
        private System.Windows.Forms.Label BetweenLabel;
        private System.Windows.Forms.NumericUpDown MinimumNumericUpDown;
        private System.Windows.Forms.Label AndLabel;
        private System.Windows.Forms.NumericUpDown MaximumNumericUpDown;
        private System.Windows.Forms.Label CharacterLabel;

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
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.CharacterPictureBox = new System.Windows.Forms.PictureBox();
            this.BetweenLabel = new System.Windows.Forms.Label();
            this.MinimumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.AndLabel = new System.Windows.Forms.Label();
            this.MaximumNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.CharacterLabel = new System.Windows.Forms.Label();
            this.flowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CharacterPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumNumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.AutoSize = true;
            this.flowLayoutPanel1.Controls.Add(this.CharacterPictureBox);
            this.flowLayoutPanel1.Controls.Add(this.BetweenLabel);
            this.flowLayoutPanel1.Controls.Add(this.MinimumNumericUpDown);
            this.flowLayoutPanel1.Controls.Add(this.AndLabel);
            this.flowLayoutPanel1.Controls.Add(this.MaximumNumericUpDown);
            this.flowLayoutPanel1.Controls.Add(this.CharacterLabel);
            this.flowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(385, 63);
            this.flowLayoutPanel1.TabIndex = 0;
            this.flowLayoutPanel1.WrapContents = false;
            // 
            // CharacterPictureBox
            // 
            this.CharacterPictureBox.Location = new System.Drawing.Point(3, 3);
            this.CharacterPictureBox.Name = "CharacterPictureBox";
            this.CharacterPictureBox.Size = new System.Drawing.Size(38, 57);
            this.CharacterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.CharacterPictureBox.TabIndex = 0;
            this.CharacterPictureBox.TabStop = false;
            // 
            // BetweenLabel
            // 
            this.BetweenLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.BetweenLabel.AutoSize = true;
            this.BetweenLabel.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.BetweenLabel.Name = "BetweenLabel";
            this.BetweenLabel.TabIndex = 1;
            this.BetweenLabel.Text = "Between";
            // 
            // MinimumNumericUpDown
            // 
            this.MinimumNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MinimumNumericUpDown.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.MinimumNumericUpDown.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.MinimumNumericUpDown.Name = "MinimumNumericUpDown";
            this.MinimumNumericUpDown.Size = new System.Drawing.Size(50, 26);
            this.MinimumNumericUpDown.TabIndex = 2;
            this.MinimumNumericUpDown.ValueChanged += new System.EventHandler(this.MinimumNumericUpDown_ValueChanged);
            // 
            // AndLabel
            // 
            this.AndLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.AndLabel.AutoSize = true;
            this.AndLabel.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.AndLabel.Name = "AndLabel";
            this.AndLabel.TabIndex = 3;
            this.AndLabel.Text = "and";
            // 
            // MaximumNumericUpDown
            // 
            this.MaximumNumericUpDown.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.MaximumNumericUpDown.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.MaximumNumericUpDown.Maximum = new decimal(new int[] { 13, 0, 0, 0 });
            this.MaximumNumericUpDown.Name = "MaximumNumericUpDown";
            this.MaximumNumericUpDown.Size = new System.Drawing.Size(50, 26);
            this.MaximumNumericUpDown.TabIndex = 4;
            this.MaximumNumericUpDown.Value = new decimal(new int[] { 13, 0, 0, 0 });
            this.MaximumNumericUpDown.ValueChanged += new System.EventHandler(this.MaximumNumericUpDown_ValueChanged);
            // 
            // CharacterLabel
            // 
            this.CharacterLabel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.CharacterLabel.AutoSize = true;
            this.CharacterLabel.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.CharacterLabel.Name = "CharacterLabel";
            this.CharacterLabel.TabIndex = 5;
            // 
            // CharacterRangeControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.flowLayoutPanel1);
            this.Name = "CharacterRangeControl";
            this.Size = new System.Drawing.Size(391, 69);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.flowLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.CharacterPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MinimumNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.MaximumNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
