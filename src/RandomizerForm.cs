using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Security.Cryptography;

namespace FFIV_The_Lunarian_Shuffle
{
    public partial class RandomizerForm : Form
    {
        /// <summary>
        /// Holds the game data with any 512-byte header removed; it is set only after a size check,
        /// and the make button is enabled only after the checksum also matches.
        /// </summary>
        private byte[] OriginalBuffer;
        /// <summary>
        /// Help text for the information panel, indexed the same way as the selector's items.
        /// </summary>
        private string[] ReadMeData;

        private CharacterCounterForm CharacterCounterDialog;
        private CharacterSpecifierForm CharacterSpecifierDialog;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel3;
        private System.Windows.Forms.CheckBox HardModeCheckBox;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel2;
        private System.Windows.Forms.Button InputFileButton;
        private System.Windows.Forms.Button OutputFileButton;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanel1;
        private System.Windows.Forms.TextBox SeedTextBox;
        private System.Windows.Forms.CheckBox UseSeedCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ReadMeLabel;
        private System.Windows.Forms.TextBox BuildLogTextBox;
        private System.Windows.Forms.ComboBox InfoSelectorComboBox;
        private System.Windows.Forms.TextBox ReadMeTextBox;
        private System.Windows.Forms.CheckBox DebugCheckBox;
        private System.Windows.Forms.Button MakeButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.PictureBox FuSoYaPictureBox;
        private System.Windows.Forms.CheckBox ShortCutscenesCheckBox;
        private System.Windows.Forms.CheckBox YtoRunCheckBox;
        private System.Windows.Forms.CheckBox DuplicateCharactersCheckBox;
        private System.Windows.Forms.CheckBox ExtraEXPCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox AutoFileNameCheckBox;
        private System.Windows.Forms.RadioButton NormalDupesRadioButton;
        private System.Windows.Forms.RadioButton CharacterCounterRadioButton;
        private System.Windows.Forms.RadioButton CharacterSpecifierRadioButton;
        private System.Windows.Forms.CheckBox GolbezCheckBox;
        private System.Windows.Forms.CheckBox CombinedNameCheckBox;
        private System.Windows.Forms.CheckBox MatchMusicCheckBox;
        private System.Windows.Forms.CheckBox RandomNamesCheckBox;
        private System.Windows.Forms.CheckBox SuperHardModeCheckBox;


