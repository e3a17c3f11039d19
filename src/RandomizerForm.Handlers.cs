/*
 * Keeps the randomizer form's option controls consistent with each other, builds the output file
 * name from the seed and the active options, and reloads a base ROM whose path was saved in a text
 * file. Several handlers change other controls, so one click can set off further CheckedChanged
 * events: unchecking HardMode hides and unchecks SuperHardMode, which in turn re-enables ExtraEXP.
 * UpdateFuSoYaSprite reads MakeButton.Enabled, so the load handler calls it at the end of each
 * outcome to bring the picture in line. The load handler fills OriginalBuffer after the size check
 * and enables MakeButton only once the MD5 check passes.
 */
using FFIV_The_Lunarian_Shuffle.Properties;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace FFIV_The_Lunarian_Shuffle
{
    public partial class RandomizerForm : Form
    {
        private void InfoSelectorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo box items and ReadMeData entries match up by position, so both must list
            // the same topics in the same order.
            this.ReadMeTextBox.Text = this.ReadMeData[this.InfoSelectorComboBox.SelectedIndex];
        }

        private void SeedTextBox_TextChanged(object sender, EventArgs e)
        {
            // Typing a seed ticks UseSeed automatically, so an entered seed takes effect without a
            // separate click.
            if (!this.UseSeedCheckBox.Checked)
                this.UseSeedCheckBox.Checked = true;
        }

        private void HardModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The sprite is refreshed first because it depends on the HardMode state that just
            // changed.
            this.UpdateFuSoYaSprite();
            if (this.HardModeCheckBox.Checked)
            {
                this.SuperHardModeCheckBox.Visible = true;
                return;
            }
            this.SuperHardModeCheckBox.Visible = false;
            // Unchecking here keeps super hard mode from staying active while hidden, and it fires
            // SuperHardModeCheckBox_CheckedChanged, which re-enables ExtraEXP.
            this.SuperHardModeCheckBox.Checked = false;
        }

        /// <summary>
        /// Picks one of three states: ready and hard gives the hurt sprite, ready alone gives the
        /// standing sprite, and not ready (MakeButton disabled) gives the mop sprite with width and
        /// height swapped to 48 by 32.
        /// </summary>
        private void UpdateFuSoYaSprite()
        {
            if (this.MakeButton.Enabled && this.HardModeCheckBox.Checked)
            {
                this.FuSoYaPictureBox.Size = new Size(32, 48);
                this.FuSoYaPictureBox.Image = Resources.FuSoYaHurt;
                return;
            }
            if (this.MakeButton.Enabled)
            {
                this.FuSoYaPictureBox.Size = new Size(32, 48);
                this.FuSoYaPictureBox.Image = Resources.FuSoYaStand;
                return;
            }
            this.FuSoYaPictureBox.Size = new Size(48, 32);
            this.FuSoYaPictureBox.Image = Resources.FuSoYaMop;
        }

        private List<CharacterID> CharactersRemainingByLevel(int Level, List<CharacterID> CharacterOrderList)
        {
            List<CharacterID> characterIDs = new List<CharacterID>(13);
            // A value of 99 keeps that position at any Level up to 99, so only the smaller values
            // ever remove a character.
            List<int> leavingLevels = new List<int>(13)
            {
                13,
                99,
                99,
                21,
                11,
                99,
                26,
                15,
                15,
                99,
                21,
                99,
                49
            };
            // Super hard mode ignores Level and CharacterOrderList and returns fourteen fixed
            // entries instead of the 13 positions checked below.
            if (this.SuperHardModeCheckBox.Checked)
            {
                characterIDs.Add(CharacterID.DKCecil);
                characterIDs.Add(CharacterID.Kain);
                characterIDs.Add(CharacterID.Rydia);
                characterIDs.Add(CharacterID.Tellah);
                characterIDs.Add(CharacterID.Edward);
                characterIDs.Add(CharacterID.Rosa);
                characterIDs.Add(CharacterID.Yang);
                characterIDs.Add(CharacterID.Palom);
                characterIDs.Add(CharacterID.Porom);
                characterIDs.Add(CharacterID.PCecil);
                characterIDs.Add(CharacterID.Cid);
                characterIDs.Add(CharacterID.Edge);
                characterIDs.Add(CharacterID.FuSoYa);
                characterIDs.Add(CharacterID.Golbez);
                return characterIDs;
            }
            // Entry i of leavingLevels pairs with CharacterOrderList[i]; a character is kept while its
            // value is at least Level, so with Level 16 the entries 13, 11 and 15 drop out and ten
            // remain. CharacterOrderList needs at least 13 entries.
            for (int i = 0; i < 13; i++)
            {
                if (leavingLevels[i] >= Level)
                    characterIDs.Add(CharacterOrderList[i]);
            }
            return characterIDs;
        }

        private void AutoFileNameCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // With an automatic name GetOutputFileName never reads the save dialog, so choosing a
            // file is blocked.
            if (this.AutoFileNameCheckBox.Checked)
            {
                this.OutputFileButton.Enabled = false;
                return;
            }
            this.OutputFileButton.Enabled = true;
        }

        private void DebugCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DebugCheckBox.Checked)
            {
                // Debug mode clears and locks the automatic name and the seed controls; unchecking
                // it re-enables them but leaves both boxes unchecked.
                this.AutoFileNameCheckBox.Enabled = false;
                this.AutoFileNameCheckBox.Checked = false;
                this.UseSeedCheckBox.Checked = false;
                this.UseSeedCheckBox.Enabled = false;
                this.SeedTextBox.Enabled = false;
                return;
            }
            this.AutoFileNameCheckBox.Enabled = true;
            this.UseSeedCheckBox.Enabled = true;
            this.SeedTextBox.Enabled = true;
        }

        private string GetOutputFileName(int Seed)
        {
            // For example seed 12345 with hard mode and extra EXP gives "FFIV_TLS_12345HE.smc";
            // otherwise the name last chosen in saveFileDialog1 is returned.
            if (this.AutoFileNameCheckBox.Checked)
            {
                string str = string.Concat("FFIV_TLS_", Seed.ToString());
                str = string.Concat(str, this.GetOptionLetters());
                str = string.Concat(str, ".smc");
                return str;
            }
            return this.saveFileDialog1.FileName;
        }

        /// <summary>
        /// One letter per active option, in the fixed order of the automatic file name.
        /// </summary>
        private string GetOptionLetters()
        {
            string str = "";
            // Super hard is only reachable while hard mode is checked, so an "S" is normally
            // followed by "H".
            if (this.SuperHardModeCheckBox.Checked)
                str = string.Concat(str, "S");
            if (this.HardModeCheckBox.Checked)
                str = string.Concat(str, "H");
            if (this.DuplicateCharactersCheckBox.Checked)
                str = string.Concat(str, "D");
            if (this.ExtraEXPCheckBox.Checked)
                str = string.Concat(str, "E");
            if (this.YtoRunCheckBox.Checked)
                str = string.Concat(str, "Y");
            if (this.ShortCutscenesCheckBox.Checked)
                str = string.Concat(str, "C");
            if (this.GolbezCheckBox.Checked)
                str = string.Concat(str, "G");
            if (this.MatchMusicCheckBox.Checked)
                str = string.Concat(str, "M");
            if (this.RandomNamesCheckBox.Checked)
                str = string.Concat(str, "N");
            return str;
        }
        
        private void DuplicateCharactersCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.DuplicateCharactersCheckBox.Checked)
            {
                // The duplicate sub-options are only shown, never unchecked, so hiding them keeps
                // whatever state they had.
                this.NormalDupesRadioButton.Visible = true;
                this.CharacterCounterRadioButton.Visible = true;
                this.CharacterSpecifierRadioButton.Visible = true;
                this.CombinedNameCheckBox.Visible = true;
                this.RandomNamesCheckBox.Visible = true;
                return;
            }
            this.NormalDupesRadioButton.Visible = false;
            this.CharacterCounterRadioButton.Visible = false;
            this.CharacterSpecifierRadioButton.Visible = false;
            this.CombinedNameCheckBox.Visible = false;
            this.RandomNamesCheckBox.Visible = false;
        }

        private void CharacterCounterRadioButton_Clicked(object sender, EventArgs e)
        {
            this.CharacterCounterDialog.ShowDialog();
            // Closing the dialog any way other than OK falls back to normal duplicates, so this
            // radio button is only left selected after a confirmed setup.
            if (this.CharacterCounterDialog.DialogResult != DialogResult.OK)
                this.NormalDupesRadioButton.Checked = true;
        }

        private void CharacterSpecifierRadioButton_Clicked(object sender, EventArgs e)
        {
            // Entry 13, the fourteenth range, can only be edited while the Golbez option is on.
            if (this.GolbezCheckBox.Checked)
                this.CharacterSpecifierDialog.CharacterRanges[13].Enabled = true;
            else
                this.CharacterSpecifierDialog.CharacterRanges[13].Enabled = false;
            this.CharacterSpecifierDialog.ShowDialog();
            if (this.CharacterSpecifierDialog.DialogResult != DialogResult.OK)
                this.NormalDupesRadioButton.Checked = true;
        }

        private void RandomNamesCheckBox_Click(object sender, EventArgs e)
        {
            // The random and combined naming options are mutually exclusive; each click clears the
            // other box.
            this.CombinedNameCheckBox.Checked = false;
        }

        private void CombinedNameCheckBox_Click(object sender, EventArgs e)
        {
            this.RandomNamesCheckBox.Checked = false;
        }

        private void SuperHardModeCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            if (this.SuperHardModeCheckBox.Checked)
            {
                // Super hard mode forces extra EXP off and locks it; leaving super hard unlocks it
                // without ticking it again.
                this.ExtraEXPCheckBox.Checked = false;
                this.ExtraEXPCheckBox.Enabled = false;
                return;
            }
            this.ExtraEXPCheckBox.Enabled = true;
        }
        
        private void RandomizerForm_Load(object sender, EventArgs e)
        {
            // Without a saved path the form simply starts with no ROM loaded.
            if (!File.Exists("TLSBaseROMPath.txt"))
                return;
            this.BuildLogTextBox.Text = "Trying to load the previouisly used original ROM." + Environment.NewLine;
            try
            {
                string romFilePath = File.ReadAllText("TLSBaseROMPath.txt");
                // Opening the stream before the size check means a missing or unreadable file ends
                // in the handler below.
                FileStream fileStream = new FileStream(romFilePath, FileMode.Open, FileAccess.Read);
                long ROMFileLength = new FileInfo(romFilePath).Length;
                int ROMFileHeaderSize = 0;
                // 1049088 is 1048576 plus 512 bytes; that leading block is skipped by the Seek
                // below and removed from the length, so the buffer always holds 1048576 bytes.
                if (ROMFileLength == 1049088)
                {
                    ROMFileHeaderSize = 512;
                    ROMFileLength -= 512L;
                }
                else
                {
                    if (ROMFileLength != 1048576)
                    {
                        // A wrong size returns before OriginalBuffer is set or the hash check
                        // runs.
                        this.BuildLogTextBox.Text += "The input ROM is not the correct size.";
                        fileStream.Close();
                        this.InputFileButton.ForeColor = Color.Firebrick;
                        this.UpdateFuSoYaSprite();
                        return;
                    }
                }
                fileStream.Seek(ROMFileHeaderSize, SeekOrigin.Begin);
                this.OriginalBuffer = new byte[ROMFileLength];
                // The whole image is read with one call into a buffer sized to the stripped
                // length.
                fileStream.Read(this.OriginalBuffer, 0, (int)ROMFileLength);
                fileStream.Close();
                this.BuildLogTextBox.Text += "Opened input ROM: " + Environment.NewLine + romFilePath + Environment.NewLine;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is ArgumentException)
            {
                // Any of the three caught exception types, such as a missing or locked path, ends
                // the load with MakeButton disabled.
                this.BuildLogTextBox.Text += "Unable to open saved file." + Environment.NewLine;
                this.MakeButton.Enabled = false;
                this.InputFileButton.ForeColor = Color.Firebrick;
                this.UpdateFuSoYaSprite();
                return;
            }
            // Each of the 16 hash bytes becomes two lowercase hex digits, giving a 32-character
            // string compared exactly against the expected value.
            byte[] hash = MD5.Create().ComputeHash(this.OriginalBuffer, 0, this.OriginalBuffer.Length);
            StringBuilder strROMMD5 = new StringBuilder();
            for (int i = 0; i < hash.Length; i++)
            {
                strROMMD5.Append(hash[i].ToString("x2"));
            }
            if (strROMMD5.ToString() != "27d02a4f03e172e029c9b82ac3db79f7")
            {
                this.BuildLogTextBox.Text += "This is the wrong ROM!" + Environment.NewLine + "Make sure you're using a version 1.1 ROM.";
                // In debug mode both hashes are printed so a mismatch can be compared by eye.
                if (this.DebugCheckBox.Checked)
                {
                    this.BuildLogTextBox.Text += Environment.NewLine + Environment.NewLine + "This file's MD5 is: " + Environment.NewLine +
                        strROMMD5.ToString() + Environment.NewLine + "The expected MD5 is: " + Environment.NewLine + "27d02a4f03e172e029c9b82ac3db79f7";
                }
                this.MakeButton.Enabled = false;
                this.InputFileButton.ForeColor = Color.Firebrick;
                this.UpdateFuSoYaSprite();
                return;
            }
            this.InputFileButton.ForeColor = SystemColors.ControlText;
            this.MakeButton.Enabled = true;
            this.UpdateFuSoYaSprite();
            // After a successful load the input button is disabled, so the checked ROM cannot be
            // swapped from this form.
            this.InputFileButton.Enabled = false;
            this.BuildLogTextBox.Text += Environment.NewLine + "Success!";
        }

        protected override void Dispose(bool disposing)
        {
            // components holds the designer-created resources and is disposed only on an explicit
            // Dispose, not during finalization.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
