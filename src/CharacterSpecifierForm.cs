/*
 * Lets the user give each of fourteen character types a minimum and maximum count, using
 * CharacterRangeControl instances laid out in the designer. The dialog closes with DialogResult.OK
 * only when those counts can fill thirteen slots. The constructor gathers the controls into
 * CharacterRanges and sets their icons and label text. The preset handler rewrites their Minimum
 * and Maximum in bulk, and the OK handler sums across CharacterRanges to validate. The preset
 * resets and the validation both walk this one list, so a control left out of it is neither reset
 * nor counted.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace FFIV_The_Lunarian_Shuffle
{
    public partial class CharacterSpecifierForm : Form
    {
        /// <summary>
        /// Every range control on the form, in a fixed order from the dark knight through Golbez. A
        /// control added to the layout must also be added here, or the preset loops won't reset it
        /// and the OK totals won't count it.
        /// </summary>
        public List<CharacterRangeControl> CharacterRanges;

        public CharacterSpecifierForm()
        {
            // InitializeComponent must run first because it creates the controls that the
            // following lines add and configure; before it runs, those fields are still null.
            InitializeComponent();
            CharacterRanges = new List<CharacterRangeControl>();
            CharacterRanges.Add(DKCecilRangeControl);
            CharacterRanges.Add(KainRangeControl);
            CharacterRanges.Add(RydiaRangeControl);
            CharacterRanges.Add(TellahRangeControl);
            CharacterRanges.Add(EdwardRangeControl);
            CharacterRanges.Add(RosaRangeControl);
            CharacterRanges.Add(YangRangeControl);
            CharacterRanges.Add(PalomRangeControl);
            CharacterRanges.Add(PoromRangeControl);
            CharacterRanges.Add(PCecilRangeControl);
            CharacterRanges.Add(CidRangeControl);
            CharacterRanges.Add(EdgeRangeControl);
            CharacterRanges.Add(FuSoYaRangeControl);
            CharacterRanges.Add(GolbezRangeControl);

            DKCecilRangeControl.CharacterIcon = Properties.Resources.Cecil1_Front;
            KainRangeControl.CharacterIcon = Properties.Resources.Kain_Front;
            RydiaRangeControl.CharacterIcon = Properties.Resources.Rydia1_Front;
            TellahRangeControl.CharacterIcon = Properties.Resources.Tellah_Front;
            EdwardRangeControl.CharacterIcon = Properties.Resources.Edward_Front;
            RosaRangeControl.CharacterIcon = Properties.Resources.Rosa_Front;
            YangRangeControl.CharacterIcon = Properties.Resources.Yang_Front;
            PalomRangeControl.CharacterIcon = Properties.Resources.Palom_Front;
            PoromRangeControl.CharacterIcon = Properties.Resources.Porom_Front;
            PCecilRangeControl.CharacterIcon = Properties.Resources.Cecil2_Front;
            CidRangeControl.CharacterIcon = Properties.Resources.Cid_Front;
            EdgeRangeControl.CharacterIcon = Properties.Resources.Edge_Front;
            FuSoYaRangeControl.CharacterIcon = Properties.Resources.FuSoYa_Front;

            DKCecilRangeControl.CharacterLabelText = "Dark Knights.";
            KainRangeControl.CharacterLabelText = "Kains.";
            RydiaRangeControl.CharacterLabelText = "Rydias.";
            TellahRangeControl.CharacterLabelText = "Tellahs.";
            EdwardRangeControl.CharacterLabelText = "Edwards.";
            RosaRangeControl.CharacterLabelText = "Rosas.";
            YangRangeControl.CharacterLabelText = "Yangs.";
            PalomRangeControl.CharacterLabelText = "Paloms.";
            PoromRangeControl.CharacterLabelText = "Poroms.";
            PCecilRangeControl.CharacterLabelText = "Paladins.";
            CidRangeControl.CharacterLabelText = "Cids.";
            EdgeRangeControl.CharacterLabelText = "Edges.";
            FuSoYaRangeControl.CharacterLabelText = "FuSoYas.";
            GolbezRangeControl.CharacterLabelText = "Golbezes.";
        }

        /// <summary>
        /// Handles both SelectedIndexChanged and SelectedValueChanged, so a single pick can run it
        /// twice. Each branch first resets every control in CharacterRanges and then sets fixed
        /// values, so a repeat run, or a switch from another preset, gives the same result with
        /// nothing carried over. Presets are matched on the displayed Text, so renaming an item in
        /// the designer's list without changing the string here makes that choice do nothing.
        /// </summary>
        private void PresetsComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (PresetsComboBox.Text == "Reset to Default")
            {
                foreach (var character in CharacterRanges)
                {
                    character.Minimum = 0;
                    character.Maximum = 13;
                }
            }
            else
            {
                // Zeroes the maximum of seven controls and leaves the other seven at 0 to 13, so
                // the OK check sees a total maximum of 7 × 13 = 91.
                if (PresetsComboBox.Text == "Mages Only")
                {
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 13;
                    }
                    DKCecilRangeControl.Maximum = 0;
                    KainRangeControl.Maximum = 0;
                    EdwardRangeControl.Maximum = 0;
                    YangRangeControl.Maximum = 0;
                    PCecilRangeControl.Maximum = 0;
                    CidRangeControl.Maximum = 0;
                    EdgeRangeControl.Maximum = 0;
                }
                else if (PresetsComboBox.Text == "Physical Characters Only")
                {
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 13;
                    }
                    RydiaRangeControl.Maximum = 0;
                    TellahRangeControl.Maximum = 0;
                    RosaRangeControl.Maximum = 0;
                    PalomRangeControl.Maximum = 0;
                    PoromRangeControl.Maximum = 0;
                    FuSoYaRangeControl.Maximum = 0;
                    GolbezRangeControl.Maximum = 0;
                }
                else if (PresetsComboBox.Text == "You Spoony Seed!")
                {
                    // Caps every control at 3, then lifts Edward to 6 to 13; the OK totals become
                    // minimum 6 and maximum 13 × 3 + 13 = 52.
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 3;
                    }
                    EdwardRangeControl.Minimum = 6;
                    EdwardRangeControl.Maximum = 13;
                }
                else if (PresetsComboBox.Text == "Beard Power")
                {
                    // Caps all at 1, then lets three controls range from 1 to 11; the totals are
                    // minimum 3 and maximum 11 × 1 + 3 × 11 = 44.
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 1;
                    }
                    TellahRangeControl.Maximum = 11;
                    CidRangeControl.Maximum = 11;
                    FuSoYaRangeControl.Maximum = 11;
                    TellahRangeControl.Minimum = 1;
                    CidRangeControl.Minimum = 1;
                    FuSoYaRangeControl.Minimum = 1;

                }
                else if (PresetsComboBox.Text == "The Cream of the Crop")
                {
                    // Nine controls are zeroed, leaving five open at 13, for a total maximum of
                    // 65.
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 13;
                    }
                    DKCecilRangeControl.Maximum = 0;
                    TellahRangeControl.Maximum = 0;
                    EdwardRangeControl.Maximum = 0;
                    YangRangeControl.Maximum = 0;
                    PalomRangeControl.Maximum = 0;
                    PoromRangeControl.Maximum = 0;
                    CidRangeControl.Maximum = 0;
                    FuSoYaRangeControl.Maximum = 0;
                    GolbezRangeControl.Maximum = 0;
                }
                else if (PresetsComboBox.Text == "The Other Guys")
                {
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 13;
                    }
                    RydiaRangeControl.Maximum = 0;
                    RosaRangeControl.Maximum = 0;
                    KainRangeControl.Maximum = 0;
                    PCecilRangeControl.Maximum = 0;
                    EdgeRangeControl.Maximum = 0;
                }
                else if (PresetsComboBox.Text == "Lunarian Family")
                {
                    // Everything is zeroed first, so only four controls stay open: the total
                    // maximum is 7 + 7 + 13 + 13 = 40, with minimum 0.
                    foreach (var character in CharacterRanges)
                    {
                        character.Minimum = 0;
                        character.Maximum = 0;
                    }
                    DKCecilRangeControl.Maximum = 7;
                    PCecilRangeControl.Maximum = 7;
                    FuSoYaRangeControl.Maximum = 13;
                    GolbezRangeControl.Maximum = 13;
                }
            }
        }

        private void OKButton_Click(object sender, EventArgs e)
        {
            // Sums the bounds over all fourteen controls, including the one the designer disables.
            // It accepts only if the minimums fit into 13 slots and the maximums can cover 13;
            // exactly 13 on either side passes. With the defaults, the minimum is 0 and the
            // maximum is 14 × 13 = 182. Because OKButton is the form's AcceptButton, pressing
            // Enter runs these checks too.
            int totalMinimum = 0;
            int totalMaximum = 0;
            foreach (var character in CharacterRanges)
            {
                totalMinimum += character.Minimum;
                totalMaximum += character.Maximum;
            }

            if (totalMinimum > 13)
            {
                MessageBox.Show("There are only 13 characters in the game!" + Environment.NewLine +
                    "Your minimum characters must total 13 or less.", "Too many characters.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Returning without setting DialogResult leaves the dialog open so the user can
                // adjust the ranges.
                return;
            }
            else if (totalMaximum < 13)
            {
                MessageBox.Show("You must fill all 13 characters!" + Environment.NewLine +
                    "Your maximum characters must total 13 or more.", "Too few characters.", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            else
            {
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        private void CancelButton_Click(object sender, EventArgs e)
        {
            // Sets Cancel explicitly so the caller can tell a dismissal from an accepted
            // configuration.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