        public RandomizerForm()
        {
            InitializeComponent();

            // One entry per help topic; the combo box index picks which entry is shown, so this
            // count must match the number of combo box items.
            ReadMeData = new string[11];

            // The newline is kept in a short local only to make the long help strings below easier
            // to build.
            string S = Environment.NewLine;

            ReadMeData[0] = "This randomizer will take in a FF2 USA v1.1 ROM and turn it into something... very " +
                "different!" + S + S + "The following aspects of the game will be randomized:" +
                S + " - Which character corresponds to whom." +
                S + " - Which items are sold in which shops." +
                S + " - Which items are found in which chests." +
                S + "- The level each character learns each spell." +
                S + "- The equipment each character has when they join the party." +
                S + S + "Also, the extra combat commands and the extra combat consumable items found in the " +
                "\"Hard Type\" version of the game have been restored." + S + S + "And that's all you really need to " +
                "know!  If you want to get serious about things, you can find some more detailed information via the drop " +
                "down menu." + S + S + "If you enjoy this randomizer, send me some love (and maybe some bits?) at my " +
                "Twitch channel:" + S + "https://channel.example/wren " + S + S + "Enjoy," + S + "- Wren!";

            ReadMeData[1] = "This randomizer REQUIRES a Final Fantasy 2 USA v1.1 ROM.  It will likely be named:" + S + "  " +
                "\"Final Fantasy II (U) (V1.1).smc\"" + S + S +
                "Use the Input ROM button to locate that rom." + S +
                "Use the Output ROM button to tell the program where to put the randomized ROM." + S +
                "Click the \"Make it!\" button to start creation." + S + S +
                "You can specify a number to \"seed\" the randomizer; two players using the same seed will get the " +
                "same random characters, items, and spells." + S + S + "There is also a Hard Mode available." + S + S +
                "The Debug checkbox will tell you some details about the ROM created, but it will refuse to use a " +
                "given seed or report the seed used (to discourage cheating in a race)." + S + S +
                "\"Duplicate Characters\" will permit the same character to take on multiple roles in the game, " +
                "instead of merely reordering them.  There are variations available that give you more control over the " +
                "characters." + S + S + "\"Shorter Cutscenes\" will remove about 40 minutes' worth of cutscene " +
                "content from the game; most scenes are pantomimed, many characters walk faster, and some unneccessary " +
                "transitions are removed." + S + S + "\"Hold Y to Run\" will make the Y button a dash button.  " +
                "Like other Squaresoft games, you cannot dash on the overworld, though." + S + S +
                "Normally, the game will divide the experience won during a battle among all living " +
                "party members.  \"Maximum Experience Sharing\" disables this, greatly increasing your experience " +
                "gain if you make use of your whole party.";

            ReadMeData[2] = "Items have been altered slightly: " +
                S + " - Some items that weren't intended to appear in shops have had a proper " +
                "price tag placed on them. " + S + " - Items that can only be used once are now marked as " +
                "\"unique,\" meaning that they can't show up in shops and can only appear in one chest, maximum. " +
                S + " - \"Evil\" swords in the later game can now also be equipped by Dark Knight Cecil. " +
                S + " - Dark Knight Cecil can now equip the heavy armors that the official Instruction " +
                "Booklet claims he can." + S + " - Most combat consumable items have icons next to " +
                "their names to indicate whether they are offensive or buffing items. " +
                S + S + "Treasure chests usually follow these rules: " + S + " - Chests that are \"along the " +
                "way\" can't be great. " + S + " - Chests that are \"out of the way\" can't be " +
                "terrible. " + S + " - Chests in treasure rooms can be either great or terrible. " + 
                S + " - Chests guarded by monsters are guaranteed to be okay, and can " +
                "be great." + S + " --- Guarded chests also cannot contain GP. " + S + " --- Guarded chests " +
                "must contain equipment, unless the original contained (or was in a group that " +
                "contained) a consumable." + S + " - Chests in dungeons can contain items from " +
                "further along in the game than chests in towns do. " + S + " - Equipment exclusive " +
                "to a small number of characters will not appear past the point where all its users " +
                "have left the party. " + S + " - 15% of chests contain GP instead of an item. " + S + " - The final " +
                "dungeon's chests all contain items, not GP.";

            ReadMeData[3] = "Characters have been changed slightly: " +
                S + " - Characters that leave the party and return will keep the equipment they left with. "+S+" - The Legend "+
                "Sword, as well as the Excalbur if you complete that sidequest, can be equipped only by the person "+
                "who KluYa blesses at the top of Mount Ordeals (and any duplicates of that character). " +
                S + S + " - Characters will join at the level the character they're replacing would have. " +
                S + " --- All characters therefore have level data down to level 1 now. " + S + " - Yang's level table past " +
                "level 60 has had its (probably) erroneous 0's filled with small numbers. " + S + " - Paladin Cecil's level " +
                "1 stats have been reduced to be more in line with his allies. " + S + " --- His stats " +
                "return to their usual amounts by level 10. " + S + " --- His HP returns to its usual amount " +
                "by level 45. " + S + S + " - If Rydia is a child, she will turn into an adult after leaving and "+
                "rejoining the party." + S + " --- If Rydia replaces both the Dark Knight and the Paladin, she will switch her "+
                "age at Mt. Ordeals.";

            ReadMeData[4] = "Some special commands have been changed to make them work as you'd " +
                "expect: " + S + " - Twin works only if there are two Paloms and/or Poroms to cast it." +
                S + " --- If Duplicate Characters is enabled, the first two twins by party order (middle, " +
                "top, bottom, upper middle, lower middle) will be used for any Twin command issued." + S + " - A " +
                "character with Cover no longer needs to be the \"main character\" for the battle's agility " +
                "scaling purposes. " + S + " --- Instead, whoever has taken Cecil's place in the plot will be " +
                "the \"main character\" the game scales everything's speed by." + S + " - The random portion of " +
                "damage from Dark Wave and Kick now scales properly." + S + " --- It's still weaker than the " +
                "Fight command against low defense enemies." + S + " --- It deals between half and all of " +
                "the damage a \"low damage roll\" Fight command would have done to a 0 defense target, regardless " +
                "of how many targets it hits, the defense power of those targets, or your front/back row " +
                "position." + S + S + "Spells are slightly different:  " + S + " - FuSoYa learns spells as he gains " +
                "levels." + S + " - Which level each character learns each spell at is randomized between -5 and +5 levels. " +
                S + " - Summon orbs for Rydia may appear in chests. " + S + " - Tellah's initial magic is randomly selected." +
                S + " --- Level 2 Black magic is rarer than the other possibilities.";

            ReadMeData[5] = "Some scripted fights have been changed to avoid breaking the game: " + S +
                " - The \"Kick fight\" at the top of Mt. Hobbs will not result in a game over even if Yang's replacement " +
                "loses. " + S + " - Dark Knight's attack is much weaker. " + S + S +
                " If Cecil has a special role in a fight (attack Yang, use the Crystal, etc), the character taking " +
                "his place in the story will need to do that instead." + S + S + " If Kain is not present for Valvalis, she " +
                "will have 50% of her usual HP.  This convenience is removed in Hard Mode.";

            ReadMeData[6] = "Hard mode makes the randomized items and spells less likely to be useful: " +
                S + " - Shops sell fewer types of items, randomly selected from 1 up to their usual amounts. " +
                S + " - 40% of chests contain GP instead of 15%. " + S + " - The final dungeon's chests are no longer " +
                "exempt from containing GP. " + S + " - Spells are learned between +0 and +5 levels from the base, " +
                "rather than from -5 to +5." + S + " - Tellah cannot start with level 2 Black magic." + S + " - " +
                "Characters are more likely to be missing pieces of armor when they join." + S + " - If Duplicate " +
                "Characters is enabled, the 5 usual endgame characters are 50% less likely to " +
                "appear in each role." + S + S + " Super Hard Mode has all the features of Hard Mode, as well as " +
                "the following:" + S + " - The game will give you equipment regardless of whether your party has " +
                "members who can use it." + S + " - Every chest and plot award for items has a 1 as its \"minimum " +
                "goodness.\"  Items you find will still be appropriate to the current section of the game, but even the " + 
                "most out-of-the-way chests could contain a Cure2 or some simple ammo." + S + " - The \"cures just one " +
                "status effect\" items are back in the game, wasting a lot of your item drops." + S + " - Half of all learned " +
                "spells have their spell learning levels rolled between + 0 and + 39 levels instead of the usual Hard " +
                "Mode + 0 to + 6." + S + " - Tellah fails to learn 1 / 3 of the spells he is supposed to learn at the top of " +
                "Mt. Ordeals." + S + " - Tellah's replacement joins the party at level 10 instead of level 20." + S + " - The most " +
                "items a shop can roll are between 1 and 4." + S + " - Gold chests contain less GP." + S + " - The \"Maximum " +
                "Experience Sharing\" option is disabled.";

            ReadMeData[7] = "Golbez, should you choose to use him, is a Dark Mage." + S +
                "He can equip the same things Dark Knight Cecil can, he can use the Dark Wave ability, and he can cast " + 
                "Black magic." + S + S + " As a durable but low damage character, I suggest giving him the " +
                "Black Sword, since it increases both his Agility and Wisdom." + S + S + "If Golbez joins your " +
                "party, someone else will take his place as the main villain!" + S +
                "The combat art is untouched, though, due to engine limitations in the Shadow fight.";

            ReadMeData[8] = "If you feel like the randomizer has made a fight impossible, here are some tips:" + S + S +
                "The main character's fight against his/her past self is hard for a mage.  Buy, find, or fight " +
                "enemies for a Cure1 potion, and hope for low damage rolls." + S + S + "Unknown to most casual " +
                "players, the fight against Yang ends early when the main character uses the Fight command after 2 " +
                "kicks.  Otherwise, you must deal 4000 damage." + S + S + "Without Kain, Valvalis will always have " +
                "50% physical and perfect magic evasion.  Use physical attacks, plus Berserk if you have it, and " +
                "prepare for a long fight.";

            ReadMeData[9] = "The items that have been restored from the \"Hard Type\" version of the game have " +
                "gone by many different names by different translators, and I, too, had to make my own " +
                "selections." + S + S + "Damage:" + S + "*Molotov: Level 1 Fire spell." + S + "*Inferno: Level 2 " +
                "Fire spell." + S + "*ColdWind: Level 1 Ice spell." + S + "*Blizzard: Level 2 Ice spell." + S + "*ZeusRage: " +
                "Level 1 Lightning spell." + S + "*ThorRage: Level 2 Lightning spell." + S + "*GaiaDrum: Medium damage " +
                "Quake spell." + S + "*Stardust: Medium damage Comet spell." + S + "*FireBomb: Fire damage " +
                "proportional to your current HP." + S + "* Boreas: Ice damage proportional to your current HP." +
                S + "* Lit-Bolt: Lightning damage proportional to your current HP." + S + "* Kamikaze: Suicide damage " +
                "equal to your current HP." + S + "* Grimoire: Summons a random Summoned Monster." + S + S +
                "Debuffs:" + S + "* HrGlass1: Medium duration Stop on all enemies." + S + "* HrGlass2: Long duration " +
                "Stop on all enemies." + S + "* HrGlass3: Extra long duration Stop on all enemies." + S + "* MuteBell: " +
                "Casts Mute on all enemies." + S + "* SilkWeb: Powerful Slow on all enemies." + S + "* Coffin: " +
                "Single target Death spell." + S + "[] UniHorn: Removes all allies' Sleep, Paralysis, Confuse, and Berserk." +
                S + S + "Buffs:" + S + "[] Bacchus: Berserks the user." + S + "# Hermes: Hastes the user." + S +
                "o Illusion: Gives the user Blink." + S + "o StarVeil: Medium duration Wall on the user." + S +
                "o MoonVeil: Long duration perfect physical damage immuniy as well as Wall on the user." + S + S +
                "Summoner Orbs:" + S + "o Imp: Deals miniscule damage to one target." + S + "o Bomb: Deals " +
                "damage proportional to your current HP to one target.  Does not kill you." + S + "o Mage: " +
                "Deals medium damage and inflicts Paralyze on one target." + S + "o Coctrice: Inflicts Stone, Slow " +
                "Petrify, and Slightly Faster Petrify all at once, and also deals miniscule damage to one " +
                "target." + S + S + "Other:" + S + " Alarm: Summons the rarest enemy set you could have encountered " +
                "on your current square. " + S + "* Vampire: Casts a medium strength Drain." + S + "* Succubus: Casts " +
                "a medium strength Psych." + S + "  AgApple: Gives +50 Max HP." + S + "  AuApple: Gives +100 Max HP." +
                S + "  SomaDrop: Gives +10 Max MP." + S + "o Bestiary: Casts Peep on the target." + S + "  DwfBread: " +
                "Casts Sight.  Is delicious." + S + "  Exit: Casts the Exit spell.";

            ReadMeData[10] = "Most of the work on The Lunarian Shuffle was done by me, Wren!. " +
                "You can check out my work, watch my speed runs, thank " +
                "me with donations, or even ask me to do something for you, all at my Twitch channel:" + S +
                " http://channel.example/wren " + S + S + "TealKite created FF4kster, a FF4 ROM editing tool that was invaluable " +
                "to learning where the data to be randomized was located, as well as implementing other fixes.  " +
                "TealKite also assisted by answering questions about why the game broke on many of the " +
                "occasions that it did." + S + " FF4kster can be obtained at: http://www.romhacking.net/utilities/914/ " +
                S + S + "QuietOboe contributed some continuity fixes and major bugfix patches, such as the title screen " +
                "text and the Twin command." + S + S + "Orbit512 provided most of the Y to run patch." + S + S +
                "zpk41 ( http://channel.example/zpk41 ) and his friend Tomlin created some otherwise missing art for " +
                "Golbez.";

            // Selecting index 0 shows the first help page when the form opens.
            InfoSelectorComboBox.SelectedIndex = 0;

            // A single tooltip object serves every control; the 15-second pop delay leaves time to
            // read the longer hints.
            ToolTip tt = new ToolTip();
            tt.AutoPopDelay = 15000;
            tt.InitialDelay = 300;
            tt.ReshowDelay = 300;
            // ShowAlways lets the hints appear even when the form is not the active window.
            tt.ShowAlways = true;

            tt.SetToolTip(InputFileButton, "Load the original US Version 1.1 ROM.");
            tt.SetToolTip(OutputFileButton, "Specify where to put the new ROM.  You still have to click \"Make It\" " +
                "afterward!");
            tt.SetToolTip(YtoRunCheckBox, "Makes your character move faster in towns and dungeons if you hold Y.");
            tt.SetToolTip(UseSeedCheckBox, "When this box is checked, the number in the box to the left will be used as " +
                "the basis of the randomization." + S + "Otherwise, a random one will be selected.");
            tt.SetToolTip(DebugCheckBox, "Logs some extra information about the created ROM." + S +
                "To prevent abuse in races, the randomizer will use a secret seed."); 
            tt.SetToolTip(HardModeCheckBox, "Hard Mode makes the game much harder!  Check the left information panel " +
                "for details.");
            tt.SetToolTip(SuperHardModeCheckBox, "Super Hard Mode is not for everyone.  Characters may learn spells very " +
                "late, equipment no longer tries to be relevant to your party, and more.");
            tt.SetToolTip(DuplicateCharactersCheckBox, "Allows the same character to replace multiple other characters." +
                S + "Opens up options for more elaborate character challenges.");
            tt.SetToolTip(NormalDupesRadioButton, "The default character duplication." + S +
                "All characters are equally likely in all positions.");
            tt.SetToolTip(CharacterCounterRadioButton, "Opens a window to set limits on how many unique characters to use." + S +
                "Handy for solo character challenges and the like.");
            tt.SetToolTip(CharacterSpecifierRadioButton, "Opens a window to set limits on how many of EACH character to use." + S +
                "No mage runs, armies of Edwards, and similar challanges await.");
            tt.SetToolTip(ExtraEXPCheckBox, "Makes the game give the full experience for the battle to all party members, " +
                "instead of dividing it." + S + "This makes gaining levels MUCH faster.");
            tt.SetToolTip(ShortCutscenesCheckBox, "Replaces the usual plot with a trimmed down and pantomimed version." + S + "Makes the " +
                "game about 40 minutes faster.");
            tt.SetToolTip(AutoFileNameCheckBox, "Saves the output ROM to a file name based on the randomization " +
                "seed the and options selected." + S + "The file will be in the working directory of this randomizer.");
            tt.SetToolTip(GolbezCheckBox, "Allows Golbez to appear as one of your party members!" + S +
                "The game's villain will be replaced by someone not in your party.");
            tt.SetToolTip(CombinedNameCheckBox, "Distinguishes characters by changing their names based on who they " +
                "replace." + S + "For example, if FuSoYa replaces Rosa, he'll be named FuRoSa.");
            tt.SetToolTip(RandomNamesCheckBox, "Distinguishes characters by giving each one a random name." + S +
                "For example, one Rydia may be named Terra while the other is Yuna.");
            tt.SetToolTip(MatchMusicCheckBox, "Changes the game's music to match the characters' new positions.");
            
            // Both dialogs are created once with the form and reused, so settings made in them
            // last between openings.
            CharacterCounterDialog = new CharacterCounterForm();
            CharacterSpecifierDialog = new CharacterSpecifierForm();
        }


