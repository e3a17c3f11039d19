using System;
using System.Windows.Forms;

namespace FFIV_The_Lunarian_Shuffle
{
    /// <summary>
    /// Sets the lowest and highest number of different characters the 13 roles may use, from 1 to
    /// 13. The range control keeps the lowest at or below the highest, so OK always accepts.
    /// </summary>
    public partial class CharacterCounterForm : Form
    {
        public CharacterCounterForm()
        {
            InitializeComponent();
            this.Icon = Properties.Resources.FuSoYa_Portrait;
            CounterRangeControl.CharacterIcon = Properties.Resources.FuSoYa_Front;
            CounterRangeControl.CharacterLabelText = "different characters.";
        }

        public int MinimumCharacters
        {
            get { return CounterRangeControl.Minimum; }
        }

        public int MaximumCharacters
        {
            get { return CounterRangeControl.Maximum; }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
