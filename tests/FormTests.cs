/*
 * Drives the program's windows by reading their private fields through Get, then showing them,
 * setting controls and asserting on what the controls hold afterwards. Tests that build the main
 * form run inside InTempFolder, because the form reads its saved path from TLSBaseROMPath.txt in
 * the working directory. A modal dialog blocks PerformClick until it closes, so those tests start
 * a WinForms Timer first; its Tick runs inside the dialog's message loop, fills the dialog in and
 * presses a button. The working directory belongs to the whole process, so the assembly attribute
 * turns off parallel test runs.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FFIV_The_Lunarian_Shuffle;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FFIV_The_Lunarian_Shuffle.Tests
{
    /// <summary>
    /// The windows, run as the program runs them: the main form, its saved-path load, and the
    /// two duplicate-character dialogs.
    /// </summary>
    public class FormTests
    {
        /// <summary>
        /// Looks the field up on owner's runtime type, public or not. A wrong name makes GetField
        /// return null, and the call then throws NullReferenceException. A wrong T throws
        /// InvalidCastException. Private fields declared on a base class are not found this way.
        /// </summary>
        internal static T Get<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(owner);
        }

        /// <summary>
        /// Runs Body with a fresh temporary folder as the working directory.
        /// </summary>
        internal static void InTempFolder(Action<string> Body)
        {
            string old = Environment.CurrentDirectory;
            // The GUID in "N" form is 32 hex digits with no dashes, so each run gets its own
            // folder.
            string dir = Path.Combine(Path.GetTempPath(), "tls_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.CurrentDirectory = dir;
            try
            {
                Body(dir);
            }
            finally
            {
                // The old directory is restored before the delete because a folder that is still
                // the current directory may not be removable. The recursive delete also removes
                // everything Body wrote.
                Environment.CurrentDirectory = old;
                Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void StartShowsFirstHelpPageAndEachTopicShowsItsText()
        {
            InTempFolder(dir =>
            {
                using (RandomizerForm form = new RandomizerForm())
                {
                    form.Show();
                    ComboBox selector = Get<ComboBox>(form, "InfoSelectorComboBox");
                    TextBox page = Get<TextBox>(form, "ReadMeTextBox");
                    string[] data = Get<string[]>(form, "ReadMeData");
                    Assert.False(Get<Button>(form, "MakeButton").Enabled);
                    Assert.Equal(data[0], page.Text);
                    Assert.Equal(11, selector.Items.Count);
                    // Walking down from 10 makes every assignment a real change of index, so each
                    // step shows that changing the selection loads the matching page.
                    for (int i = 10; i >= 0; i--)
                    {
                        selector.SelectedIndex = i;
                        Assert.Equal(data[i], page.Text);
                    }
                    // Selecting by item text works too, and the "Hard Mode" item shows a page
                    // starting with "Hard mode".
                    selector.SelectedItem = "Hard Mode";
                    Assert.StartsWith("Hard mode", page.Text);
                }
            });
        }

        /// <summary>
        /// Each row gives the file size, the saved path text and the expected log line. 1000 bytes
        /// fails the size check. 1049088 bytes passes the size check but is rejected as the wrong
        /// ROM. A path into a missing folder, or an empty path, cannot be opened.
        /// </summary>
        [Theory]
        [InlineData(1000, "game.smc", "The input ROM is not the correct size.")]
        [InlineData(1049088, "game.smc", "This is the wrong ROM!")]
        [InlineData(1000, "gone/game.smc", "Unable to open saved file.")]
        [InlineData(1000, "", "Unable to open saved file.")]
        public void SavedPathToAWrongImageLeavesMakeDisabled(int Size, string Saved, string Message)
        {
            InTempFolder(dir =>
            {
                // game.smc is written for every row, so the last two rows fail because of the
                // saved path and not because no file exists.
                File.WriteAllBytes("game.smc", new byte[Size]);
                File.WriteAllText("TLSBaseROMPath.txt", Saved);
                using (RandomizerForm form = new RandomizerForm())
                {
                    form.Show();
                    Assert.Contains(Message, Get<TextBox>(form, "BuildLogTextBox").Text);
                    Assert.False(Get<Button>(form, "MakeButton").Enabled);
                }
            });
        }

        [Fact]
        public void InputROMReadsAnImageThatAnEmulatorHoldsOpen()
        {
            InTempFolder(dir =>
            {
                File.WriteAllBytes("game.smc", new byte[1048576]);
                // The emulator's stream shares only reading, so the form can open the file only if
                // it asks for read access alone.
                using (FileStream emulator = new FileStream("game.smc", FileMode.Open, FileAccess.Read, FileShare.Read))
                using (RandomizerForm form = new RandomizerForm())
                {
                    form.Show();
                    // Mono's file dialog: type the name into its box and press its Open button.
                    OpenFileDialog dialog = Get<OpenFileDialog>(form, "openFileDialog1");
                    dialog.InitialDirectory = dir;
                    // The fields belong to FileDialog, so they are read through
                    // typeof(FileDialog), because the derived OpenFileDialog type would not return
                    // them.
                    Func<string, object> field = name => typeof(FileDialog).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(dialog);
                    Form dialogForm = (Form)field("form");
                    // The timer has to start before the click on the next line, because that click
                    // blocks inside the modal file dialog.
                    Timer timer = new Timer();
                    timer.Interval = 200;
                    timer.Tick += (s, e) =>
                    {
                        // A tick that comes before the dialog is visible just waits for the next
                        // one. Stopping first keeps a later tick from clicking a second time.
                        if (!dialogForm.Visible)
                            return;
                        timer.Stop();
                        ((ComboBox)field("fileNameComboBox")).Text = Path.Combine(dir, "game.smc");
                        ((Button)field("openSaveButton")).PerformClick();
                    };
                    timer.Start();
                    Get<Button>(form, "InputFileButton").PerformClick();
                    // The 1048576-byte file passes the size check and fails the content check.
                    // After that rejection no saved path file is written.
                    Assert.Contains("This is the wrong ROM!", Get<TextBox>(form, "BuildLogTextBox").Text);
                    Assert.False(Get<Button>(form, "MakeButton").Enabled);
                    Assert.False(File.Exists("TLSBaseROMPath.txt"));
                }
            });
        }

        [Fact]
        public void SpecifierPresetsSetTheRangesAndOKAcceptsAValidTotal()
        {
            // The dialog is shown on its own, without the main form, so no temporary folder is
            // needed.
            using (CharacterSpecifierForm dialog = new CharacterSpecifierForm())
            {
                dialog.Show();
                ComboBox presets = Get<ComboBox>(dialog, "PresetsComboBox");
                presets.SelectedItem = "You Spoony Seed!";
                Assert.Equal(6, dialog.CharacterRanges[(int)CharacterID.Edward].Minimum);
                Assert.Equal(13, dialog.CharacterRanges[(int)CharacterID.Edward].Maximum);
                Assert.Equal(3, dialog.CharacterRanges[(int)CharacterID.Kain].Maximum);
                // A preset overwrites the ranges it sets: Edward's 6 to 13 from "You Spoony Seed!"
                // becomes 0 to 1 under "Beard Power".
                presets.SelectedItem = "Beard Power";
                Assert.Equal(1, dialog.CharacterRanges[(int)CharacterID.Tellah].Minimum);
                Assert.Equal(11, dialog.CharacterRanges[(int)CharacterID.Tellah].Maximum);
                Assert.Equal(0, dialog.CharacterRanges[(int)CharacterID.Edward].Minimum);
                Assert.Equal(1, dialog.CharacterRanges[(int)CharacterID.Edward].Maximum);
                // The range control keeps Minimum at or below Maximum.
                dialog.CharacterRanges[(int)CharacterID.Rosa].Minimum = 5;
                // A Maximum of 2, below the Minimum of 5, pulls Minimum down to 2.
                dialog.CharacterRanges[(int)CharacterID.Rosa].Maximum = 2;
                Assert.Equal(2, dialog.CharacterRanges[(int)CharacterID.Rosa].Minimum);
                // The Beard Power ranges, with Rosa at 2 to 2, make a total that OK accepts, so OK
                // sets DialogResult.OK.
                Get<Button>(dialog, "OKButton").PerformClick();
                Assert.Equal(DialogResult.OK, dialog.DialogResult);
            }
        }

        [Fact]
        public void CounterDialogGivesItsNumbersAndCancelFallsBackToNormal()
        {
            InTempFolder(dir =>
            {
                using (RandomizerForm form = new RandomizerForm())
                {
                    form.Show();
                    // The counter dialog is a field of the main form. Its values persist from one
                    // opening to the next, which the checks after Cancel depend on.
                    CharacterCounterForm counter = Get<CharacterCounterForm>(form, "CharacterCounterDialog");
                    CharacterRangeControl range = Get<CharacterRangeControl>(counter, "CounterRangeControl");
                    // Before any change, the counter holds 1 to 13.
                    Assert.Equal(1, counter.MinimumCharacters);
                    Assert.Equal(13, counter.MaximumCharacters);
                    Get<CheckBox>(form, "DuplicateCharactersCheckBox").Checked = true;
                    RadioButton counterButton = Get<RadioButton>(form, "CharacterCounterRadioButton");
                    // The Tick lambda captures pressed, so reassigning it later makes the next
                    // opening press Cancel instead of OK.
                    string pressed = "OKButton";
                    Timer timer = new Timer();
                    timer.Interval = 200;
                    timer.Tick += (s, e) =>
                    {
                        if (!counter.Visible)
                            return;
                        // Maximum is set before Minimum, so the Minimum of 2 never lands above the
                        // Maximum in force.
                        range.Maximum = 4;
                        range.Minimum = 2;
                        Get<Button>(counter, pressed).PerformClick();
                    };
                    timer.Start();
                    // The click blocks until Tick closes the modal counter dialog with OK, which
                    // leaves the counter option checked and holding 2 to 4.
                    counterButton.PerformClick();
                    Assert.True(counterButton.Checked);
                    Assert.Equal(2, counter.MinimumCharacters);
                    Assert.Equal(4, counter.MaximumCharacters);
                    pressed = "CancelButton";
                    counterButton.PerformClick();
                    // The timer is stopped only after the second opening, because that dialog also
                    // needs a tick to close. Cancelling moves the choice back to
                    // NormalDupesRadioButton.
                    timer.Stop();
                    Assert.True(Get<RadioButton>(form, "NormalDupesRadioButton").Checked);
                }
            });
        }
    }
}