        private void InputFileButton_Click(object sender, EventArgs e)
        {
            openFileDialog1.Filter = "SNES ROM|*.smc;*.sfc;*.fig";
            openFileDialog1.Title = "Final Fantasy II (U) (V1.1)";
            

            DialogResult dio;
            dio = openFileDialog1.ShowDialog();
            // Cancel, Abort and None all count as "no file chosen"; the make button is disabled so
            // a build cannot start from a buffer that was never checked.
            if ((dio == DialogResult.Cancel) || (dio == DialogResult.Abort) || (dio == DialogResult.None))
            {
                //Cancel, stop, whatever.
                BuildLogTextBox.Text = "Canceled.";
                MakeButton.Enabled = false;
                InputFileButton.ForeColor = Color.Firebrick;
                UpdateFuSoYaSprite();
                return;
            }

            //Try to read the file.
            System.IO.Stream STR;
            try
            {
                System.IO.FileStream fileREAD = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open);
                // The length comes from FileInfo rather than the stream; the cast to int holds for
                // the two accepted sizes, which both fit easily.
                int FileLength = (int)new System.IO.FileInfo(openFileDialog1.FileName).Length;
                int offset = 0;

                // A headered dump is exactly 512 bytes longer than the bare 1048576-byte image
                // (1048576 + 512 = 1049088), so only these two sizes are accepted and every other
                // length is rejected before anything is read.
                if (FileLength == 1049088)
                {
                    // Skipping the header makes OriginalBuffer start at the first byte of game
                    // data, so the checksum below and every later offset line up the same way for
                    // headered and unheadered files.
                    offset = 512; // x200, for the 512-byte header.
                    // FileLength becomes 1048576 in both accepted cases, which sizes the buffer
                    // and the read below.
                    FileLength -= 512;
                }
                else if (FileLength != 1048576)
                {
                    //Wrong number of bytes in the game.
                    BuildLogTextBox.Text = "The input ROM is not the correct size.";
                    // The stream is closed by hand on this early return, since nothing else
                    // disposes of it.
                    fileREAD.Close();
                    InputFileButton.ForeColor = Color.Firebrick;
                    UpdateFuSoYaSprite();
                    return;
                }

                // Seek past the header (offset 512) or stay at 0, then read exactly FileLength
                // bytes into a fresh buffer.
                fileREAD.Seek(offset, System.IO.SeekOrigin.Begin);
                OriginalBuffer = new byte[FileLength];
                STR = fileREAD;
                STR.Read(OriginalBuffer, 0, FileLength);
                STR.Close();

                BuildLogTextBox.Text = "Opened input ROM: " + Environment.NewLine + openFileDialog1.FileName + 
                    Environment.NewLine;
            }
            catch (System.IO.FileNotFoundException)
            {
                // Only a missing file is caught here; the log is replaced and the make button
                // disabled, just as on cancel.
                BuildLogTextBox.Text = "Unable to open file: " + Environment.NewLine + openFileDialog1.FileName + 
                    Environment.NewLine;
                MakeButton.Enabled = false;
                InputFileButton.ForeColor = Color.Firebrick;
                UpdateFuSoYaSprite();
                return;
            }

