using System;
using System.Drawing;
using System.Windows.Forms;

namespace FFIV_The_Lunarian_Shuffle
{
    /// <summary>
    /// A character's picture with "Between [minimum] and [maximum] [label]". The two boxes run
    /// from AbsoluteMinimum to 13, and the control keeps Minimum at or below Maximum: raising
    /// Minimum past Maximum raises Maximum with it, and lowering Maximum below Minimum lowers
    /// Minimum.
    /// </summary>
    public partial class CharacterRangeControl : UserControl
    {
        public CharacterRangeControl()
        {
            InitializeComponent();
        }

        public int AbsoluteMinimum
        {
            get { return (int)this.MinimumNumericUpDown.Minimum; }
            set
            {
                this.MinimumNumericUpDown.Minimum = value;
                this.MaximumNumericUpDown.Minimum = value;
            }
        }

        public int Minimum
        {
            get { return (int)this.MinimumNumericUpDown.Value; }
            set { this.MinimumNumericUpDown.Value = value; }
        }

        public int Maximum
        {
            get { return (int)this.MaximumNumericUpDown.Value; }
            set { this.MaximumNumericUpDown.Value = value; }
        }

        public Image CharacterIcon
        {
            get { return this.CharacterPictureBox.Image; }
            set { this.CharacterPictureBox.Image = value; }
        }

        public string CharacterLabelText
        {
            get { return this.CharacterLabel.Text; }
            set { this.CharacterLabel.Text = value; }
        }

        private void MinimumNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.MaximumNumericUpDown.Value < this.MinimumNumericUpDown.Value)
                this.MaximumNumericUpDown.Value = this.MinimumNumericUpDown.Value;
        }

        private void MaximumNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.MinimumNumericUpDown.Value > this.MaximumNumericUpDown.Value)
                this.MinimumNumericUpDown.Value = this.MaximumNumericUpDown.Value;
        }
    }
}
