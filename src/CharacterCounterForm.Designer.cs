namespace FFIV_The_Lunarian_Shuffle
{
    partial class CharacterCounterForm
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label1;
        private CharacterRangeControl CounterRangeControl;
        private System.Windows.Forms.Button OKButton;
        private System.Windows.Forms.Button CancelButton;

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
            this.label1 = new System.Windows.Forms.Label();
            this.CounterRangeControl = new FFIV_The_Lunarian_Shuffle.CharacterRangeControl();
            this.OKButton = new System.Windows.Forms.Button();
            this.CancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F);
            this.label1.Location = new System.Drawing.Point(12, 9);
            this.label1.Name = "label1";
            this.label1.TabIndex = 0;
            this.label1.Text = "The 13 roles of the story will be played by:";
            // 
            // CounterRangeControl
            // 
            this.CounterRangeControl.AbsoluteMinimum = 1;
            this.CounterRangeControl.AutoSize = true;
            this.CounterRangeControl.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.CounterRangeControl.Location = new System.Drawing.Point(12, 36);
            this.CounterRangeControl.Maximum = 13;
            this.CounterRangeControl.Minimum = 1;
            this.CounterRangeControl.Name = "CounterRangeControl";
            this.CounterRangeControl.Size = new System.Drawing.Size(391, 69);
            this.CounterRangeControl.TabIndex = 1;
            // 
            // OKButton
            // 
            this.OKButton.Location = new System.Drawing.Point(247, 116);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 23);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.UseVisualStyleBackColor = true;
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // CancelButton
            // 
            this.CancelButton.Location = new System.Drawing.Point(328, 116);
            this.CancelButton.Name = "CancelButton";
            this.CancelButton.Size = new System.Drawing.Size(75, 23);
            this.CancelButton.TabIndex = 3;
            this.CancelButton.Text = "Cancel";
            this.CancelButton.UseVisualStyleBackColor = true;
            this.CancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            // 
            // CharacterCounterForm
            // 
            this.AcceptButton = this.OKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(415, 151);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.CounterRangeControl);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.CancelButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "CharacterCounterForm";
            this.Text = "Character Counter";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