            // Check eligibility.
            byte[] Hash;
            // Hash the whole buffer that was just loaded; this runs only after the size check and
            // the read both succeeded.
            Hash = MD5.Create().ComputeHash(OriginalBuffer, 0, OriginalBuffer.Count());
            StringBuilder Strang = new StringBuilder();
            // Each byte becomes two lowercase hex digits, giving a 32-character string that is
            // compared as plain text with the expected value.
            for (int i = 0; i < Hash.Length; i++)
                Strang.Append(Hash[i].ToString("x2"));
            
                // The digest is taken over the header-free buffer, so a headered and an unheadered
                // copy of the same game give the same result; any other digest stops here with
                // MakeButton disabled.
                if (Strang.ToString() != "27d02a4f03e172e029c9b82ac3db79f7")
            {
                BuildLogTextBox.Text = "This is the wrong ROM!" + Environment.NewLine + 
                    "Make sure you're using a version 1.1 ROM.";
                // The actual and expected digests are shown only in debug mode.
                if (DebugCheckBox.Checked)
                {
                    BuildLogTextBox.Text += Environment.NewLine + Environment.NewLine + "This file's MD5 is: " +
                        Environment.NewLine + Strang.ToString() + Environment.NewLine + "The expected MD5 is: " +
                        Environment.NewLine + "27d02a4f03e172e029c9b82ac3db79f7";
                }
                MakeButton.Enabled = false;
                InputFileButton.ForeColor = Color.Firebrick;
                UpdateFuSoYaSprite();
                return;
            }

            //Yep, that's the right one.
            InputFileButton.ForeColor = SystemColors.ControlText;
            MakeButton.Enabled = true;
            UpdateFuSoYaSprite();
            // The input button is turned off after a verified load, so OriginalBuffer is only ever
            // replaced by a file that passed both the size and the checksum checks.
            InputFileButton.Enabled = false;
            BuildLogTextBox.Text += Environment.NewLine + "Success!";

            try
            {
                // The path is written relative to the working directory; a failure here is
                // reported in the log but does not undo the successful load.
                System.IO.File.WriteAllText("TLSBaseROMPath.txt", openFileDialog1.FileName);
            }
            catch (System.IO.IOException)
            {
                BuildLogTextBox.Text += Environment.NewLine + "However, saving TLSBaseROMPath.txt failed.";
            }

            return;

        }

        private void OutputFileButton_Click(object sender, EventArgs e)
        {
            saveFileDialog1.Filter = "SNES ROM|*.smc";
            saveFileDialog1.Title = "Where to place your randomized ROM";


            DialogResult dio;
            dio = saveFileDialog1.ShowDialog();

            // A cancelled dialog still leaves a usable output name, so a build can proceed without
            // choosing a file.
            if ((dio == DialogResult.Cancel) || (dio == DialogResult.Abort) || (dio == DialogResult.None))
            {
                //Cancel, stop, whatever.
                BuildLogTextBox.Text = "Canceled; using default file name.";
                saveFileDialog1.FileName = "FFIV_LunarianShuffle_PlayMe.smc";
            }
            else if (saveFileDialog1.FileName == "")
            {
                BuildLogTextBox.Text = "Blank file name; using default.";
                saveFileDialog1.FileName = "FFIV_LunarianShuffle_PlayMe.smc";
            }

            // This replaces the whole log text, including the "Canceled" or "Blank file name"
            // message set just above.
            BuildLogTextBox.Text = "Set output name: " + Environment.NewLine + saveFileDialog1.FileName + Environment.NewLine;
        }

        private void MakeButton_Click(object sender, EventArgs e)
        {
            BuildLogTextBox.Text = "Starting to build ROM." + Environment.NewLine;
            System.IO.StreamWriter logWriter;
            // A seed is used only when the box is checked and the text parses as an Int32;
            // otherwise a fresh seed is drawn.
            if (UseSeedCheckBox.Checked)
            {
                int SeedNum;
                if (Int32.TryParse(SeedTextBox.Text, out SeedNum))
                {
                    BuildLogTextBox.AppendText(MakeRando(SeedNum));
                }
                else
                {
                    BuildLogTextBox.Text += "Unable to read seed.  Will make a new one." + Environment.NewLine;
                    BuildLogTextBox.AppendText(MakeRando());
                }
            }
            else
            {
                int SeedNum = new Random().Next(1000000000);
                BuildLogTextBox.AppendText(MakeRando());
            }
            // The sprite is switched to its action image at a fixed 32 by 48 size after the build
            // text has been appended.
            FuSoYaPictureBox.Size = new Size(32, 48);
            FuSoYaPictureBox.Image = Properties.Resources.FuSoYaAct;

            try
            {
                int SeedNum;
                // Outside debug mode, a seed box that parses as a number picks the log name from
                // GetOutputFileName; otherwise the log goes next to the chosen output file. The
                // check looks only at the box text, not at UseSeedCheckBox.
                if ((DebugCheckBox.Checked == false) && Int32.TryParse(SeedTextBox.Text, out SeedNum))
                {
                    // The false argument makes the log overwrite any existing file of that name.
                    logWriter = new System.IO.StreamWriter(this.GetOutputFileName(SeedNum) + "_log.txt", false);
                }
                else
                {
                    logWriter = new System.IO.StreamWriter(saveFileDialog1.FileName + "_log.txt", false);
                }
            }
            catch (System.IO.IOException)
            {
                // If the log cannot be opened, the build output stays on screen and this method
                // returns without writing anything.
                BuildLogTextBox.Text += "Unable to write a log file." + Environment.NewLine;
                return;
            }
            // The log holds exactly the text in the build log box at this point, so it includes
            // the lines MakeRando returned.
            logWriter.Write(BuildLogTextBox.Text);
            logWriter.Close();

        }

        /// <summary>
        /// The overload without a seed draws a number in the range 0 to 999,999,999 and passes it
        /// to the seeded overload, so both paths build the same way.
        /// </summary>
        private string MakeRando()
        {
            int SeedNum = new Random().Next(1000000000);
            return MakeRando(SeedNum);
        }

        /// <summary>
        /// Builds the randomized image from a copy of OriginalBuffer and writes it to
        /// GetOutputFileName(SeedNum). Every draw comes from one generator seeded with SeedNum, in a
        /// fixed order, so one seed with one set of options always gives the same image.
        /// </summary>
        private string MakeRando(int SeedNum)
        {
            string S = Environment.NewLine;
            Random RNG = new Random(SeedNum);
            StringBuilder Log = new StringBuilder();
            // The details go into the log only in debug mode, which never reports the seed.
            StringBuilder Details = new StringBuilder();

            byte[] ROM = ROMPatcher.PatchOriginal(OriginalBuffer, Properties.Resources.PatchData);
            if (this.ShortCutscenesCheckBox.Checked)
                ROM = ROMPatcher.PatchOriginal(ROM, Properties.Resources.PatchDataFastCutscenes);
            FFIVCharacter.Initialize(ROM);

            List<StoryRole> Roles = GetStoryRoles();
            List<CharacterID> CharacterOrderList = ChooseCharacterOrder(RNG);
            WriteCharacters(ROM, Roles, CharacterOrderList, RNG, Log, Details);

            if (this.DebugCheckBox.Checked)
                Log.Append(Details.ToString());
            else
                Log.Append("Seed: " + SeedNum + S + "Options: " + GetOptionLetters() + S);
            string FileName = GetOutputFileName(SeedNum);
            try
            {
                System.IO.File.WriteAllBytes(FileName, ROM);
                Log.Append("Wrote the randomized ROM: " + S + FileName + S);
            }
            catch (System.IO.IOException)
            {
                Log.Append("Unable to write the randomized ROM: " + S + FileName + S);
            }
            return Log.ToString();
        }

        private const int CharacterRecords = 0x7A900;
        private const int LevelUpPointers = 0x7B500;
        private const int LevelUpBank = 0x70000;
        private const int InitialEquipment = 0x7AB00;
        private const int CommandBlocks = 0x9FD55;
        private const int DefaultNames = 0x7A710;
        private const int VillainNameSlot = 0x0C;
        private const int NPCSprites = 0x97000;
        private const int NPCSpriteCount = 511;
        private const byte AdultRydiaNPCSprite = 0x0B;
        private const int GolbezJob = 0x0F;
        /// <summary>
        /// Super Hard's level 10 Tellah table is 50 bytes longer than his role's space, so it goes
        /// into the room after the level-up data, which ends at 0x7C3C7 (free room unverified).
        /// </summary>
        private const int LongLevelUpSpace = 0x7C3C8;

        /// <summary>
        /// One of the 13 roles of the original story: who first played it, the level its player
        /// joins at, its character record, its actors (the joining instances, first one first),
        /// its own level-up space and its name slot.
        /// </summary>
        private class StoryRole
        {
            public CharacterID Original;
            public int JoinLevel;
            public int Record;
            public int[] Actors;
            public int LevelUpSpace;
            public int LevelUpSpaceLength;
            public int NameSlot;

            public StoryRole(CharacterID SetOriginal, int SetJoinLevel, int SetRecord, int[] SetActors, int SetLevelUpSpace, int SetNameSlot)
            {
                Original = SetOriginal;
                JoinLevel = SetJoinLevel;
                Record = SetRecord;
                Actors = SetActors;
                LevelUpSpace = SetLevelUpSpace;
                // The space holds the levels after the original join level up to 70, then 8 bytes.
                LevelUpSpaceLength = (70 - SetJoinLevel) * 5 + 8;
                NameSlot = SetNameSlot;
            }
        }

        /// <summary>
        /// The roles in CharacterID order. PCecil shares DKCecil's name slot, and his role comes
        /// later, so the Paladin's name is the one written there.
        /// </summary>
        private List<StoryRole> GetStoryRoles()
        {
            List<StoryRole> Roles = new List<StoryRole>(13);
            Roles.Add(new StoryRole(CharacterID.DKCecil, 10, 0x00, new int[] { 1 }, 0x7B528, 0x00));
            Roles.Add(new StoryRole(CharacterID.Kain, 10, 0x01, new int[] { 2, 15, 20 }, 0x7B65C, 0x01));
            Roles.Add(new StoryRole(CharacterID.Rydia, 1, 0x02, new int[] { 3, 17 }, 0x7B790, 0x02));
            Roles.Add(new StoryRole(CharacterID.Tellah, 20, 0x03, new int[] { 4, 10, 12 }, 0x7B8F1, 0x03));
            Roles.Add(new StoryRole(CharacterID.Edward, 5, 0x04, new int[] { 5 }, 0x7B9F3, 0x04));
            Roles.Add(new StoryRole(CharacterID.Rosa, 10, 0x05, new int[] { 6, 16 }, 0x7BB40, 0x05));
            Roles.Add(new StoryRole(CharacterID.Yang, 10, 0x06, new int[] { 7, 13 }, 0x7BC74, 0x06));
            Roles.Add(new StoryRole(CharacterID.Palom, 10, 0x07, new int[] { 8 }, 0x7BDA8, 0x07));
            Roles.Add(new StoryRole(CharacterID.Porom, 10, 0x08, new int[] { 9 }, 0x7BEDC, 0x08));
            Roles.Add(new StoryRole(CharacterID.PCecil, 1, 0x09, new int[] { 11 }, 0x7C010, 0x00));
            Roles.Add(new StoryRole(CharacterID.Cid, 20, 0x0A, new int[] { 14 }, 0x7C171, 0x09));
            Roles.Add(new StoryRole(CharacterID.Edge, 25, 0x0B, new int[] { 18 }, 0x7C273, 0x0A));
            Roles.Add(new StoryRole(CharacterID.FuSoYa, 50, 0x0C, new int[] { 19 }, 0x7C35C, 0x0B));
            // Tellah's replacement joins at level 10 in Super Hard Mode.
            if (this.SuperHardModeCheckBox.Checked)
                Roles[(int)CharacterID.Tellah].JoinLevel = 10;
            return Roles;
        }

        /// <summary>
        /// Fisher-Yates shuffle with the run's generator.
        /// </summary>
        private static void Shuffle<T>(List<T> ShuffleMe, Random RNG)
        {
            for (int i = ShuffleMe.Count - 1; i > 0; i--)
            {
                int j = RNG.Next(i + 1);
                T temp = ShuffleMe[i];
                ShuffleMe[i] = ShuffleMe[j];
                ShuffleMe[j] = temp;
            }
        }

        /// <summary>
        /// Returns the 13 characters who play the roles, index = role. Golbez is a candidate only
        /// with his box checked.
        /// </summary>
        private List<CharacterID> ChooseCharacterOrder(Random RNG)
        {
            List<CharacterID> Candidates = new List<CharacterID>(14);
            for (int i = 0; i < 13; i++)
                Candidates.Add((CharacterID)i);
            if (this.GolbezCheckBox.Checked)
                Candidates.Add(CharacterID.Golbez);
            List<CharacterID> Order = new List<CharacterID>(13);

            if (!this.DuplicateCharactersCheckBox.Checked)
            {
                // A plain reordering; with Golbez one candidate is left out.
                Shuffle(Candidates, RNG);
                Order.AddRange(Candidates.Take(13));
            }
            else if (this.CharacterCounterRadioButton.Checked)
            {
                int Count = RNG.Next(this.CharacterCounterDialog.MinimumCharacters, this.CharacterCounterDialog.MaximumCharacters + 1);
                Shuffle(Candidates, RNG);
                List<CharacterID> Chosen = Candidates.Take(Count).ToList();
                // Each chosen character plays at least one role.
                Order.AddRange(Chosen);
                while (Order.Count < 13)
                    Order.Add(Chosen[RNG.Next(Chosen.Count)]);
                Shuffle(Order, RNG);
            }
            else if (this.CharacterSpecifierRadioButton.Checked)
            {
                List<CharacterRangeControl> Ranges = this.CharacterSpecifierDialog.CharacterRanges;
                foreach (CharacterID Candidate in Candidates)
                    for (int i = 0; i < Ranges[(int)Candidate].Minimum; i++)
                        Order.Add(Candidate);
                while (Order.Count < 13)
                {
                    List<CharacterID> Open = Candidates.FindAll(c => Order.Count(o => o == c) < Ranges[(int)c].Maximum);
                    // The dialog's check counts Golbez's maximum even without him; if the others
                    // can't fill the roles, anyone may.
                    if (Open.Count == 0)
                        Open = Candidates;
                    Order.Add(Open[RNG.Next(Open.Count)]);
                }
                Shuffle(Order, RNG);
            }
            else
            {
                // Each candidate is in the pool twice; in Hard Mode the usual endgame five only once.
                List<CharacterID> Pool = new List<CharacterID>(28);
                foreach (CharacterID Candidate in Candidates)
                {
                    Pool.Add(Candidate);
                    if (!(this.HardModeCheckBox.Checked && (Candidate == CharacterID.PCecil || Candidate == CharacterID.Kain ||
                        Candidate == CharacterID.Rydia || Candidate == CharacterID.Rosa || Candidate == CharacterID.Edge)))
                        Pool.Add(Candidate);
                }
                for (int i = 0; i < 13; i++)
                    Order.Add(Pool[RNG.Next(Pool.Count)]);
            }
            return Order;
        }

        /// <summary>
        /// Writes each role's record, level-up table, command lists, starting equipment, name and
        /// cutscene sprites for the character who plays it, and Golbez's art when he is in the
        /// party.
        /// </summary>
        private void WriteCharacters(byte[] ROM, List<StoryRole> Roles, List<CharacterID> CharacterOrderList, Random RNG, StringBuilder Log, StringBuilder Details)
        {
            string S = Environment.NewLine;
            // Sprites are mapped all at once, so one change can't feed another.
            byte[] SpriteMap = new byte[256];
            for (int i = 0; i < 256; i++)
                SpriteMap[i] = (byte)i;

            for (int r = 0; r < Roles.Count; r++)
            {
                StoryRole Role = Roles[r];
                FFIVCharacter c = new FFIVCharacter(FFIVCharacter.GetCharacterByID(CharacterOrderList[r]));
                c.Level = Role.JoinLevel;
                c.InitialActor = Role.Actors[0];

                byte[] Record = (byte[])c.InitialStatsByLevel[c.Level].Clone();
                Record[0] = (byte)((Record[0] & 0xE0) | c.InitialActor);
                Record[1] = (byte)((Record[1] & 0xF0) | FFIVCharacter.GetJobByCharacterID(c.MyID));
                ROMPatcher.CopyToROM(Record, ROM, CharacterRecords + 32 * Role.Record);

                byte[] LevelUps = c.GetLevelUpTable(c.Level);
                int LevelUpStart = Role.LevelUpSpace;
                if (LevelUps.Length > Role.LevelUpSpaceLength)
                {
                    LevelUpStart = LongLevelUpSpace;
                    // The pointer addresses the entry for level 1 in the bank.
                    int Pointer = LevelUpStart - LevelUpBank - (c.Level - 1) * 5;
                    foreach (int Actor in Role.Actors)
                    {
                        ROM[LevelUpPointers + 2 * (Actor - 1)] = (byte)(Pointer & 0xFF);
                        ROM[LevelUpPointers + 2 * (Actor - 1) + 1] = (byte)(Pointer >> 8);
                    }
                }
                ROMPatcher.CopyToROM(LevelUps, ROM, LevelUpStart);

                for (int k = 0; k < Role.Actors.Length; k++)
                {
                    ROMPatcher.CopyToROM(c.CommandLists[k], ROM, CommandBlocks + 5 * (Role.Actors[k] - 1));
                    // Later actors get no equipment, so a returning character keeps what it left with.
                    byte[] Equipment = new byte[7];
                    if (k == 0)
                        Equipment = c.GetInitialEquipment(c.Level, RNG, this.HardModeCheckBox.Checked);
                    ROMPatcher.CopyToROM(Equipment, ROM, InitialEquipment + 7 * (Role.Actors[k] - 1));
                }

                byte[] Name = c.Name;
                if (this.CombinedNameCheckBox.Checked)
                    Name = c.GetCombinedName(Role.Original);
                else if (this.RandomNamesCheckBox.Checked)
                    Name = c.GetRandomName(RNG);
                ROMPatcher.CopyToROM(Name, ROM, DefaultNames + 6 * Role.NameSlot);

                // Golbez's 0xFF means no cutscene sprite of his own: his roles' NPCs keep theirs.
                if (c.npcSprite != 0xFF)
                {
                    SpriteMap[FFIVCharacter.GetCharacterByID(Role.Original).npcSprite] = c.npcSprite;
                    if (Role.Original == CharacterID.Rydia)
                        SpriteMap[AdultRydiaNPCSprite] = c.npcSprite;
                }
                Details.Append(Role.Original + " is played by " + c.MyID + " at level " + c.Level + "." + S);
            }
            for (int i = 0; i < NPCSpriteCount; i++)
                ROM[NPCSprites + i] = SpriteMap[ROM[NPCSprites + i]];

            if (CharacterOrderList.Contains(CharacterID.Golbez))
            {
                ROMPatcher.CopyToROM(Properties.Resources.GolbezCombatArt, ROM, 0xD0000 + 0x800 * GolbezJob);
                ROMPatcher.CopyToROM(Properties.Resources.GolbezCombatPalette, ROM, 0xE7D00 + 0x20 * GolbezJob);
                ROMPatcher.CopyToROM(Properties.Resources.GolbezXMenuArt, ROM, 0xED3C0 + 0x180 * GolbezJob);
                ROMPatcher.CopyToROM(Properties.Resources.GolbezXMenuPalette, ROM, 0x686D0 + 0x10 * GolbezJob);
                ROMPatcher.CopyToROM(Properties.Resources.GolbezNPC, ROM, 0xD8000 + 0x300 * GolbezJob);
                // Someone who plays no role takes his place as the villain.
                List<CharacterID> Outsiders = new List<CharacterID>(13);
                for (int i = 0; i < 13; i++)
                    if (!CharacterOrderList.Contains((CharacterID)i))
                        Outsiders.Add((CharacterID)i);
                CharacterID Villain = Outsiders[RNG.Next(Outsiders.Count)];
                ROMPatcher.CopyToROM(FFIVCharacter.GetCharacterByID(Villain).Name, ROM, DefaultNames + 6 * VillainNameSlot);
                Log.Append("Golbez joins the party; " + Villain + " takes his place as the villain." + S);
            }
        }
    }
}
