/*
 * Windows Forms window that loads a 1 MiB game image, accepts it only when its MD5 matches a fixed
 * digest, and on request writes a randomized copy and a text log. InputFileButton_Click fills
 * OriginalBuffer. MakeButton_Click picks a seed and calls MakeRando, which patches that buffer and
 * passes the resulting array, one seeded Random and two StringBuilders through WriteCharacters,
 * RandomizeItems, RandomizeSpells and WriteOptions in a fixed order. The character order chosen
 * first feeds the item rules and the music mapping. The event command positions are found once and
 * shared by the spell and music steps. Options are read from the controls during the build, and
 * the two option dialogs, created once, keep their limits between builds.
 */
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
        /// Image with any 512-byte header removed, so its length is always 1,048,576 bytes once
        /// set; filled by InputFileButton_Click and handed by MakeRando to the first patch step.
        /// </summary>
        private byte[] OriginalBuffer;
        /// <summary>
        /// Help pages 0 to 10, each built in the constructor as one string with platform newlines.
        /// </summary>
        private string[] ReadMeData;

        /// <summary>
        /// Kept for the form's lifetime, so the limits a player sets survive between builds;
        /// ChooseCharacterOrder reads MinimumCharacters and MaximumCharacters only when duplicates
        /// are on and the counter radio button is checked.
        /// </summary>
        private CharacterCounterForm CharacterCounterDialog;
        /// <summary>
        /// Same lifetime; its CharacterRanges list is indexed by CharacterID value and read only
        /// when duplicates are on and the specifier radio button is checked.
        /// </summary>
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
        /// <summary>
        /// Read twice per build: for the seed, only while UseSeedCheckBox is checked, and again for
        /// the log file's name whenever Debug is off.
        /// </summary>
        private System.Windows.Forms.TextBox SeedTextBox;
        private System.Windows.Forms.CheckBox UseSeedCheckBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label ReadMeLabel;
        private System.Windows.Forms.TextBox BuildLogTextBox;
        private System.Windows.Forms.ComboBox InfoSelectorComboBox;
        private System.Windows.Forms.TextBox ReadMeTextBox;
        /// <summary>
        /// Debug decides what the log holds (role, shop, chest and spell details instead of seed
        /// and option letters) and which name the log file gets, and it shows both digests when a
        /// file fails the MD5 test.
        /// </summary>
        private System.Windows.Forms.CheckBox DebugCheckBox;
        private System.Windows.Forms.Button MakeButton;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        /// <summary>
        /// Its image is refreshed by UpdateFuSoYaSprite after each load attempt and replaced by the
        /// action image, at 32×48, after each build.
        /// </summary>
        private System.Windows.Forms.PictureBox FuSoYaPictureBox;
        private System.Windows.Forms.CheckBox ShortCutscenesCheckBox;
        private System.Windows.Forms.CheckBox YtoRunCheckBox;
        /// <summary>
        /// Off gives a plain reordering of the characters; on, the three radio buttons below choose
        /// how duplicates are drawn.
        /// </summary>
        private System.Windows.Forms.CheckBox DuplicateCharactersCheckBox;
        private System.Windows.Forms.CheckBox ExtraEXPCheckBox;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox AutoFileNameCheckBox;
        /// <summary>
        /// Its own state is never read; ChooseCharacterOrder uses the pooled draw whenever neither
        /// of the other two radio buttons is checked.
        /// </summary>
        private System.Windows.Forms.RadioButton NormalDupesRadioButton;
        private System.Windows.Forms.RadioButton CharacterCounterRadioButton;
        private System.Windows.Forms.RadioButton CharacterSpecifierRadioButton;
        private System.Windows.Forms.CheckBox GolbezCheckBox;
        /// <summary>
        /// When both naming boxes are checked, the combined name wins because WriteCharacters tests
        /// this box first.
        /// </summary>
        private System.Windows.Forms.CheckBox CombinedNameCheckBox;
        private System.Windows.Forms.CheckBox MatchMusicCheckBox;
        private System.Windows.Forms.CheckBox RandomNamesCheckBox;
        /// <summary>
        /// Tested separately from HardModeCheckBox everywhere; rules written for Hard Mode apply
        /// only when that box is checked as well.
        /// </summary>
        private System.Windows.Forms.CheckBox SuperHardModeCheckBox;


        /// <summary>
        /// Builds the help pages and tool tips and creates the two option dialogs;
        /// InitializeComponent has to run first because every later line uses a designer-created
        /// control.
        /// </summary>
        public RandomizerForm()
        {
            InitializeComponent();

            // Eleven pages; the array must grow if a page is added, or the extra assignment throws
            // IndexOutOfRangeException.
            ReadMeData = new string[11];

            // Short alias for the platform newline, so the multi-line boxes and tool tips break
            // lines wherever S appears.
            string S = Environment.NewLine;

            // Page 0, the general introduction.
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

            // Page 1, how to use the buttons and what each option box does.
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

            // The chest rules on this page are the ones GetChests and RandomizeItems carry out:
            // 15% gold, no gold in the final dungeon outside Hard Mode, guarded chests kept out of
            // the gold roll. Changing either side leaves the help out of step.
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

            // Page 3, character changes; the join levels it describes are the JoinLevel values in
            // GetStoryRoles.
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

            // The −5 to +5 spell range stated here is RNG.Next(-5, 6) in RandomizeSpells.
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

            // Page 5, changes to scripted fights.
            ReadMeData[5] = "Some scripted fights have been changed to avoid breaking the game: " + S +
                " - The \"Kick fight\" at the top of Mt. Hobbs will not result in a game over even if Yang's replacement " +
                "loses. " + S + " - Dark Knight's attack is much weaker. " + S + S +
                " If Cecil has a special role in a fight (attack Yang, use the Crystal, etc), the character taking " +
                "his place in the story will need to do that instead." + S + S + " If Kain is not present for Valvalis, she " +
                "will have 50% of her usual HP.  This convenience is removed in Hard Mode.";

            // The Hard and Super Hard figures here match the code: 40% gold, spell shifts of
            // Next(0, 6) and Next(0, 40), shop counts capped by Next(1, 5), endgame characters
            // entered once instead of twice in the duplicate pool, and Tellah's role joining at
            // level 10.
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

            // Page 7 describes the art copy and the villain swap done at the end of
            // WriteCharacters.
            ReadMeData[7] = "Golbez, should you choose to use him, is a Dark Mage." + S +
                "He can equip the same things Dark Knight Cecil can, he can use the Dark Wave ability, and he can cast " + 
                "Black magic." + S + S + " As a durable but low damage character, I suggest giving him the " +
                "Black Sword, since it increases both his Agility and Wisdom." + S + S + "If Golbez joins your " +
                "party, someone else will take his place as the main villain!" + S +
                "The combat art is untouched, though, due to engine limitations in the Shadow fight.";

            // Page 8, tips for hard fights.
            ReadMeData[8] = "If you feel like the randomizer has made a fight impossible, here are some tips:" + S + S +
                "The main character's fight against his/her past self is hard for a mage.  Buy, find, or fight " +
                "enemies for a Cure1 potion, and hope for low damage rolls." + S + S + "Unknown to most casual " +
                "players, the fight against Yang ends early when the main character uses the Fight command after 2 " +
                "kicks.  Otherwise, you must deal 4000 damage." + S + S + "Without Kain, Valvalis will always have " +
                "50% physical and perfect magic evasion.  Use physical attacks, plus Berserk if you have it, and " +
                "prepare for a long fight.";

            // Page 9, the restored items, matching the consumable entries in GetItems.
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

            // Page 10, credits.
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

            // Set only after all pages exist, so anything reacting to the selection already finds
            // ReadMeData filled.
            InfoSelectorComboBox.SelectedIndex = 0;

            // One tool tip component serves every control below.
            ToolTip tt = new ToolTip();
            // A tip stays up for 15 seconds.
            tt.AutoPopDelay = 15000;
            // 300 ms before the first tip appears and when moving between controls.
            tt.InitialDelay = 300;
            tt.ReshowDelay = 300;
            // Shows tips even while the form is not the active window.
            tt.ShowAlways = true;

            // Tips are attached per control; a control without a SetToolTip call simply shows
            // none.
            tt.SetToolTip(InputFileButton, "Load the original US Version 1.1 ROM.");
            tt.SetToolTip(OutputFileButton, "Specify where to put the new ROM.  You still have to click \"Make It\" " +
                "afterward!");
            tt.SetToolTip(YtoRunCheckBox, "Makes your character move faster in towns and dungeons if you hold Y.");
            // The seed box is read only while this box is checked; otherwise MakeRando() draws a
            // seed.
            tt.SetToolTip(UseSeedCheckBox, "When this box is checked, the number in the box to the left will be used as " +
                "the basis of the randomization." + S + "Otherwise, a random one will be selected.");
            // Describes what DebugCheckBox does to the log and the output name.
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
            // The counter dialog's minimum and maximum set how many distinct characters
            // ChooseCharacterOrder picks.
            tt.SetToolTip(CharacterCounterRadioButton, "Opens a window to set limits on how many unique characters to use." + S +
                "Handy for solo character challenges and the like.");
            // The specifier dialog's per-character ranges drive the minimum-then-fill draw in
            // ChooseCharacterOrder.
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
            // The combined name comes from GetCombinedName with the role's original character.
            tt.SetToolTip(CombinedNameCheckBox, "Distinguishes characters by changing their names based on who they " +
                "replace." + S + "For example, if FuSoYa replaces Rosa, he'll be named FuRoSa.");
            tt.SetToolTip(RandomNamesCheckBox, "Distinguishes characters by giving each one a random name." + S +
                "For example, one Rydia may be named Terra while the other is Yuna.");
            tt.SetToolTip(MatchMusicCheckBox, "Changes the game's music to match the characters' new positions.");
            
            // Created before the form is shown, so their values exist even if the player never
            // opens them; ChooseCharacterOrder then reads their initial values.
            CharacterCounterDialog = new CharacterCounterForm();
            CharacterSpecifierDialog = new CharacterSpecifierForm();
        }


        /// <summary>
        /// Loads, sizes and fingerprints the chosen file; each failure ends with a red button label
        /// and a sprite refresh, while success enables Make and disables this button so the loaded
        /// image can't change afterwards.
        /// </summary>
        private void InputFileButton_Click(object sender, EventArgs e)
        {
            // One filter entry covers .smc, .sfc and .fig; the title names the image the MD5 test
            // expects.
            openFileDialog1.Filter = "SNES ROM|*.smc;*.sfc;*.fig";
            openFileDialog1.Title = "Final Fantasy II (U) (V1.1)";
            

            DialogResult dio;
            dio = openFileDialog1.ShowDialog();
            // Only OK continues; Cancel, Abort and None all count as backing out and leave Make
            // disabled.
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
            try
            {
                // Read-only access; the stream is closed by hand on each path that leaves the try
                // normally.
                System.IO.FileStream fileREAD = new System.IO.FileStream(openFileDialog1.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                // The length comes from FileInfo; the int cast can't overflow for the two sizes
                // accepted, and any other size is turned away below.
                int FileLength = (int)new System.IO.FileInfo(openFileDialog1.FileName).Length;
                int offset = 0;

                // 1,049,088 is 1,048,576 plus a 512-byte header; seeking past the header makes
                // both layouts load the same 1,048,576 bytes, so every offset used later is
                // relative to the image itself.
                if (FileLength == 1049088)
                {
                    offset = 512; // x200, for the 512-byte header.
                    FileLength -= 512;
                }
                else if (FileLength != 1048576)
                {
                    //Wrong number of bytes in the game.
                    BuildLogTextBox.Text = "The input ROM is not the correct size.";
                    // A size mismatch closes the file and returns before OriginalBuffer is
                    // replaced.
                    fileREAD.Close();
                    InputFileButton.ForeColor = Color.Firebrick;
                    UpdateFuSoYaSprite();
                    return;
                }

                fileREAD.Seek(offset, System.IO.SeekOrigin.Begin);
                // Exactly FileLength bytes, which is 1,048,576 after any header is removed.
                OriginalBuffer = new byte[FileLength];
                fileREAD.Read(OriginalBuffer, 0, FileLength);
                fileREAD.Close();

                // Starts a fresh log; the hash result and the path-saving note are appended to it
                // below.
                BuildLogTextBox.Text = "Opened input ROM: " + Environment.NewLine + openFileDialog1.FileName + 
                    Environment.NewLine;
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                // A missing or unreadable file is caught here; the log is replaced and the make
                // button disabled, just as on cancel.
                BuildLogTextBox.Text = "Unable to open file: " + Environment.NewLine + openFileDialog1.FileName + 
                    Environment.NewLine;
                // Make stays off until a later load gets through every check.
                MakeButton.Enabled = false;
                InputFileButton.ForeColor = Color.Firebrick;
                UpdateFuSoYaSprite();
                return;
            }

            // Check eligibility.
            byte[] Hash;
            // MD5 covers only the buffer, so a headered and a headerless copy of the same image
            // give the same digest.
            Hash = MD5.Create().ComputeHash(OriginalBuffer, 0, OriginalBuffer.Count());
            StringBuilder HashString = new StringBuilder();
            // Each byte becomes two lowercase hex digits (0x0A gives "0a"), producing 32
            // characters to compare with the lowercase literal; an uppercase format would never
            // match it.
            for (int i = 0; i < Hash.Length; i++)
                HashString.Append(Hash[i].ToString("x2"));
            
                // Any mismatch rejects the file even though its size was right.
                if (HashString.ToString() != "27d02a4f03e172e029c9b82ac3db79f7")
            {
                BuildLogTextBox.Text = "This is the wrong ROM!" + Environment.NewLine + 
                    "Make sure you're using a version 1.1 ROM.";
                // Both digests are shown only in Debug, so a player can compare them without
                // cluttering the normal message.
                if (DebugCheckBox.Checked)
                {
                    BuildLogTextBox.Text += Environment.NewLine + Environment.NewLine + "This file's MD5 is: " +
                        Environment.NewLine + HashString.ToString() + Environment.NewLine + "The expected MD5 is: " +
                        Environment.NewLine + "27d02a4f03e172e029c9b82ac3db79f7";
                }
                MakeButton.Enabled = false;
                InputFileButton.ForeColor = Color.Firebrick;
                UpdateFuSoYaSprite();
                return;
            }

            //Yep, that's the right one.
            InputFileButton.ForeColor = SystemColors.ControlText;
            // Make is enabled only here, after both size and MD5 have passed.
            MakeButton.Enabled = true;
            UpdateFuSoYaSprite();
            // The input button stays disabled for the rest of the session, so OriginalBuffer can't
            // be replaced between builds.
            InputFileButton.Enabled = false;
            // Appended so the "Opened input ROM" lines stay above it.
            BuildLogTextBox.Text += Environment.NewLine + "Success!";

            try
            {
                // A relative file name, so it lands in the process's working directory; a failure
                // only adds a note and the load still counts as a success.
                System.IO.File.WriteAllText("TLSBaseROMPath.txt", openFileDialog1.FileName);
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                BuildLogTextBox.Text += Environment.NewLine + "However, saving TLSBaseROMPath.txt failed.";
            }

            return;

        }

        /// <summary>
        /// Only sets saveFileDialog1.FileName; nothing is written until a build.
        /// </summary>
        private void OutputFileButton_Click(object sender, EventArgs e)
        {
            // The output filter offers .smc only.
            saveFileDialog1.Filter = "SNES ROM|*.smc";
            saveFileDialog1.Title = "Where to place your randomized ROM";


            DialogResult dio;
            dio = saveFileDialog1.ShowDialog();

            // Backing out and leaving the name blank both fall back to the same default, a
            // relative name in the working directory.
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

            // Shows whichever name is now in use, default or chosen.
            BuildLogTextBox.Text = "Set output name: " + Environment.NewLine + saveFileDialog1.FileName + Environment.NewLine;
        }

        /// <summary>
        /// One build per click: picks a seed, runs MakeRando, shows its log, then saves the whole
        /// text box to a _log.txt file.
        /// </summary>
        private void MakeButton_Click(object sender, EventArgs e)
        {
            BuildLogTextBox.Text = "Starting to build ROM." + Environment.NewLine;
            System.IO.StreamWriter logWriter;
            // A checked box uses the typed seed if it parses as Int32, negatives included; text
            // like "12a", or a value past 2,147,483,647, falls back to a fresh seed.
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
                BuildLogTextBox.AppendText(MakeRando());
            }
            // Shows the action image once a build has finished, whatever its outcome.
            FuSoYaPictureBox.Size = new Size(32, 48);
            FuSoYaPictureBox.Image = Properties.Resources.FuSoYaAct;

            try
            {
                int SeedNum;
                // Outside Debug, with a number in the seed box, the log is named after
                // GetOutputFileName for that number, whether or not UseSeedCheckBox is checked;
                // otherwise it is named after the chosen output path.
                if ((DebugCheckBox.Checked == false) && Int32.TryParse(SeedTextBox.Text, out SeedNum))
                {
                    // The false argument truncates any earlier log with the same name instead of
                    // appending to it.
                    logWriter = new System.IO.StreamWriter(this.GetOutputFileName(SeedNum) + "_log.txt", false);
                }
                else
                {
                    logWriter = new System.IO.StreamWriter(saveFileDialog1.FileName + "_log.txt", false);
                }
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                // When the log file can't be opened, the text box is the only record of the build.
                BuildLogTextBox.Text += "Unable to write a log file." + Environment.NewLine;
                return;
            }
            // The file gets everything shown in the box, including the status lines this handler
            // added before the build.
            logWriter.Write(BuildLogTextBox.Text);
            logWriter.Close();

        }

        /// <summary>
        /// Next(1000000000) returns 0 to 999,999,999, at most nine digits, so the seed can always
        /// be typed back into the box and parsed as Int32; this unseeded Random serves only this
        /// one draw.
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
            // The only generator for the build: each step below draws from it in call order, so
            // moving a step, adding a draw or changing a list's length changes what a given seed
            // produces.
            Random RNG = new Random(SeedNum);
            StringBuilder Log = new StringBuilder();
            // The details go into the log only in debug mode, which never reports the seed.
            StringBuilder Details = new StringBuilder();

            // The cutscene patch is applied to the base patch's result, so it sees the base
            // changes.
            byte[] ROM = ROMPatcher.PatchOriginal(OriginalBuffer, Properties.Resources.PatchData);
            if (this.ShortCutscenesCheckBox.Checked)
                ROM = ROMPatcher.PatchOriginal(ROM, Properties.Resources.PatchDataFastCutscenes);
            // Must run before WriteCharacters, whose FFIVCharacter lookups use the data loaded
            // here from the patched image.
            FFIVCharacter.Initialize(ROM);

            // Roles are indexed by CharacterID value, an order that the character list and the
            // music loop rely on.
            List<StoryRole> Roles = GetStoryRoles();
            // Drawn first because GetItems ties the Legend and Excalbur to whoever plays the
            // Paladin's role, and every shop and chest checks the party built from this order.
            List<CharacterID> CharacterOrderList = ChooseCharacterOrder(RNG);
            // Runs before the item and spell draws, so any change in how many draws it makes
            // shifts everything after it.
            WriteCharacters(ROM, Roles, CharacterOrderList, RNG, Log, Details);
            RandomizeItems(ROM, CharacterOrderList, RNG, Details);
            // Scanned after the character and item writes and then shared, so the Super Hard
            // Tellah lessons and Match Music edit the same command positions.
            SortedSet<int> EventCommands = GetEventCommands(ROM);
            RandomizeSpells(ROM, EventCommands, RNG, Details);
            // Options come last; the Y to Run check looks for untouched 0xFF bytes in the image as
            // it stands after every step above.
            WriteOptions(ROM, CharacterOrderList, EventCommands, Log);

            // In Debug the seed and option letters never reach the log; only the details do.
            if (this.DebugCheckBox.Checked)
                Log.Append(Details.ToString());
            else
                Log.Append("Seed: " + SeedNum + S + "Options: " + GetOptionLetters() + S);
            // The image is named by GetOutputFileName, not by the output dialog; a failed write is
            // recorded in the log and the build still returns normally.
            string FileName = GetOutputFileName(SeedNum);
            try
            {
                System.IO.File.WriteAllBytes(FileName, ROM);
                Log.Append("Wrote the randomized ROM: " + S + FileName + S);
            }
            catch (Exception ex) when (ex is System.IO.IOException || ex is UnauthorizedAccessException)
            {
                Log.Append("Unable to write the randomized ROM: " + S + FileName + S);
            }
            return Log.ToString();
        }

        /// <summary>
        /// 32 bytes per record at 32 × StoryRole.Record; record 0x0C, for example, starts at
        /// 0x7A900 + 0x180 = 0x7AA80.
        /// </summary>
        private const int CharacterRecords = 0x7A900;
        /// <summary>
        /// One two-byte little-endian pointer per actor at 2 × (actor − 1), holding an offset
        /// inside LevelUpBank.
        /// </summary>
        private const int LevelUpPointers = 0x7B500;
        /// <summary>
        /// Subtracted from a file offset to get the 16-bit value stored in a level-up pointer.
        /// </summary>
        private const int LevelUpBank = 0x70000;
        /// <summary>
        /// Seven bytes per actor at 7 × (actor − 1); actor 1 uses 0x7AB00 to 0x7AB06.
        /// </summary>
        private const int InitialEquipment = 0x7AB00;
        /// <summary>
        /// Five bytes of command list per actor at 5 × (actor − 1).
        /// </summary>
        private const int CommandBlocks = 0x9FD55;
        /// <summary>
        /// Six bytes per name slot; the villain's slot 0x0C is at 0x7A710 + 72 = 0x7A758.
        /// </summary>
        private const int DefaultNames = 0x7A710;
        private const int VillainNameSlot = 0x0C;
        /// <summary>
        /// Start of the one-byte NPC sprite entries that WriteCharacters rewrites through its
        /// sprite map.
        /// </summary>
        private const int NPCSprites = 0x97000;
        /// <summary>
        /// Entries 0 to 510 are rewritten.
        /// </summary>
        private const int NPCSpriteCount = 511;
        /// <summary>
        /// Mapped together with Rydia's own sprite, so both of her NPC sprites follow whoever plays
        /// her role.
        /// </summary>
        private const byte AdultRydiaNPCSprite = 0x0B;
        /// <summary>
        /// Index into the art tables at the end of WriteCharacters, choosing where Golbez's
        /// graphics and palettes go.
        /// </summary>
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
            /// <summary>
            /// The character who first played this role; its npcSprite is the one replaced in
            /// cutscenes, and combined names start from it.
            /// </summary>
            public CharacterID Original;
            /// <summary>
            /// The level the role's player is set to; Super Hard lowers Tellah's after
            /// construction.
            /// </summary>
            public int JoinLevel;
            /// <summary>
            /// Index of the 32-byte record written for this role.
            /// </summary>
            public int Record;
            /// <summary>
            /// Actor numbers, 1-based; the first gets starting equipment, every one gets a command
            /// list and, when a table moves, a new level-up pointer.
            /// </summary>
            public int[] Actors;
            /// <summary>
            /// File offset where this role's level-up table is normally written.
            /// </summary>
            public int LevelUpSpace;
            /// <summary>
            /// Fixed when the role is built; a table longer than this is moved to LongLevelUpSpace.
            /// </summary>
            public int LevelUpSpaceLength;
            /// <summary>
            /// Six-byte slot in DefaultNames.
            /// </summary>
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
            // Thirteen roles added in CharacterID order 0 to 12, so Roles[r].Original is
            // (CharacterID)r.
            List<StoryRole> Roles = new List<StoryRole>(13);
            Roles.Add(new StoryRole(CharacterID.DKCecil, 10, 0x00, new int[] { 1 }, 0x7B528, 0x00));
            // Kain's role has three actors; only actor 2 gets starting equipment, while 15 and 20
            // get command lists and, when the table moves, pointers.
            Roles.Add(new StoryRole(CharacterID.Kain, 10, 0x01, new int[] { 2, 15, 20 }, 0x7B65C, 0x01));
            Roles.Add(new StoryRole(CharacterID.Rydia, 1, 0x02, new int[] { 3, 17 }, 0x7B790, 0x02));
            // Tellah's space is (70 − 20) × 5 + 8 = 258 bytes.
            Roles.Add(new StoryRole(CharacterID.Tellah, 20, 0x03, new int[] { 4, 10, 12 }, 0x7B8F1, 0x03));
            Roles.Add(new StoryRole(CharacterID.Edward, 5, 0x04, new int[] { 5 }, 0x7B9F3, 0x04));
            Roles.Add(new StoryRole(CharacterID.Rosa, 10, 0x05, new int[] { 6, 16 }, 0x7BB40, 0x05));
            Roles.Add(new StoryRole(CharacterID.Yang, 10, 0x06, new int[] { 7, 13 }, 0x7BC74, 0x06));
            Roles.Add(new StoryRole(CharacterID.Palom, 10, 0x07, new int[] { 8 }, 0x7BDA8, 0x07));
            Roles.Add(new StoryRole(CharacterID.Porom, 10, 0x08, new int[] { 9 }, 0x7BEDC, 0x08));
            // Uses name slot 0 like the Dark Knight role; it comes later in the loop, so its
            // player's name is the one left there.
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
            // Standard Fisher–Yates: from the last index down, swap with a random j in 0..i
            // inclusive, which lets an item stay in place and keeps the shuffle unbiased. A list
            // of zero or one item makes no draws.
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
            // CharacterID values 0 to 12 are the story characters; Golbez is appended as a
            // fourteenth candidate.
            List<CharacterID> Candidates = new List<CharacterID>(14);
            for (int i = 0; i < 13; i++)
                Candidates.Add((CharacterID)i);
            if (this.GolbezCheckBox.Checked)
                Candidates.Add(CharacterID.Golbez);
            List<CharacterID> Order = new List<CharacterID>(13);

            // Without duplicates, shuffle and take 13: a permutation of the 13 originals, or 13 of
            // 14 with one left out when Golbez is a candidate.
            if (!this.DuplicateCharactersCheckBox.Checked)
            {
                // A plain reordering; with Golbez one candidate is left out.
                Shuffle(Candidates, RNG);
                Order.AddRange(Candidates.Take(13));
            }
            else if (this.CharacterCounterRadioButton.Checked)
            {
                // The +1 makes the maximum reachable: a minimum of 2 and a maximum of 4 gives
                // Next(2, 5), so 2, 3 or 4 distinct characters.
                int Count = RNG.Next(this.CharacterCounterDialog.MinimumCharacters, this.CharacterCounterDialog.MaximumCharacters + 1);
                Shuffle(Candidates, RNG);
                // After the shuffle the first Count candidates are the chosen characters, all
                // distinct.
                List<CharacterID> Chosen = Candidates.Take(Count).ToList();
                // Each chosen character plays at least one role.
                Order.AddRange(Chosen);
                // Remaining roles are filled by repeats drawn from the chosen set only; with Count
                // 1, all 13 roles go to one character.
                while (Order.Count < 13)
                    Order.Add(Chosen[RNG.Next(Chosen.Count)]);
                // Without this shuffle the distinct characters would always sit in the first
                // roles.
                Shuffle(Order, RNG);
            }
            else if (this.CharacterSpecifierRadioButton.Checked)
            {
                // One range per CharacterID value; a candidate's entry is read by its enum value,
                // so Golbez's range counts only when he is a candidate.
                List<CharacterRangeControl> Ranges = this.CharacterSpecifierDialog.CharacterRanges;
                // Minimums go in first, in candidate order; a minimum of 3 Edwards adds three
                // Edward entries before any random draw.
                foreach (CharacterID Candidate in Candidates)
                    for (int i = 0; i < Ranges[(int)Candidate].Minimum; i++)
                        Order.Add(Candidate);
                // Draws continue until all 13 roles are filled.
                while (Order.Count < 13)
                {
                    // Candidates whose current count is still below their maximum; one already
                    // holding its maximum of 2 roles is left out.
                    List<CharacterID> Open = Candidates.FindAll(c => Order.Count(o => o == c) < Ranges[(int)c].Maximum);
                    // The dialog's check counts Golbez's maximum even without him; if the others
                    // can't fill the roles, anyone may.
                    if (Open.Count == 0)
                        Open = Candidates;
                    // A uniform pick among the open candidates.
                    Order.Add(Open[RNG.Next(Open.Count)]);
                }
                // Shuffled so the minimum entries don't sit at the front in candidate order.
                Shuffle(Order, RNG);
            }
            else
            {
                // Each candidate is in the pool twice; in Hard Mode the usual endgame five only once.
                List<CharacterID> Pool = new List<CharacterID>(28);
                // Draw weights: an entry added twice is twice as likely per role as one added
                // once.
                foreach (CharacterID Candidate in Candidates)
                {
                    Pool.Add(Candidate);
                    // In Hard Mode without Golbez, 8 characters go in twice and 5 once, 21
                    // entries: each endgame character has 1/21 odds per role, the others 2/21.
                    // Outside Hard Mode all 26 entries give 1/13 each.
                    if (!(this.HardModeCheckBox.Checked && (Candidate == CharacterID.PCecil || Candidate == CharacterID.Kain ||
                        Candidate == CharacterID.Rydia || Candidate == CharacterID.Rosa || Candidate == CharacterID.Edge)))
                        Pool.Add(Candidate);
                }
                // Draws with replacement, so a character may fill anywhere from 0 to 13 roles.
                for (int i = 0; i < 13; i++)
                    Order.Add(Pool[RNG.Next(Pool.Count)]);
            }
            return Order;
        }

        /// <summary>
        /// Draws are offered this many times to a source before it gives up.
        /// </summary>
        private const int ItemTries = 1000;

        /// <summary>
        /// Every item the randomizer places. Users are the characters whose job may equip it, and
        /// an empty list means anyone; goodness runs from 1 (a Cure2, plain arrows) to 10 (the best
        /// endgame gear), and the levels are the party levels at which it may turn up.
        /// </summary>
        private List<Item> GetItems(List<CharacterID> CharacterOrderList)
        {
            // An empty users array stands for anyone.
            CharacterID[] Anyone = new CharacterID[0];
            // Golbez can equip what Dark Knight Cecil can.
            CharacterID[] Dark = { CharacterID.DKCecil, CharacterID.Golbez };
            // Refers to the Paladin character himself, wherever he ends up; Holy, below, follows
            // the role instead.
            CharacterID[] Paladin = { CharacterID.PCecil };
            // Legend and Excalbur go only to whoever plays the Paladin's role.
            CharacterID[] Holy = { CharacterOrderList[(int)CharacterID.PCecil] };
            CharacterID[] KainOnly = { CharacterID.Kain };
            CharacterID[] RydiaOnly = { CharacterID.Rydia };
            CharacterID[] EdwardOnly = { CharacterID.Edward };
            CharacterID[] CidOnly = { CharacterID.Cid };
            CharacterID[] EdgeOnly = { CharacterID.Edge };
            CharacterID[] YangEdge = { CharacterID.Yang, CharacterID.Edge };
            CharacterID[] KainPaladin = { CharacterID.Kain, CharacterID.PCecil };
            CharacterID[] Knights = { CharacterID.Kain, CharacterID.PCecil, CharacterID.Cid };
            CharacterID[] Samurai = { CharacterID.Kain, CharacterID.PCecil, CharacterID.Cid, CharacterID.Edge };
            CharacterID[] Strong = { CharacterID.Kain, CharacterID.Rydia, CharacterID.Yang, CharacterID.PCecil, CharacterID.Cid, CharacterID.Edge };
            CharacterID[] Knives = { CharacterID.Kain, CharacterID.Rydia, CharacterID.Edward, CharacterID.Palom, CharacterID.PCecil, CharacterID.Edge };
            CharacterID[] Rods = { CharacterID.Rydia, CharacterID.Tellah, CharacterID.Palom, CharacterID.FuSoYa };
            CharacterID[] Staves = { CharacterID.Rydia, CharacterID.Tellah, CharacterID.Rosa, CharacterID.Porom, CharacterID.PCecil, CharacterID.FuSoYa };
            CharacterID[] StrongStaves = { CharacterID.Rydia, CharacterID.Tellah, CharacterID.Rosa, CharacterID.Porom, CharacterID.FuSoYa };
            CharacterID[] Mages = { CharacterID.Rydia, CharacterID.Tellah, CharacterID.Rosa, CharacterID.Palom, CharacterID.Porom, CharacterID.PCecil, CharacterID.FuSoYa };
            CharacterID[] Ladies = { CharacterID.Rydia, CharacterID.Rosa, CharacterID.Porom };
            CharacterID[] Bows = { CharacterID.Rydia, CharacterID.Edward, CharacterID.Rosa, CharacterID.Palom, CharacterID.Porom, CharacterID.PCecil,
                CharacterID.Cid, CharacterID.FuSoYa };
            CharacterID[] Rings = { CharacterID.Rydia, CharacterID.Tellah, CharacterID.Edward, CharacterID.Rosa, CharacterID.Yang, CharacterID.Palom,
                CharacterID.Porom, CharacterID.Edge, CharacterID.FuSoYa };
            CharacterID[] AllButDark = { CharacterID.Kain, CharacterID.Rydia, CharacterID.Tellah, CharacterID.Edward, CharacterID.Rosa, CharacterID.Yang,
                CharacterID.Palom, CharacterID.Porom, CharacterID.PCecil, CharacterID.Cid, CharacterID.Edge, CharacterID.FuSoYa };

            // Each entry reads as item byte, type, lowest and highest level, goodness 1 to 10,
            // users, unique; Masamune (0x30), for example, is 45, 99, 10 and Edge only.
            List<Item> Items = new List<Item>();
            Items.Add(new Item(0x01, ItemType.Weapon, 10, 35, 3, YangEdge, false)); // FireClaw
            Items.Add(new Item(0x02, ItemType.Weapon, 10, 35, 3, YangEdge, false)); // IceClaw
            Items.Add(new Item(0x03, ItemType.Weapon, 10, 35, 3, YangEdge, false)); // ThunderClaw
            Items.Add(new Item(0x04, ItemType.Weapon, 15, 45, 4, YangEdge, false)); // CharmClaw
            Items.Add(new Item(0x05, ItemType.Weapon, 20, 50, 4, YangEdge, false)); // PoisonClaw
            Items.Add(new Item(0x06, ItemType.Weapon, 25, 99, 6, YangEdge, false)); // CatClaw
            Items.Add(new Item(0x07, ItemType.Weapon, 1, 20, 1, Rods, false)); // Rod
            Items.Add(new Item(0x08, ItemType.Weapon, 5, 30, 2, Rods, false)); // IceRod
            Items.Add(new Item(0x09, ItemType.Weapon, 5, 30, 2, Rods, false)); // FlameRod
            Items.Add(new Item(0x0A, ItemType.Weapon, 10, 35, 3, Rods, false)); // ThunderRod
            Items.Add(new Item(0x0B, ItemType.Weapon, 15, 45, 4, Rods, false)); // ChangeRod
            Items.Add(new Item(0x0C, ItemType.Weapon, 20, 50, 5, Rods, false)); // CharmRod
            Items.Add(new Item(0x0D, ItemType.Weapon, 35, 99, 8, Rods, false)); // StardustRod
            Items.Add(new Item(0x0E, ItemType.Weapon, 30, 99, 7, Rods, false)); // LilithRod
            Items.Add(new Item(0x0F, ItemType.Weapon, 1, 20, 1, Staves, false)); // Staff
            Items.Add(new Item(0x10, ItemType.Weapon, 5, 30, 2, Staves, false)); // CureStaff
            Items.Add(new Item(0x11, ItemType.Weapon, 15, 40, 4, Staves, false)); // SilverStaff
            Items.Add(new Item(0x12, ItemType.Weapon, 20, 50, 5, StrongStaves, false)); // PowerStaff
            Items.Add(new Item(0x13, ItemType.Weapon, 25, 60, 6, StrongStaves, false)); // LunarStaff
            Items.Add(new Item(0x14, ItemType.Weapon, 35, 99, 7, StrongStaves, false)); // LifeStaff
            Items.Add(new Item(0x15, ItemType.Weapon, 25, 60, 5, StrongStaves, false)); // SilenceStaff
            Items.Add(new Item(0x16, ItemType.Weapon, 1, 20, 2, Dark, false)); // ShadowSword
            Items.Add(new Item(0x17, ItemType.Weapon, 5, 30, 3, Dark, false)); // DarknessSword
            Items.Add(new Item(0x18, ItemType.Weapon, 10, 40, 4, Dark, false)); // BlackSword
            // Legend uses Holy, so it belongs to whoever plays the Paladin's role, not to a fixed
            // character.
            Items.Add(new Item(0x19, ItemType.Weapon, 15, 40, 5, Holy, false)); // Legend
            Items.Add(new Item(0x1A, ItemType.Weapon, 30, 99, 8, Paladin, false)); // LightSword
            Items.Add(new Item(0x1B, ItemType.Weapon, 35, 99, 9, Holy, false)); // Excalbur
            Items.Add(new Item(0x1C, ItemType.Weapon, 20, 50, 5, KainPaladin, false)); // FireBrand
            Items.Add(new Item(0x1D, ItemType.Weapon, 20, 50, 5, KainPaladin, false)); // IceBrand
            Items.Add(new Item(0x1E, ItemType.Weapon, 30, 99, 7, KainPaladin, false)); // Defense
            Items.Add(new Item(0x1F, ItemType.Weapon, 25, 60, 6, KainPaladin, false)); // DrainSword
            Items.Add(new Item(0x20, ItemType.Weapon, 15, 45, 4, KainPaladin, false)); // Ancient
            Items.Add(new Item(0x21, ItemType.Weapon, 25, 60, 6, KainPaladin, false)); // Slumber
            Items.Add(new Item(0x22, ItemType.Weapon, 30, 99, 7, KainPaladin, false)); // MedusaSword
            Items.Add(new Item(0x23, ItemType.Weapon, 10, 30, 2, KainOnly, false)); // Spear
            Items.Add(new Item(0x24, ItemType.Weapon, 30, 99, 7, KainOnly, false)); // WindSpear
            Items.Add(new Item(0x25, ItemType.Weapon, 20, 50, 5, KainOnly, false)); // FlameSpear
            Items.Add(new Item(0x26, ItemType.Weapon, 20, 50, 5, KainOnly, false)); // BlizzardSpear
            Items.Add(new Item(0x27, ItemType.Weapon, 40, 99, 9, KainOnly, false)); // DragoonSpear
            Items.Add(new Item(0x28, ItemType.Weapon, 35, 99, 8, KainOnly, false)); // WhiteSpear
            Items.Add(new Item(0x29, ItemType.Weapon, 25, 60, 6, KainOnly, false)); // DrainSpear
            Items.Add(new Item(0x2A, ItemType.Weapon, 30, 99, 8, KainOnly, false)); // Gungnir
            Items.Add(new Item(0x2B, ItemType.Weapon, 20, 45, 4, EdgeOnly, false)); // Short
            Items.Add(new Item(0x2C, ItemType.Weapon, 25, 50, 5, EdgeOnly, false)); // Middle
            Items.Add(new Item(0x2D, ItemType.Weapon, 30, 60, 6, EdgeOnly, false)); // Long
            Items.Add(new Item(0x2E, ItemType.Weapon, 35, 99, 7, EdgeOnly, false)); // NinjaSword
            Items.Add(new Item(0x2F, ItemType.Weapon, 40, 99, 9, EdgeOnly, false)); // Murasame
            Items.Add(new Item(0x30, ItemType.Weapon, 45, 99, 10, EdgeOnly, false)); // Masamune
            Items.Add(new Item(0x31, ItemType.Weapon, 40, 99, 8, Knives, false)); // Assassin
            Items.Add(new Item(0x32, ItemType.Weapon, 30, 99, 6, Knives, false)); // MuteDagger
            Items.Add(new Item(0x33, ItemType.Weapon, 15, 40, 3, RydiaOnly, false)); // Whip
            Items.Add(new Item(0x34, ItemType.Weapon, 20, 50, 4, RydiaOnly, false)); // Chain
            Items.Add(new Item(0x35, ItemType.Weapon, 25, 60, 5, RydiaOnly, false)); // BlitzWhip
            Items.Add(new Item(0x36, ItemType.Weapon, 35, 99, 7, RydiaOnly, false)); // FlameWhip
            Items.Add(new Item(0x37, ItemType.Weapon, 40, 99, 8, RydiaOnly, false)); // DragonWhip
            Items.Add(new Item(0x38, ItemType.Weapon, 10, 35, 3, Knights, false)); // HandAxe
            Items.Add(new Item(0x39, ItemType.Weapon, 20, 50, 5, Knights, false)); // DwarfAxe
            Items.Add(new Item(0x3A, ItemType.Weapon, 25, 60, 6, Knights, false)); // OgreAxe
            Items.Add(new Item(0x3B, ItemType.Weapon, 15, 45, 4, Knives, false)); // SilverDagger
            Items.Add(new Item(0x3C, ItemType.Weapon, 10, 40, 4, Knives, false)); // Dancing
            Items.Add(new Item(0x3D, ItemType.Weapon, 25, 60, 5, KainPaladin, false)); // SilverSword
            Items.Add(new Item(0x3E, ItemType.Weapon, 45, 99, 9, EdgeOnly, false)); // Spoon
            Items.Add(new Item(0x3F, ItemType.Weapon, 45, 99, 10, Paladin, false)); // CrystalSword
            Items.Add(new Item(0x40, ItemType.Weapon, 25, 99, 5, EdgeOnly, false)); // Shuriken
            Items.Add(new Item(0x41, ItemType.Weapon, 35, 99, 7, EdgeOnly, false)); // NinjaStar
            Items.Add(new Item(0x42, ItemType.Weapon, 20, 50, 4, EdgeOnly, false)); // Boomrang
            Items.Add(new Item(0x43, ItemType.Weapon, 35, 99, 7, EdgeOnly, false)); // FullMoon
            Items.Add(new Item(0x44, ItemType.Weapon, 5, 30, 3, EdwardOnly, false)); // DreamerHarp
            Items.Add(new Item(0x45, ItemType.Weapon, 10, 35, 4, EdwardOnly, false)); // CharmHarp
            Items.Add(new Item(0x47, ItemType.Weapon, 30, 99, 7, Knights, false)); // PoisonAxe
            Items.Add(new Item(0x48, ItemType.Weapon, 40, 99, 8, Knights, false)); // RuneAxe
            Items.Add(new Item(0x49, ItemType.Weapon, 20, 50, 5, CidOnly, false)); // SilverHammer
            Items.Add(new Item(0x4A, ItemType.Weapon, 25, 60, 6, CidOnly, false)); // EarthHammer
            Items.Add(new Item(0x4B, ItemType.Weapon, 15, 40, 3, CidOnly, false)); // WoodenHammer
            Items.Add(new Item(0x4C, ItemType.Weapon, 35, 99, 8, KainPaladin, false)); // Avenger
            Items.Add(new Item(0x4D, ItemType.Weapon, 1, 20, 1, Bows, false)); // ShortBow
            Items.Add(new Item(0x4E, ItemType.Weapon, 5, 30, 2, Bows, false)); // CrossBow
            Items.Add(new Item(0x4F, ItemType.Weapon, 15, 40, 3, Bows, false)); // GreatBow
            Items.Add(new Item(0x50, ItemType.Weapon, 20, 50, 5, Bows, false)); // Archer
            Items.Add(new Item(0x51, ItemType.Weapon, 30, 99, 7, Bows, false)); // ElvenBow
            Items.Add(new Item(0x52, ItemType.Weapon, 35, 99, 8, Bows, false)); // SamuraiBow
            Items.Add(new Item(0x53, ItemType.Weapon, 45, 99, 10, Bows, false)); // ArtemisBow
            Items.Add(new Item(0x54, ItemType.Ammo, 1, 25, 1, Bows, false)); // IronArrow
            Items.Add(new Item(0x55, ItemType.Ammo, 5, 35, 2, Bows, false)); // WhiteArrow
            Items.Add(new Item(0x56, ItemType.Ammo, 15, 45, 3, Bows, false)); // FireArrow
            Items.Add(new Item(0x57, ItemType.Ammo, 15, 45, 3, Bows, false)); // IceArrow
            Items.Add(new Item(0x58, ItemType.Ammo, 15, 45, 3, Bows, false)); // LitArrow
            Items.Add(new Item(0x59, ItemType.Ammo, 20, 50, 4, Bows, false)); // DarknessArrow
            Items.Add(new Item(0x5A, ItemType.Ammo, 20, 55, 4, Bows, false)); // PoisonArrow
            Items.Add(new Item(0x5B, ItemType.Ammo, 25, 60, 4, Bows, false)); // MuteArrow
            Items.Add(new Item(0x5C, ItemType.Ammo, 30, 99, 5, Bows, false)); // CharmArrow
            Items.Add(new Item(0x5D, ItemType.Ammo, 35, 99, 6, Bows, false)); // SamuraiArrow
            Items.Add(new Item(0x5E, ItemType.Ammo, 40, 99, 7, Bows, false)); // MedusaArrow
            Items.Add(new Item(0x5F, ItemType.Ammo, 45, 99, 8, Bows, false)); // ArtemisArrow
            Items.Add(new Item(0x61, ItemType.Armor, 5, 30, 2, Knights, false)); // IronShield
            Items.Add(new Item(0x62, ItemType.Armor, 1, 20, 2, Dark, false)); // ShadowShield
            Items.Add(new Item(0x63, ItemType.Armor, 10, 40, 3, Dark, false)); // BlackShield
            Items.Add(new Item(0x64, ItemType.Armor, 15, 45, 4, Paladin, false)); // PaladinShield
            Items.Add(new Item(0x65, ItemType.Armor, 20, 45, 4, Knights, false)); // SilverShield
            Items.Add(new Item(0x66, ItemType.Armor, 20, 50, 5, Knights, false)); // FireShield
            Items.Add(new Item(0x67, ItemType.Armor, 25, 55, 5, Knights, false)); // IceShield
            Items.Add(new Item(0x68, ItemType.Armor, 30, 60, 6, Knights, false)); // DiamondShield
            Items.Add(new Item(0x69, ItemType.Armor, 30, 99, 7, Knights, false)); // Aegis
            Items.Add(new Item(0x6A, ItemType.Armor, 35, 99, 8, Knights, false)); // SamuraiShield
            Items.Add(new Item(0x6B, ItemType.Armor, 40, 99, 9, Knights, false)); // DragoonShield
            Items.Add(new Item(0x6C, ItemType.Armor, 45, 99, 10, Paladin, false)); // CrystalShield
            Items.Add(new Item(0x6D, ItemType.Armor, 5, 30, 2, Knights, false)); // IronHelm
            Items.Add(new Item(0x6E, ItemType.Armor, 1, 20, 2, Dark, false)); // ShadowHelm
            Items.Add(new Item(0x6F, ItemType.Armor, 5, 30, 3, Dark, false)); // DarknessHelm
            Items.Add(new Item(0x70, ItemType.Armor, 10, 40, 3, Dark, false)); // BlackHelm
            Items.Add(new Item(0x71, ItemType.Armor, 15, 45, 4, Paladin, false)); // PaladinHelm
            Items.Add(new Item(0x72, ItemType.Armor, 20, 45, 4, Knights, false)); // SilverHelm
            Items.Add(new Item(0x73, ItemType.Armor, 30, 60, 6, Knights, false)); // DiamondHelm
            Items.Add(new Item(0x74, ItemType.Armor, 35, 99, 8, Samurai, false)); // SamuraiHelm
            Items.Add(new Item(0x75, ItemType.Armor, 40, 99, 9, Knights, false)); // DragoonHelm
            Items.Add(new Item(0x76, ItemType.Armor, 45, 99, 10, Paladin, false)); // CrystalHelm
            Items.Add(new Item(0x77, ItemType.Armor, 1, 20, 1, AllButDark, false)); // Cap
            Items.Add(new Item(0x78, ItemType.Armor, 1, 25, 2, AllButDark, false)); // LeatherHat
            Items.Add(new Item(0x79, ItemType.Armor, 15, 40, 3, Mages, false)); // GaeaHat
            Items.Add(new Item(0x7A, ItemType.Armor, 20, 50, 5, Mages, false)); // WizardHat
            Items.Add(new Item(0x7B, ItemType.Armor, 25, 60, 6, Ladies, false)); // Tiara
            Items.Add(new Item(0x7C, ItemType.Armor, 45, 99, 10, AllButDark, false)); // Ribbon
            Items.Add(new Item(0x7D, ItemType.Armor, 10, 40, 3, AllButDark, false)); // Headband
            Items.Add(new Item(0x7E, ItemType.Armor, 25, 60, 5, AllButDark, false)); // Bandanna
            Items.Add(new Item(0x7F, ItemType.Armor, 35, 99, 7, AllButDark, false)); // NinjaHat
            Items.Add(new Item(0x80, ItemType.Armor, 40, 99, 8, AllButDark, false)); // GlassMask
            Items.Add(new Item(0x81, ItemType.Armor, 5, 30, 2, Knights, false)); // IronArmor
            Items.Add(new Item(0x82, ItemType.Armor, 1, 20, 2, Dark, false)); // ShadowArmor
            Items.Add(new Item(0x83, ItemType.Armor, 5, 30, 3, Dark, false)); // DarknessArmor
            Items.Add(new Item(0x84, ItemType.Armor, 10, 40, 3, Dark, false)); // BlackArmor
            Items.Add(new Item(0x85, ItemType.Armor, 15, 45, 4, Paladin, false)); // PaladinArmor
            Items.Add(new Item(0x86, ItemType.Armor, 20, 45, 4, Knights, false)); // SilverArmor
            Items.Add(new Item(0x87, ItemType.Armor, 20, 50, 5, Knights, false)); // FireArmor
            Items.Add(new Item(0x88, ItemType.Armor, 25, 55, 5, Knights, false)); // IceArmor
            Items.Add(new Item(0x89, ItemType.Armor, 30, 60, 6, Knights, false)); // DiamondArmor
            Items.Add(new Item(0x8A, ItemType.Armor, 35, 99, 8, Samurai, false)); // SamuraiArmor
            Items.Add(new Item(0x8B, ItemType.Armor, 40, 99, 9, Knights, false)); // DragoonArmor
            Items.Add(new Item(0x8C, ItemType.Armor, 45, 99, 10, Paladin, false)); // CrystalArmor
            Items.Add(new Item(0x8D, ItemType.Armor, 1, 15, 1, AllButDark, false)); // Cloth
            Items.Add(new Item(0x8E, ItemType.Armor, 1, 25, 2, AllButDark, false)); // LeatherArmor
            Items.Add(new Item(0x8F, ItemType.Armor, 15, 40, 3, Mages, false)); // GaeaRobe
            Items.Add(new Item(0x90, ItemType.Armor, 20, 50, 4, Mages, false)); // WizardRobe
            Items.Add(new Item(0x91, ItemType.Armor, 25, 55, 5, Rods, false)); // BlackRobe
            Items.Add(new Item(0x92, ItemType.Armor, 30, 99, 6, Mages, false)); // SorcererRobe
            Items.Add(new Item(0x93, ItemType.Armor, 40, 99, 8, Staves, false)); // WhiteRobe
            Items.Add(new Item(0x94, ItemType.Armor, 35, 99, 7, AllButDark, false)); // PowerRobe
            Items.Add(new Item(0x95, ItemType.Armor, 45, 99, 9, Ladies, false)); // HeroineRobe
            Items.Add(new Item(0x96, ItemType.Armor, 10, 35, 2, AllButDark, false)); // Prisoner
            Items.Add(new Item(0x97, ItemType.Armor, 5, 30, 2, AllButDark, false)); // Bard
            Items.Add(new Item(0x98, ItemType.Armor, 15, 40, 3, AllButDark, false)); // Karate
            Items.Add(new Item(0x99, ItemType.Armor, 25, 60, 5, AllButDark, false)); // BlBelt
            Items.Add(new Item(0x9A, ItemType.Armor, 50, 99, 10, AllButDark, false)); // Adamant
            Items.Add(new Item(0x9B, ItemType.Armor, 40, 99, 8, EdgeOnly, false)); // NinjaArmor
            Items.Add(new Item(0x9C, ItemType.Armor, 5, 30, 2, Samurai, false)); // IronGauntlet
            Items.Add(new Item(0x9D, ItemType.Armor, 1, 20, 2, Dark, false)); // ShadowGauntlet
            Items.Add(new Item(0x9E, ItemType.Armor, 5, 30, 3, Dark, false)); // DarknessGauntlet
            Items.Add(new Item(0x9F, ItemType.Armor, 10, 40, 3, Dark, false)); // BlackGauntlet
            Items.Add(new Item(0xA0, ItemType.Armor, 15, 45, 4, Paladin, false)); // PaladinGauntlet
            Items.Add(new Item(0xA1, ItemType.Armor, 20, 45, 4, Samurai, false)); // SilverGauntlet
            Items.Add(new Item(0xA2, ItemType.Armor, 30, 60, 6, Knights, false)); // DiamondGauntlet
            Items.Add(new Item(0xA3, ItemType.Armor, 30, 99, 7, Strong, false)); // Zeus
            Items.Add(new Item(0xA4, ItemType.Armor, 35, 99, 8, Samurai, false)); // SamuraiGauntlet
            Items.Add(new Item(0xA5, ItemType.Armor, 40, 99, 9, Knights, false)); // DragoonGauntlet
            Items.Add(new Item(0xA6, ItemType.Armor, 45, 99, 10, Paladin, false)); // CrystalGauntlet
            Items.Add(new Item(0xA7, ItemType.Armor, 1, 25, 1, Rings, false)); // IronRing
            Items.Add(new Item(0xA8, ItemType.Armor, 5, 30, 2, AllButDark, false)); // RubyRing
            Items.Add(new Item(0xA9, ItemType.Armor, 15, 40, 3, Rings, false)); // SilverRing
            Items.Add(new Item(0xAA, ItemType.Armor, 25, 60, 5, Strong, false)); // Strength
            Items.Add(new Item(0xAB, ItemType.Armor, 20, 50, 5, Rings, false)); // Rune
            Items.Add(new Item(0xAC, ItemType.Armor, 40, 99, 8, AllButDark, false)); // CrystalRing
            Items.Add(new Item(0xAD, ItemType.Armor, 30, 60, 6, Rings, false)); // DiamondRing
            Items.Add(new Item(0xAE, ItemType.Armor, 45, 99, 9, AllButDark, false)); // Protect
            Items.Add(new Item(0xAF, ItemType.Armor, 30, 99, 2, Anyone, false)); // Cursed
            Items.Add(new Item(0xB0, ItemType.Consumable, 5, 30, 2, Anyone, false)); // Bomb
            Items.Add(new Item(0xB1, ItemType.Consumable, 20, 60, 4, Anyone, false)); // BigBomb
            Items.Add(new Item(0xB2, ItemType.Consumable, 5, 30, 2, Anyone, false)); // Notus
            Items.Add(new Item(0xB3, ItemType.Consumable, 25, 99, 5, Anyone, false)); // Boreas
            Items.Add(new Item(0xB4, ItemType.Consumable, 20, 60, 4, Anyone, false)); // ThorRage
            Items.Add(new Item(0xB5, ItemType.Consumable, 5, 30, 2, Anyone, false)); // ZeusRage
            Items.Add(new Item(0xB6, ItemType.Consumable, 30, 99, 6, Anyone, false)); // Stardust
            Items.Add(new Item(0xB7, ItemType.Consumable, 20, 99, 4, Anyone, false)); // Succubus
            Items.Add(new Item(0xB8, ItemType.Consumable, 20, 99, 4, Anyone, false)); // Vampire
            Items.Add(new Item(0xB9, ItemType.Consumable, 15, 60, 3, Anyone, false)); // Bacchus
            Items.Add(new Item(0xBA, ItemType.Consumable, 20, 99, 5, Anyone, false)); // Hermes
            Items.Add(new Item(0xBB, ItemType.Consumable, 15, 50, 4, Anyone, false)); // HrGlass1
            Items.Add(new Item(0xBC, ItemType.Consumable, 30, 99, 6, Anyone, false)); // HrGlass2
            Items.Add(new Item(0xBD, ItemType.Consumable, 40, 99, 8, Anyone, false)); // HrGlass3
            Items.Add(new Item(0xBE, ItemType.Consumable, 10, 50, 3, Anyone, false)); // SilkWeb
            Items.Add(new Item(0xBF, ItemType.Consumable, 10, 60, 3, Anyone, false)); // Illusion
            Items.Add(new Item(0xC0, ItemType.Consumable, 20, 99, 5, Anyone, false)); // FireBomb
            Items.Add(new Item(0xC1, ItemType.Consumable, 20, 60, 4, Anyone, false)); // Blizzard
            Items.Add(new Item(0xC2, ItemType.Consumable, 25, 99, 5, Anyone, false)); // LitBolt
            Items.Add(new Item(0xC3, ItemType.Consumable, 20, 99, 5, Anyone, false)); // StarVeil
            Items.Add(new Item(0xC4, ItemType.Consumable, 30, 99, 6, Anyone, false)); // Kamikaze
            Items.Add(new Item(0xC5, ItemType.Consumable, 40, 99, 8, Anyone, false)); // MoonVeil
            Items.Add(new Item(0xC6, ItemType.Consumable, 15, 60, 4, Anyone, false)); // MuteBell
            Items.Add(new Item(0xC7, ItemType.Consumable, 25, 99, 6, Anyone, false)); // GaiaDrum
            Items.Add(new Item(0xC9, ItemType.Consumable, 30, 99, 6, Anyone, false)); // Coffin
            Items.Add(new Item(0xCA, ItemType.Consumable, 35, 99, 7, Anyone, false)); // Grimoire
            Items.Add(new Item(0xCB, ItemType.Consumable, 1, 50, 1, Anyone, false)); // Bestiary
            Items.Add(new Item(0xCC, ItemType.Consumable, 20, 99, 3, Anyone, false)); // Alarm
            Items.Add(new Item(0xCD, ItemType.Consumable, 15, 99, 4, Anyone, false)); // Unihorn
            Items.Add(new Item(0xCE, ItemType.Consumable, 1, 30, 1, Anyone, false)); // Cure1
            Items.Add(new Item(0xCF, ItemType.Consumable, 10, 99, 1, Anyone, false)); // Cure2
            Items.Add(new Item(0xD0, ItemType.Consumable, 25, 99, 4, Anyone, false)); // Cure3
            Items.Add(new Item(0xD1, ItemType.Consumable, 5, 99, 3, Anyone, false)); // Ether1
            Items.Add(new Item(0xD2, ItemType.Consumable, 25, 99, 5, Anyone, false)); // Ether2
            Items.Add(new Item(0xD3, ItemType.Consumable, 20, 99, 8, Anyone, false)); // Elixir
            Items.Add(new Item(0xD4, ItemType.Consumable, 1, 99, 2, Anyone, false)); // Life
            Items.Add(new Item(0xDD, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Heal
            Items.Add(new Item(0xDF, ItemType.Consumable, 30, 99, 7, Anyone, false)); // AuApple
            Items.Add(new Item(0xE0, ItemType.Consumable, 20, 99, 6, Anyone, false)); // AgApple
            Items.Add(new Item(0xE1, ItemType.Consumable, 30, 99, 7, Anyone, false)); // SomaDrop
            Items.Add(new Item(0xE2, ItemType.Consumable, 1, 40, 2, Anyone, false)); // Tent
            Items.Add(new Item(0xE3, ItemType.Consumable, 20, 99, 4, Anyone, false)); // Cabin
            Items.Add(new Item(0xE5, ItemType.Consumable, 15, 99, 3, Anyone, false)); // Exit
            Items.Add(new Item(0xE6, ItemType.Consumable, 1, 99, 1, Anyone, false)); // EagleEye
            Items.Add(new Item(0xEB, ItemType.Consumable, 1, 50, 1, Anyone, false)); // Carrot
            Items.Add(new Item(0xED, ItemType.Consumable, 20, 99, 2, Anyone, false)); // Whistle
            // The summon orbs teach Rydia once, so each is unique.
            Items.Add(new Item(0xE7, ItemType.Consumable, 5, 40, 4, RydiaOnly, true)); // Imp
            // Unique entries are filtered out of ShopItems in RandomizeItems, so the orbs come
            // only from chests.
            Items.Add(new Item(0xE8, ItemType.Consumable, 15, 50, 5, RydiaOnly, true)); // BombOrb
            Items.Add(new Item(0xE9, ItemType.Consumable, 20, 60, 6, RydiaOnly, true)); // Cocka
            Items.Add(new Item(0xEA, ItemType.Consumable, 25, 70, 7, RydiaOnly, true)); // Mage
            // The "cures just one status" items are back only in Super Hard Mode.
            if (this.SuperHardModeCheckBox.Checked)
            {
                // These eight entries change Items.Count, so the same seed draws different chest
                // items with and without Super Hard.
                Items.Add(new Item(0xD5, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Soft
                Items.Add(new Item(0xD6, ItemType.Consumable, 1, 99, 1, Anyone, false)); // MaidKiss
                Items.Add(new Item(0xD7, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Mallet
                Items.Add(new Item(0xD8, ItemType.Consumable, 1, 99, 1, Anyone, false)); // DietFood
                Items.Add(new Item(0xD9, ItemType.Consumable, 1, 99, 1, Anyone, false)); // EchoNote
                Items.Add(new Item(0xDA, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Eyedrops
                Items.Add(new Item(0xDB, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Antidote
                Items.Add(new Item(0xDC, ItemType.Consumable, 1, 99, 1, Anyone, false)); // Cross
            }
            return Items;
        }

        /// <summary>
        /// The shops, each at its 8 bytes with its original item count; level and goodness follow
        /// where the town is in the story. The Pass shop (0x1F) keeps its item.
        /// </summary>
        private List<Shop> GetShops()
        {
            // Shops in table order, with addresses 8 bytes apart; the first value is the level
            // used for the party check and the fifth the original item count.
            List<Shop> Shops = new List<Shop>();
            Shops.Add(new Shop(10, 1, 4, ItemType.Weapon, 4, 0x9A300)); // 00 Kaipo
            // Fabul's shop has a type of its own.
            Shops.Add(new Shop(14, 1, 5, ItemType.FabulShop, 6, 0x9A308)); // 01 Fabul
            Shops.Add(new Shop(15, 1, 5, ItemType.Weapon, 5, 0x9A310)); // 02 Mysidia
            Shops.Add(new Shop(17, 1, 5, ItemType.Weapon, 5, 0x9A318)); // 03 Baron
            Shops.Add(new Shop(18, 1, 5, ItemType.Weapon, 5, 0x9A320)); // 04 Toroia
            Shops.Add(new Shop(25, 1, 6, ItemType.Weapon, 4, 0x9A328)); // 05 Silvera
            Shops.Add(new Shop(23, 1, 6, ItemType.Weapon, 5, 0x9A330)); // 06 Dwarf Castle
            Shops.Add(new Shop(26, 1, 6, ItemType.Weapon, 7, 0x9A338)); // 07 Cave Eblan
            Shops.Add(new Shop(24, 1, 6, ItemType.Weapon, 5, 0x9A340)); // 08 Tomra
            Shops.Add(new Shop(30, 1, 7, ItemType.Weapon, 3, 0x9A348)); // 09 Kokkol
            Shops.Add(new Shop(10, 1, 4, ItemType.Armor, 4, 0x9A350)); // 0A Kaipo
            Shops.Add(new Shop(15, 1, 5, ItemType.Armor, 7, 0x9A358)); // 0B Mysidia
            Shops.Add(new Shop(17, 1, 5, ItemType.Armor, 3, 0x9A360)); // 0C Baron
            Shops.Add(new Shop(18, 1, 5, ItemType.Armor, 5, 0x9A368)); // 0D Toroia
            Shops.Add(new Shop(25, 1, 6, ItemType.Armor, 4, 0x9A370)); // 0E Silvera
            Shops.Add(new Shop(23, 1, 6, ItemType.Armor, 5, 0x9A378)); // 0F Dwarf Castle
            Shops.Add(new Shop(26, 1, 6, ItemType.Armor, 3, 0x9A380)); // 10 Cave Eblan
            Shops.Add(new Shop(24, 1, 6, ItemType.Armor, 6, 0x9A388)); // 11 Tomra
            // Hummingway's shop sits late in the story, at level 45 with goodness up to 8.
            Shops.Add(new Shop(45, 1, 8, ItemType.ItemShop, 7, 0x9A390)); // 12 Hummingway
            Shops.Add(new Shop(10, 1, 4, ItemType.ItemShop, 6, 0x9A398)); // 13 Baron, Kaipo, Fabul, Toroia, Agart
            Shops.Add(new Shop(15, 1, 5, ItemType.ItemShop, 7, 0x9A3A0)); // 14 Mysidia
            // Original count 1, so Hard Mode's Next(1, 2) always keeps it at one item.
            Shops.Add(new Shop(25, 1, 6, ItemType.ItemShop, 1, 0x9A3A8)); // 15 Silvera
            Shops.Add(new Shop(20, 1, 5, ItemType.Weapon, 2, 0x9A3B0)); // 16 Mist
            Shops.Add(new Shop(20, 1, 5, ItemType.Armor, 1, 0x9A3B8)); // 17 Mist
            Shops.Add(new Shop(26, 1, 6, ItemType.ItemShop, 8, 0x9A3C0)); // 18 Cave Eblan
            Shops.Add(new Shop(23, 1, 6, ItemType.ItemShop, 6, 0x9A3C8)); // 19 Dwarf Castle
            Shops.Add(new Shop(22, 1, 6, ItemType.Weapon, 8, 0x9A3D0)); // 1A Agart
            Shops.Add(new Shop(22, 1, 6, ItemType.Armor, 5, 0x9A3D8)); // 1B Agart
            Shops.Add(new Shop(30, 1, 7, ItemType.Weapon, 7, 0x9A3E0)); // 1C Feymarch
            Shops.Add(new Shop(30, 1, 7, ItemType.Armor, 2, 0x9A3E8)); // 1D Feymarch
            Shops.Add(new Shop(24, 1, 6, ItemType.ItemShop, 8, 0x9A3F0)); // 1E Tomra, Dwarf Castle inn, Feymarch inn
            // 16 bytes after the previous shop: the 8 bytes at 0x9A3F8, shop 0x1F, are not in the
            // list and are never rewritten.
            Shops.Add(new Shop(30, 1, 7, ItemType.Weapon, 2, 0x9A400)); // 20 Ninja Stars
            return Shops;
        }

        /// <summary>
        /// The chests, each at its flags byte. Town chests are low; dungeon chests reach further
        /// along; treasure rooms may be great or terrible; guarded chests are okay to great and
        /// hold equipment, unless they held a consumable.
        /// </summary>
        private List<TreasureChest> GetChests(out List<TreasureChest> FinalChests)
        {
            // Super Hard: every source's minimum goodness is 1.
            int Guarded = this.SuperHardModeCheckBox.Checked ? 1 : 4;
            // Regular chests; within a room the addresses are 5 bytes apart.
            List<TreasureChest> Chests = new List<TreasureChest>();
            FinalChests = new List<TreasureChest>();
            // 000 BaronTown (BaronTown)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8303));
            // Town chests: goodness 1 to 5, any type, not guarded.
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8308));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA830D));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8312));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8317));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA831C));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8321));
            // 001 Mist (Mist Village)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8367));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA836C));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8371));
            // 002 Kaipo (Kaipo)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8399));
            // 004 Silvera (Silvera)
            Chests.Add(new TreasureChest(25, 1, 5, ItemType.Any, false, 0xA8402));
            Chests.Add(new TreasureChest(25, 1, 5, ItemType.Any, false, 0xA8407));
            Chests.Add(new TreasureChest(25, 1, 5, ItemType.Any, false, 0xA840C));
            // 005 ToroiaTown (ToroiaTown)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8425));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA842A));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA842F));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8434));
            // 006 Agart (Agart)
            Chests.Add(new TreasureChest(22, 1, 5, ItemType.Any, false, 0xA845C));
            // 00B BaronInn (Baron Town)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8489));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA848E));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8493));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA8498));
            // 00C BaronEquipment (Baron Town)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84A2));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84A7));
            // 00E RosaHouse (Baron Town)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84AC));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84B1));
            // 00F RydiaHouse (Mist Village)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84B6));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84BB));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84C0));
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA84C5));
            // 021 BlackChocoboForest (BlackChocoboForest)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA851F));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8524));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8529));
            // 02A BaronCastleLobby (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA85F1));
            // Castle and dungeon chests reach goodness 7.
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA85F6));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA85FB));
            // 02E BaronCastleEastHall (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA864B));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA8650));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA8655));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA865A));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA865F));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA8664));
            // 035 BaronCastleEastTower1F (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86A0));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86A5));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86AA));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86AF));
            // 036 BaronCastleEastTower2F (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86BE));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86C3));
            // 037 BaronCastleEastTower3F (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86CD));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86D2));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86D7));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86DC));
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86E1));
            // 038 BaronCastleEastTowerB1 (Baron Castle)
            Chests.Add(new TreasureChest(20, 1, 7, ItemType.Any, false, 0xA86E6));
            // 03A SewerEntrance (Old Water-way)
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA86FA));
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA86FF));
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA8704));
            // 03B SewerB3 (Old Water-way)
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA8713));
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA8718));
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA871D));
            // 03D SewerSaveRoom (Old Water-way)
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA873B));
            // 03E SewerB2 (Old Water-way)
            Chests.Add(new TreasureChest(19, 1, 7, ItemType.Any, false, 0xA8740));
            // 040 Damcyan2F (Damcyan)
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8754));
            // 042 DamcyanTreasuryEntrance (Damcyan)
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8763));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8768));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA876D));
            // 043 DamcyanTreasuryDownstairs (Damcyan)
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA877C));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8781));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8786));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA878B));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8790));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA8795));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA879A));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA879F));
            Chests.Add(new TreasureChest(11, 1, 5, ItemType.Any, false, 0xA87A4));
            // 044 RoomToSewer (Baron Town)
            Chests.Add(new TreasureChest(10, 1, 5, ItemType.Any, false, 0xA87A9));
            // 049 FabulThroneRoom (Fabul)
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA87DB));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA87E0));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA87E5));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA87EA));
            // 04E FabulEastTower2F (Fabul)
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA8817));
            // 04F FabulKingRoom (Fabul)
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA8826));
            // 050 FabulWestTower1F (Fabul)
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA8835));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA883A));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA883F));
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA8844));
            // 05B ToroiaCastlePotRoom (Toroia Castle)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88A3));
            // 05C ToroiaCastleChestRoom (Toroia Castle)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88A8));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88AD));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88B2));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88B7));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88BC));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88C1));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88C6));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88CB));
            // 05D ToroiaCastleTreasury (Toroia Castle)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88E9));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88EE));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88F3));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88F8));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA88FD));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8902));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8907));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA890C));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8911));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8916));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA891B));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8920));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8925));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA892A));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA892F));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8934));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8939));
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA893E));
            // 05E Eblan1F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8943));
            // 05F Eblan2F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA894D));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8952));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8957));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA895C));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8961));
            // 061 EblanWestTower1F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8975));
            // Guarded: minimum Guarded (4, or 1 in Super Hard), up to 10, weapons or armor only,
            // and marked trapped, which keeps it out of the first gold roll.
            Chests.Add(new TreasureChest(29, Guarded, 10, ItemType.WeaponArmor, true, 0xA897A));
            // 062 EblanWestTower2F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8984));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8989));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA898E));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8993));
            // 063 EblanEastTower1F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA899D));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89A2));
            // 064 EblanEastTower2F (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89B1));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89B6));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89BB));
            Chests.Add(new TreasureChest(29, Guarded, 10, ItemType.WeaponArmor, true, 0xA89C0));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89C5));
            // 065 EblanBasement (Eblan Castle)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89D4));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA89D9));
            // A guarded chest that may hold only consumables.
            Chests.Add(new TreasureChest(29, Guarded, 10, ItemType.Consumable, true, 0xA89DE));
            // 06C MistCave (MistCave)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA89E8));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA89ED));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA89F2));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA89F7));
            // 06F WateryPass1F (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A15));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A1A));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A1F));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A24));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A29));
            // 070 WateryPass2F (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A3D));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A42));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A47));
            // 071 WateryPass3F (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A60));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A65));
            // 072 WateryPass4F (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A74));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A79));
            // 073 WateryPass5F (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A88));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A8D));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A92));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8A97));
            // 075 Waterfall1F (Waterfall)
            Chests.Add(new TreasureChest(14, 1, 7, ItemType.Any, false, 0xA8AB0));
            Chests.Add(new TreasureChest(14, 1, 7, ItemType.Any, false, 0xA8AB5));
            // 076 Waterfall2F (Waterfall)
            Chests.Add(new TreasureChest(14, 1, 7, ItemType.Any, false, 0xA8ABF));
            Chests.Add(new TreasureChest(14, 1, 7, ItemType.Any, false, 0xA8AC4));
            // 077 AntlionCave1F (Antlion Cave)
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8AD8));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8ADD));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8AE2));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8AE7));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8AEC));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8AF1));
            // 078 AntlionCave2F (Antlion Cave)
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B0A));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B0F));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B14));
            // 07A AntlionCaveSaveRoom (Antlion Cave)
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B37));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B3C));
            Chests.Add(new TreasureChest(15, 1, 7, ItemType.Any, false, 0xA8B41));
            // 07B AntlionCaveTreasureRoom (Antlion Cave)
            Chests.Add(new TreasureChest(15, 1, 10, ItemType.Any, false, 0xA8B46));
            // 07F MountHobsSummit (Mt. Hobs)
            Chests.Add(new TreasureChest(16, 1, 7, ItemType.Any, false, 0xA8B5F));
            // 081 MountHobsSave (Mt. Hobs)
            Chests.Add(new TreasureChest(16, 1, 7, ItemType.Any, false, 0xA8B7D));
            Chests.Add(new TreasureChest(16, 1, 7, ItemType.Any, false, 0xA8B82));
            Chests.Add(new TreasureChest(16, 1, 7, ItemType.Any, false, 0xA8B87));
            Chests.Add(new TreasureChest(16, 1, 7, ItemType.Any, false, 0xA8B8C));
            // 083 WateryPassWaterfallRoom (Watery Pass)
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8B96));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8B9B));
            Chests.Add(new TreasureChest(13, 1, 7, ItemType.Any, false, 0xA8BA0));
            // 084 MountOrdeals1F (Mt. Ordeals)
            Chests.Add(new TreasureChest(18, 1, 7, ItemType.Any, false, 0xA8BA5));
            Chests.Add(new TreasureChest(18, 1, 7, ItemType.Any, false, 0xA8BAA));
            // 086 MountOrdeals3F (Mt. Ordeals)
            Chests.Add(new TreasureChest(18, 1, 7, ItemType.Any, false, 0xA8BD2));
            Chests.Add(new TreasureChest(18, 1, 7, ItemType.Any, false, 0xA8BD7));
            // 08C CaveMagnes1F (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 7, ItemType.Any, false, 0xA8C31));
            Chests.Add(new TreasureChest(22, 1, 7, ItemType.Any, false, 0xA8C36));
            // 08D CaveMagnes2F (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 7, ItemType.Any, false, 0xA8C45));
            // 08E CaveMagnesPitTreasureRoom (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 10, ItemType.Any, false, 0xA8C54));
            // Treasure-room chests span goodness 1 to 10.
            Chests.Add(new TreasureChest(22, 1, 10, ItemType.Any, false, 0xA8C59));
            // 090 CaveMagnesTorchTreasureRoom (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 10, ItemType.Any, false, 0xA8C6D));
            Chests.Add(new TreasureChest(22, 1, 10, ItemType.Any, false, 0xA8C72));
            Chests.Add(new TreasureChest(22, 1, 10, ItemType.Any, false, 0xA8C77));
            // 091 CaveMagnes4F (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 7, ItemType.Any, false, 0xA8C7C));
            // 093 CaveMagnes5F (Cave Magnes)
            Chests.Add(new TreasureChest(22, 1, 7, ItemType.Any, false, 0xA8C86));
            // 098 Zot1F (Tower of Zot)
            Chests.Add(new TreasureChest(24, 1, 7, ItemType.Any, false, 0xA8CA4));
            // 099 Zot2F (Tower of Zot)
            Chests.Add(new TreasureChest(24, Guarded, 10, ItemType.WeaponArmor, true, 0xA8CB3));
            // 09D Zot5F (Tower of Zot)
            Chests.Add(new TreasureChest(24, 1, 7, ItemType.Any, false, 0xA8CD6));
            Chests.Add(new TreasureChest(24, 1, 7, ItemType.Any, false, 0xA8CDB));
            Chests.Add(new TreasureChest(24, 1, 7, ItemType.Any, false, 0xA8CE0));
            Chests.Add(new TreasureChest(24, 1, 7, ItemType.Any, false, 0xA8CE5));
            // 0A7 BabilB1 (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA8D08));
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA8D0D));
            // 0A8 BabilB2 (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, Guarded, 10, ItemType.WeaponArmor, true, 0xA8D26));
            // 0A9 BabilB3 (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA8D35));
            // 0AA BabilB4 (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA8D53));
            // 0AC BabilB5 (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA8D7B));
            // 0B7 GiantChest (Giant of Bab-il)
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DA8));
            // The Giant's chests are level 48.
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DAD));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DB2));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DB7));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DBC));
            // 0B9 GiantStomach (Giant of Bab-il)
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DCB));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA8DD0));
            // 0BA GiantPassage (Giant of Bab-il)
            Chests.Add(new TreasureChest(48, Guarded, 10, ItemType.Consumable, true, 0xA8DDF));
            // 0C7 CaveEblanEntrance (Cave Eblana)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E07));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E0C));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E11));
            // 0C9 CaveEblanPass (Cave Eblana)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E39));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E3E));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E43));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E48));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E4D));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E52));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E57));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E5C));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E61));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E66));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E6B));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E70));
            // 0CA CaveEblanExit (Cave Eblana)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E89));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E8E));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E93));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8E98));
            // 0CD CaveEblanSaveRoom (Cave Eblana)
            Chests.Add(new TreasureChest(29, Guarded, 10, ItemType.WeaponArmor, true, 0xA8EBB));
            // 0CE CaveEblanHospital (Cave Eblana)
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8EC0));
            Chests.Add(new TreasureChest(29, 1, 7, ItemType.Any, false, 0xA8EC5));
            // 0CF FabulChocoboForest (FabulChocoboForest)
            Chests.Add(new TreasureChest(14, 1, 5, ItemType.Any, false, 0xA8ECA));
            // 0D1 MountOrdealsChocoboForest (Mt. Ordeals Chocobo Forest)
            Chests.Add(new TreasureChest(15, 1, 5, ItemType.Any, false, 0xA8ECF));
            // 0D2 BaronChocoboForest (BaronChocoboForest)
            Chests.Add(new TreasureChest(17, 1, 5, ItemType.Any, false, 0xA8ED4));
            // 0D3 TroiaChocoboForest (Toroia South Chocobo Forest)
            Chests.Add(new TreasureChest(18, 1, 5, ItemType.Any, false, 0xA8ED9));
            // 0D4 IslandChocoboForest (IslandChocoboForest)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA8EDE));
            // 102 SmithyHouseMainFloor (Kokkol's House)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA8F0B));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA8F10));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA8F15));
            // 103 SmithyRoom (Kokkol's House)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA8F1F));
            // 106 TomraTreasury (Tomra)
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F2E));
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F33));
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F38));
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F3D));
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F42));
            Chests.Add(new TreasureChest(24, 1, 5, ItemType.Any, false, 0xA8F47));
            // 10A DwarfCastleFatChocobo (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8F92));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8F97));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8F9C));
            // 10B DwarfCastleTunnel (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8FBA));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8FBF));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8FC4));
            // 110 DwarfCastleEastTower1F (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA8FF6));
            // 111 DwarfCastleInn (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA900A));
            // 115 BabilIcebrandRoom (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, Guarded, 10, ItemType.WeaponArmor, true, 0xA9037));
            // 116 BabilBlizzardRoom (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, Guarded, 10, ItemType.WeaponArmor, true, 0xA903C));
            // 117 BabilIceShieldRoom (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, Guarded, 10, ItemType.WeaponArmor, true, 0xA9041));
            // 118 BabilIceMailRoom (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, Guarded, 10, ItemType.WeaponArmor, true, 0xA9046));
            // 119 DwarfCastleEastTower3F (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA904B));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9050));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9055));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA905A));
            // 11A DwarfCastleWestTower3F (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA905F));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9064));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9069));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA906E));
            // 11B DwarfCastleTower2F (Dwarf Castle)
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9073));
            Chests.Add(new TreasureChest(23, 1, 5, ItemType.Any, false, 0xA9078));
            // 11D BabilFloorLugae (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA9087));
            // 11F BabilFloorAirship (Tower of Bab-il (upper))
            Chests.Add(new TreasureChest(30, 1, 7, ItemType.Any, false, 0xA909B));
            // 121 Babil1F (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90A5));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90AA));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90AF));
            // 122 Babil2F (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90C3));
            // 123 Babil3F (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90DC));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90E1));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90E6));
            // 124 Babil4F (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90FA));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA90FF));
            // 125 Babil5F (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA9122));
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA9127));
            // 126 BabilFloorAirship2 (LowerBabil)
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA913B));
            // 127 BabilFloorIceMail2 (Tower of Bab-il (lower))
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA9145));
            // 128 BabilFloorLugae2 (LowerBabil)
            Chests.Add(new TreasureChest(28, 1, 7, ItemType.Any, false, 0xA9154));
            // 136 CaveOfSummons1F (Land of Monsters)
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91A4));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91A9));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91AE));
            // 137 CaveOfSummons2F (Land of Monsters)
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91BD));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91C2));
            // 138 CaveOfSummons3F (Land of Monsters)
            Chests.Add(new TreasureChest(33, Guarded, 10, ItemType.WeaponArmor, true, 0xA91CC));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91D1));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91D6));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91DB));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91E0));
            Chests.Add(new TreasureChest(33, 1, 7, ItemType.Any, false, 0xA91E5));
            // 13A Feymarch1F (Town of Monsters)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA91EF));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA91F4));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA91F9));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA91FE));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9203));
            // 13B FeymarchTreasury (Town of Monsters)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9212));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9217));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA921C));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9221));
            // 13D FeymarchSaveRoom (Town of Monsters)
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9244));
            Chests.Add(new TreasureChest(30, 1, 5, ItemType.Any, false, 0xA9249));
            // 145 SylvanCave1F (Sylvan Cave)
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9271));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9276));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA927B));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9280));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9285));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA928A));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA928F));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9294));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9299));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA929E));
            // 146 SylvanCave2F (Sylvan Cave)
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92AD));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92B2));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92B7));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92BC));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92C1));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92C6));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92CB));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92D0));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92D5));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.WeaponArmor, true, 0xA92DA));
            // 147 SylvanCave3F (Sylvan Cave)
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92F8));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA92FD));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9302));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9307));
            // 148 SylvanCaveTreasury (Sylvan Cave)
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.Consumable, true, 0xA931B));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.Consumable, true, 0xA9320));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.Consumable, true, 0xA9325));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.WeaponArmor, true, 0xA932A));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.WeaponArmor, true, 0xA932F));
            Chests.Add(new TreasureChest(35, Guarded, 10, ItemType.WeaponArmor, true, 0xA9334));
            // 149 SylvanCaveYangRoom (Sylvan Cave)
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA933E));
            Chests.Add(new TreasureChest(35, 1, 7, ItemType.Any, false, 0xA9343));
            // 14A SealedCave1F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9352));
            // 14B SealedCaveRoomKatanaEther (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9375));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA937A));
            // 14C SealedCave2F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA937F));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9384));
            // 14D SealedCave3F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9398));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA939D));
            // 14E SealedCaveRoomKatanaNinjaHat (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93D9));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93DE));
            // 14F SealedCaveRoomNinjaStarElixir (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93E3));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93E8));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93ED));
            // 150 SealedCaveRoomLightSword (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93F2));
            // 151 SealedCave4F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA93F7));
            // 152 SealedCave5F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9401));
            // 153 SealedCave6F (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA941F));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9424));
            // 154 SealedCaveRoomBoxes (Sealed Cave)
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9433));
            Chests.Add(new TreasureChest(38, 1, 7, ItemType.Any, false, 0xA9438));
            // 15A Bahamut1F (Cave Bahamut)
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA9460));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA9465));
            // 15B Bahamut2F (Cave Bahamut)
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA946F));
            Chests.Add(new TreasureChest(48, 1, 7, ItemType.Any, false, 0xA9474));
            // 163 LunarPassage1 (Lunar Path)
            Chests.Add(new TreasureChest(43, Guarded, 10, ItemType.Consumable, true, 0xA94A6));
            Chests.Add(new TreasureChest(43, 1, 7, ItemType.Any, false, 0xA94AB));
            Chests.Add(new TreasureChest(43, 1, 7, ItemType.Any, false, 0xA94B0));
            // The Lunar Subterrane holds no gold outside Hard Mode.
            // 167 LunarSubterran1F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA94C9));
            // 168 LunarSubterran2F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA94DD));
            // Guarded chests in the final dungeon follow the same equipment rule as elsewhere.
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA94E2));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA94E7));
            // 169 LunarSubterran3F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA94FB));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA9500));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA9505));
            // 16A LunarSubterran4F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA950F));
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA9514));
            // 16B LunarSubterran5F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA952D));
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA9532));
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA9537));
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA953C));
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA9541));
            // 16C LunarSubterran6F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA955F));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA9564));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA9569));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA956E));
            // 16E LunarCore1F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA959B));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95A0));
            // 16F LunarCore2F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95AA));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95AF));
            // 170 LunarCore3F (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95B9));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95BE));
            // 173 LunarSubterranRoomElixir (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95D2));
            // 174 LunarSubterranTunnelCure3 (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95D7));
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95DC));
            // 175 LunarSubterranTunnelProtectRing (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95E6));
            // 176 LunarSubterranTunnelWhiteRobe (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95F5));
            // 177 LunarSubterranePinkPuffRoom (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, 1, 7, ItemType.Any, false, 0xA95FF));
            // 179 LunarSubterranTunnelMinerva (Lunar Subterrane)
            FinalChests.Add(new TreasureChest(53, Guarded, 10, ItemType.WeaponArmor, true, 0xA9609));
            // 17C LunarSubterranRoomRibbons (LunarCore)
            FinalChests.Add(new TreasureChest(58, 1, 7, ItemType.Any, false, 0xA9613));
            // The last two final chests are level 58.
            FinalChests.Add(new TreasureChest(58, 1, 7, ItemType.Any, false, 0xA9618));
            // Only the regular list is returned; the final list comes back through the out
            // parameter.
            return Chests;
        }

        /// <summary>
        /// Fills every shop and chest with items drawn from the item table and offered through
        /// ConsiderItem, for the party that remains at the source's level, and writes them.
        /// </summary>
        private void RandomizeItems(byte[] ROM, List<CharacterID> CharacterOrderList, Random RNG, StringBuilder Details)
        {
            // Newline for the details lines.
            string S = Environment.NewLine;
            // Built from the character order, so the Legend and Excalbur follow the Paladin role's
            // player.
            List<Item> Items = GetItems(CharacterOrderList);
            // A unique item is offered to chests only, never to shops.
            List<Item> ShopItems = Items.FindAll(i => !i.Unique);
            List<TreasureChest> FinalChests;
            // Both lists are built fresh for each build, with Guarded already set from Super Hard.
            List<TreasureChest> Chests = GetChests(out FinalChests);

            // Shops are filled before chests, in table order; changing that order changes every
            // later draw.
            foreach (Shop ThisShop in GetShops())
            {
                // Starts from the shop's original count.
                int Count = ThisShop.OriginalQuantity;
                if (this.HardModeCheckBox.Checked)
                    Count = RNG.Next(1, Count + 1);
                if (this.SuperHardModeCheckBox.Checked)
                    Count = Math.Min(Count, RNG.Next(1, 5));
                // The party list is recomputed for each shop from its level.
                List<CharacterID> Party = CharactersRemainingByLevel(ThisShop.Level, CharacterOrderList);
                int Taken = 0;
                // Stops at Count accepted items or after 1000 draws, so a shop whose rules turn
                // most items away can end up with fewer than Count.
                for (int Tries = 0; Taken < Count && Tries < ItemTries; Tries++)
                    if (ThisShop.ConsiderItem(ShopItems[RNG.Next(ShopItems.Count)], Party))
                        Taken++;
                // Written before the details lines so they can read the result back from the
                // image.
                ThisShop.WriteMe(ROM);
                Details.Append("Shop at " + ThisShop.Address.ToString("X") + ":");
                // Reads back the first Taken bytes at the shop's address as two-digit hex.
                for (int i = 0; i < Taken; i++)
                    Details.Append(" " + ROM[ThisShop.Address + i].ToString("X2"));
                Details.Append(S);
            }

            // Percent of chests rolled as gold: 40 in Hard Mode, else 15.
            int GoldPercent = this.HardModeCheckBox.Checked ? 40 : 15;
            // Regular chests first, then the final ones, each in list order.
            foreach (TreasureChest Chest in Chests.Concat(FinalChests))
            {
                // Guarded chests never pass this roll, and final chests pass it only in Hard Mode;
                // for the rest, Next(100) gives 0 to 99, so 0 to 14 (15 of 100) or 0 to 39 means
                // gold.
                bool Gold = !Chest.Trapped && (this.HardModeCheckBox.Checked || !FinalChests.Contains(Chest)) && RNG.Next(100) < GoldPercent;
                if (!Gold)
                {
                    // The party list is recomputed for each chest from its level.
                    List<CharacterID> Party = CharactersRemainingByLevel(Chest.Level, CharacterOrderList);
                    Gold = true;
                    // Tries items until ConsiderItem accepts one; Gold turns false at the first
                    // acceptance, which ends the loop.
                    for (int Tries = 0; Gold && Tries < ItemTries; Tries++)
                        Gold = !Chest.ConsiderItem(Items[RNG.Next(Items.Count)], Party);
                }
                // Also reached when 1000 draws found no acceptable item, so such a chest holds
                // gold even if it is guarded or in the final dungeon.
                if (Gold)
                {
                    // The amount depends only on the chest's level and the mode.
                    int GP = GetGoldAmount(Chest.Level, RNG);
                    Chest.SetGold(GP);
                    Details.Append("Chest at " + Chest.Address.ToString("X") + ": " + GP + " GP" + S);
                }
                else
                {
                    // ItemID is whatever ConsiderItem stored for the accepted item.
                    Details.Append("Chest at " + Chest.Address.ToString("X") + ": " + Chest.ItemID.ToString("X2") + S);
                }
                // Every chest is written, whether it holds gold or an item.
                Chest.WriteMe(ROM);
            }
        }

        /// <summary>
        /// Gold grows with the chest's level, and Super Hard halves it. Amounts over 1270 are
        /// rounded down to thousands, so SetGold can always encode them.
        /// </summary>
        private int GetGoldAmount(int Level, Random RNG)
        {
            // Level 20 gives Next(100, 401) × 10, so 1,000 to 4,000 GP in steps of 10; level 10
            // gives 500 to 2,000.
            int GP = RNG.Next(Level * 5, Level * 20 + 1) * 10;
            if (this.SuperHardModeCheckBox.Checked)
                GP = GP / 20 * 10;
            if (GP > 1270)
                GP = GP / 1000 * 1000;
            return GP;
        }

        /// <summary>
        /// Thirteen learned lists of (level, spell) pairs, each ended by 0xFF, running up to
        /// InitialSpellLists.
        /// </summary>
        private const int LearnedSpellLists = 0x7C700;
        /// <summary>
        /// Thirteen initial lists of spell bytes, each at most 24 long.
        /// </summary>
        private const int InitialSpellLists = 0x7C8C0;
        private const int SpellListCount = 13;
        private const int LongestInitialSpellList = 24;
        /// <summary>
        /// Serves both as an index into the initial lists and as the set byte matched in
        /// teach-spell commands.
        /// </summary>
        private const int TellahWhiteSet = 0x05;
        private const int TellahBlackSet = 0x06;
        /// <summary>
        /// 256 two-byte little-endian offsets, each relative to EventScripts.
        /// </summary>
        private const int EventPointers = 0x90000;
        private const int EventScripts = 0x90200;
        private const int EventCount = 256;
        /// <summary>
        /// Three bytes: the command, the spell set and the spell.
        /// </summary>
        private const byte TeachSpellCommand = 0xE2;
        /// <summary>
        /// Where the two-byte 65816 BRA (0x80) goes; its offset 0x16 jumps 22 bytes past the end of
        /// the branch.
        /// </summary>
        private const int ExperienceSplit = 0x1EE23;
        /// <summary>
        /// A four-byte JSL (0x22, then low, high and bank bytes) whose target is rewritten for Hold
        /// Y to Run.
        /// </summary>
        private const int RunHook = 0x0000B4;
        /// <summary>
        /// The end of bank $01 ($01:FF40), taken for the run routine only when it is all 0xFF
        /// (a candidate, unverified).
        /// </summary>
        private const int RunRoutine = 0x00FF40;

        /// <summary>
        /// Hold Y to Run, called from the field loop in place of $15:CA23. When no step is under way
        /// ($067B AND the step mask $00:AAF0 for the speed $06AC is 0) and the party is on foot
        /// ($1704 = 0), it sets $06AC to 1 while Y (bit 6 of $0109) is held and to 0 otherwise, then
        /// calls $15:CA23 and returns.
        /// </summary>
        private static readonly byte[] RunRoutineCode =
        {
            0x08,                   // PHP
            0xC2, 0x30,             // REP #$30
            0x48,                   // PHA
            0xDA,                   // PHX
            0xE2, 0x30,             // SEP #$30
            0xAF, 0x04, 0x17, 0x00, // LDA $001704
            0xD0, 0x1D,             // BNE done
            0xAF, 0xAC, 0x06, 0x00, // LDA $0006AC
            0xAA,                   // TAX
            0xBF, 0xF0, 0xAA, 0x00, // LDA $00AAF0,X
            0x2F, 0x7B, 0x06, 0x00, // AND $00067B
            0xD0, 0x0E,             // BNE done
            0xAF, 0x09, 0x01, 0x00, // LDA $000109
            0x29, 0x40,             // AND #$40
            0xF0, 0x02,             // BEQ store (A = 0)
            0xA9, 0x01,             // LDA #$01
            0x8F, 0xAC, 0x06, 0x00, // store: STA $0006AC
            0xC2, 0x30,             // done: REP #$30
            0xFA,                   // PLX
            0x68,                   // PLA
            0x28,                   // PLP
            0x22, 0x23, 0xCA, 0x15, // JSL $15:CA23
            0x6B                    // RTL
        };

        /// <summary>
        /// Positions of every command of the event scripts, each once even where scripts share
        /// bytes. Bytes below 0xDB are one-byte commands; 0xDB to 0xFD take one parameter byte,
        /// except 0xE2, 0xEB and 0xFC (two) and 0xFE (four); 0xFF ends a script.
        /// </summary>
        private static SortedSet<int> GetEventCommands(byte[] ROM)
        {
            // The SortedSet keeps positions unique and in ascending order for the later passes.
            SortedSet<int> Commands = new SortedSet<int>();
            for (int e = 0; e < EventCount; e++)
            {
                // Pointer bytes 0x34, 0x12, for example, give 0x90200 + 0x1234 = 0x91434.
                int Position = EventScripts + ROM[EventPointers + 2 * e] + 256 * ROM[EventPointers + 2 * e + 1];
                // Three tests: a 4-byte margin past the position, which covers the longest
                // command's parameters; the 0xFF end marker; and Add returning false for a
                // position already recorded, so a script that runs into bytes another script
                // already walked stops there.
                while (Position + 4 < ROM.Length && ROM[Position] != 0xFF && Commands.Add(Position))
                {
                    byte Command = ROM[Position];
                    // With a command at P, 0xE2 puts the next command at P + 3, 0xFA at P + 2 and
                    // 0xFE at P + 5.
                    if (Command < 0xDB)
                        Position += 1;
                    else if (Command == TeachSpellCommand || Command == 0xEB || Command == 0xFC)
                        Position += 3;
                    else if (Command == 0xFE)
                        Position += 5;
                    else
                        Position += 2;
                }
            }
            // The widths above decide which bytes count as commands; a wrong width would make
            // later passes edit parameter bytes.
            return Commands;
        }

        /// <summary>
        /// Moves each learned spell's level by the mode's range within 1..99, keeping each list
        /// sorted and of its length; draws Tellah's initial spells; in Super Hard Mode, one in
        /// three of his Mt. Ordeals lessons teaches a spell he already knows.
        /// </summary>
        private void RandomizeSpells(byte[] ROM, SortedSet<int> EventCommands, Random RNG, StringBuilder Details)
        {
            string S = Environment.NewLine;
            // The learned lists are walked in order; Position carries from one list's end to the
            // next list's start.
            int Position = LearnedSpellLists;
            for (int List = 0; List < SpellListCount; List++)
            {
                // The sorted pairs are written back from here, over the same span.
                int Start = Position;
                List<byte[]> Spells = new List<byte[]>();
                // The + 1 keeps each pair's spell byte before the initial lists.
                while (Position + 1 < InitialSpellLists && ROM[Position] != 0xFF)
                {
                    int Level = ROM[Position];
                    // Super Hard flips a coin and heads adds 0 to 39; the other half falls through
                    // to Hard's 0 to 5 when HardModeCheckBox is checked, or to −5 to +5 otherwise.
                    if (this.SuperHardModeCheckBox.Checked && RNG.Next(2) == 0)
                        Level += RNG.Next(0, 40);
                    else if (this.HardModeCheckBox.Checked)
                        Level += RNG.Next(0, 6);
                    else
                        Level += RNG.Next(-5, 6);
                    // Clamped to 1..99: a level 3 spell moved by −5 gives −2, stored as 1; level
                    // 97 plus 39 gives 136, stored as 99.
                    Spells.Add(new byte[] { (byte)Math.Max(1, Math.Min(99, Level)), ROM[Position + 1] });
                    Position += 2;
                }
                // Steps over the 0xFF so the next list starts right after it.
                Position++;
                Details.Append("Spell list " + List + ":");
                // Sorted by new level; OrderBy is stable, so spells tied on level keep their old
                // order. The count is unchanged, so the 0xFF and the next list stay where they
                // were.
                foreach (byte[] Spell in Spells.OrderBy(p => p[0]))
                {
                    ROMPatcher.CopyToROM(Spell, ROM, Start);
                    Start += 2;
                    Details.Append(" " + Spell[0] + ":" + Spell[1].ToString("X2"));
                }
                Details.Append(S);
            }

            // Find the initial lists; one of 24 spells has no terminator.
            int[] Starts = new int[SpellListCount];
            // Lengths start at 0 and are counted up below.
            int[] Lengths = new int[SpellListCount];
            // The initial lists follow one another from here.
            Position = InitialSpellLists;
            for (int List = 0; List < SpellListCount; List++)
            {
                // Recorded before counting, so a list with no spells still has a start.
                Starts[List] = Position;
                // Counts bytes up to a 0xFF or 24, whichever comes first.
                while (Lengths[List] < LongestInitialSpellList && ROM[Position] != 0xFF)
                {
                    Lengths[List]++;
                    Position++;
                }
                // A list cut off at 24 has no 0xFF, so Position already points at the next list; a
                // shorter list skips its 0xFF.
                if (Lengths[List] < LongestInitialSpellList)
                    Position++;
            }
            // Low level white and black magic, and the rarer level 2 black magic.
            List<byte> White = new List<byte> { 0x01, 0x02, 0x03, 0x04, 0x05, 0x06, 0x07, 0x08, 0x09, 0x0D, 0x0E, 0x0F, 0x12, 0x13, 0x16, 0x17, 0x18 };
            // Ten common black spells.
            List<byte> Black = new List<byte> { 0x19, 0x1A, 0x1B, 0x1C, 0x1D, 0x20, 0x23, 0x29, 0x2C, 0x2E };
            // Three level 2 black spells, reached only through DrawSpells' rare rule.
            List<byte> BlackLevel2 = new List<byte> { 0x1E, 0x21, 0x24 };
            // The white list gets an empty rare pool; if Tellah's white list were longer than the
            // 17 spells here, its extra slots would keep their spells.
            DrawSpells(ROM, Starts[TellahWhiteSet], Lengths[TellahWhiteSet], White, new List<byte>(), RNG);
            // Ten common plus three rare; the lists are new for this call and shrink as DrawSpells
            // removes picks.
            DrawSpells(ROM, Starts[TellahBlackSet], Lengths[TellahBlackSet], Black, BlackLevel2, RNG);

            // Runs after DrawSpells, so the lessons copy from Tellah's newly drawn initial lists.
            if (this.SuperHardModeCheckBox.Checked)
            {
                // Only positions found by GetEventCommands are checked, so a parameter byte that
                // happens to equal 0xE2 is not taken for a command.
                foreach (int Command in EventCommands)
                {
                    // Only teach-spell commands for set 5 or 6.
                    if (ROM[Command] != TeachSpellCommand || (ROM[Command + 1] != TellahWhiteSet && ROM[Command + 1] != TellahBlackSet))
                        continue;
                    // Set is 5 or 6, both valid indices into Starts and Lengths.
                    int Set = ROM[Command + 1];
                    // Next(3) gives 0 for about a third of lessons, and that lesson's spell byte
                    // is replaced by one picked from the same initial list; Lengths > 0 keeps an
                    // empty list from supplying a byte.
                    if (RNG.Next(3) == 0 && Lengths[Set] > 0)
                        ROM[Command + 2] = ROM[Starts[Set] + RNG.Next(Lengths[Set])];
                }
            }
        }

        /// <summary>
        /// Fills Length bytes at Start with spells drawn without repeats from Pool, or at low odds
        /// (never in Hard Mode) from Rare. Slots left when both run out keep their spells.
        /// </summary>
        private void DrawSpells(byte[] ROM, int Start, int Length, List<byte> Pool, List<byte> Rare, Random RNG)
        {
            // One draw per slot, up to Length.
            for (int i = 0; i < Length; i++)
            {
                // The common pool is the default.
                List<byte> From = Pool;
                // Rare is used when it has entries, Hard Mode is off, and either the 1-in-10 roll
                // (Next(10) == 0) hits or the common pool is empty.
                if (Rare.Count > 0 && !this.HardModeCheckBox.Checked && (RNG.Next(10) == 0 || Pool.Count == 0))
                    From = Rare;
                // With both pools empty, the remaining slots keep their bytes.
                if (From.Count == 0)
                    return;
                // A uniform pick from the chosen pool.
                int Pick = RNG.Next(From.Count);
                ROM[Start + i] = From[Pick];
                // Removal means no spell is written twice in one list; the lists belong to this
                // call.
                From.RemoveAt(Pick);
            }
        }

        /// <summary>
        /// Maximum Experience Sharing, Hold Y to Run and Match Music.
        /// </summary>
        private void WriteOptions(byte[] ROM, List<CharacterID> CharacterOrderList, SortedSet<int> EventCommands, StringBuilder Log)
        {
            // Newline for the log note below.
            string S = Environment.NewLine;
            // A branch over the division of the battle's experience.
            if (this.ExtraEXPCheckBox.Checked)
                ROMPatcher.CopyToROM(new byte[] { 0x80, 0x16 }, ROM, ExperienceSplit);

            // Writes the routine only into untouched space and only then repoints the hook, so the
            // hook never points at bytes that are not the routine.
            if (this.YtoRunCheckBox.Checked)
            {
                // All 52 bytes (RunRoutineCode.Length) from 0x00FF40 must be 0xFF.
                if (ROM.Skip(RunRoutine).Take(RunRoutineCode.Length).All(b => b == 0xFF))
                {
                    // Trace: the first BNE skips 0x1D = 29 bytes to done when $1704 is not 0; the
                    // second skips 14 bytes when a step is under way; BEQ skips the two-byte LDA
                    // #$01, so A, which AND #$40 left at 0, is stored. The pushes and pulls both
                    // run with 16-bit A and X (REP #$30), so they match, and PLP restores the
                    // caller's flags before the JSL to the old target.
                    ROMPatcher.CopyToROM(RunRoutineCode, ROM, RunRoutine);
                    // JSL $01:FF40 in place of JSL $15:CA23.
                    ROMPatcher.CopyToROM(new byte[] { 0x22, 0x40, 0xFF, 0x01 }, ROM, RunHook);
                }
                else
                {
                    // Only a log note; the rest of the build goes on.
                    Log.Append("Hold Y to Run was left out: the room for it at 0x" + RunRoutine.ToString("X5") + " is in use." + S);
                }
            }

            if (this.MatchMusicCheckBox.Checked)
            {
                // Themes keyed by character; Palom and Porom share one.
                Dictionary<CharacterID, byte> Themes = new Dictionary<CharacterID, byte>();
                Themes.Add(CharacterID.Rydia, 0x0A);
                Themes.Add(CharacterID.Edward, 0x12);
                Themes.Add(CharacterID.Rosa, 0x13);
                Themes.Add(CharacterID.Palom, 0x21);
                Themes.Add(CharacterID.Porom, 0x21);
                Themes.Add(CharacterID.Cid, 0x24);
                // A role's theme becomes its player's, where the player has one; the twins' theme
                // follows Palom's role first.
                Dictionary<byte, byte> NewThemes = new Dictionary<byte, byte>();
                // Role r's original is (CharacterID)r, matching the index of CharacterOrderList.
                for (int r = 0; r < 13; r++)
                {
                    byte OldTheme, NewTheme;
                    // Rydia's role played by Cid, for example, maps 0x0A to 0x24. A role or player
                    // without a theme adds nothing, and Palom's role, earlier in the loop, sets
                    // the twins' mapping. The rewrite below reads each command once, so 0x0A→0x24
                    // together with 0x24→0x0A swaps the two themes instead of collapsing them.
                    if (Themes.TryGetValue((CharacterID)r, out OldTheme) && Themes.TryGetValue(CharacterOrderList[r], out NewTheme) &&
                        !NewThemes.ContainsKey(OldTheme))
                        NewThemes.Add(OldTheme, NewTheme);
                }
                // Play-song commands: 0xFA, and 0xEA with a fade-in.
                foreach (int Command in EventCommands)
                    if ((ROM[Command] == 0xFA || ROM[Command] == 0xEA) && NewThemes.ContainsKey(ROM[Command + 1]))
                        ROM[Command + 1] = NewThemes[ROM[Command + 1]];
            }
        }

        /// <summary>
        /// Writes each role's record, level-up table, command lists, starting equipment, name and
        /// cutscene sprites for the character who plays it, and Golbez's art when he is in the
        /// party.
        /// </summary>
        private void WriteCharacters(byte[] ROM, List<StoryRole> Roles, List<CharacterID> CharacterOrderList, Random RNG, StringBuilder Log, StringBuilder Details)
        {
            // Newline for the Details and Log lines.
            string S = Environment.NewLine;
            // Sprites are mapped all at once, so one change can't feed another.
            byte[] SpriteMap = new byte[256];
            // Identity first, so any sprite no role changes maps to itself.
            for (int i = 0; i < 256; i++)
                SpriteMap[i] = (byte)i;

            // One pass per role in Roles order; later roles overwrite shared name slots.
            for (int r = 0; r < Roles.Count; r++)
            {
                StoryRole Role = Roles[r];
                // A new object per role, so two roles played by one character each set their own
                // Level and InitialActor.
                FFIVCharacter c = new FFIVCharacter(FFIVCharacter.GetCharacterByID(CharacterOrderList[r]));
                // The player joins at the role's level, not at its own usual level.
                c.Level = Role.JoinLevel;
                // The first actor is the joining instance.
                c.InitialActor = Role.Actors[0];

                // Clone, so the actor and job edits below don't touch the character's stats table.
                byte[] Record = (byte[])c.InitialStatsByLevel[c.Level].Clone();
                // Keeps the top three bits and puts the actor number in the low five: actor 20
                // (0x14) with a byte of 0xE1 gives 0xE0 | 0x14 = 0xF4.
                Record[0] = (byte)((Record[0] & 0xE0) | c.InitialActor);
                // Keeps the top four bits and puts the job for the player's CharacterID in the low
                // four.
                Record[1] = (byte)((Record[1] & 0xF0) | FFIVCharacter.GetJobByCharacterID(c.MyID));
                // Record 1, for example, goes to 0x7A920.
                ROMPatcher.CopyToROM(Record, ROM, CharacterRecords + 32 * Role.Record);

                // Table built from the player's join level.
                byte[] LevelUps = c.GetLevelUpTable(c.Level);
                int LevelUpStart = Role.LevelUpSpace;
                // Only longer tables move; one that fits overwrites the role's own space and its
                // pointers stay as they are.
                if (LevelUps.Length > Role.LevelUpSpaceLength)
                {
                    // For a level 10 table the pointer becomes 0x7C3C8 − 0x70000 − 45 = 0xC39B.
                    LevelUpStart = LongLevelUpSpace;
                    // The pointer addresses the entry for level 1 in the bank.
                    int Pointer = LevelUpStart - LevelUpBank - (c.Level - 1) * 5;
                    // Every actor of the role is repointed, since each reads its own pointer.
                    foreach (int Actor in Role.Actors)
                    {
                        // Low byte first: 0xC39B is stored as 9B, C3.
                        ROM[LevelUpPointers + 2 * (Actor - 1)] = (byte)(Pointer & 0xFF);
                        ROM[LevelUpPointers + 2 * (Actor - 1) + 1] = (byte)(Pointer >> 8);
                    }
                }
                // Written wherever the table ended up.
                ROMPatcher.CopyToROM(LevelUps, ROM, LevelUpStart);

                // For each actor of the role: its command list and its equipment.
                for (int k = 0; k < Role.Actors.Length; k++)
                {
                    // Actors 2, 15 and 20, for example, use command blocks at 0x9FD5A, 0x9FD9B and
                    // 0x9FDB4.
                    ROMPatcher.CopyToROM(c.CommandLists[k], ROM, CommandBlocks + 5 * (Role.Actors[k] - 1));
                    // Later actors get no equipment, so a returning character keeps what it left with.
                    byte[] Equipment = new byte[7];
                    // Only the first actor gets starting equipment.
                    if (k == 0)
                        Equipment = c.GetInitialEquipment(c.Level, RNG, this.HardModeCheckBox.Checked);
                    // The zeros written for later actors clear any starting equipment those slots
                    // held.
                    ROMPatcher.CopyToROM(Equipment, ROM, InitialEquipment + 7 * (Role.Actors[k] - 1));
                }

                // The default name, replaced below by a combined or random one.
                byte[] Name = c.Name;
                // Combined takes priority over random when both are checked.
                if (this.CombinedNameCheckBox.Checked)
                    Name = c.GetCombinedName(Role.Original);
                else if (this.RandomNamesCheckBox.Checked)
                    Name = c.GetRandomName(RNG);
                // Six bytes at 0x7A710 + 6 × slot; slot 0x0B, for example, is 0x7A752.
                ROMPatcher.CopyToROM(Name, ROM, DefaultNames + 6 * Role.NameSlot);

                // Golbez's 0xFF means no cutscene sprite of his own: his roles' NPCs keep theirs.
                if (c.npcSprite != 0xFF)
                {
                    // The original character's sprite maps to the player's: if Kain's role goes to
                    // Edge, every Kain NPC sprite entry becomes Edge's.
                    SpriteMap[FFIVCharacter.GetCharacterByID(Role.Original).npcSprite] = c.npcSprite;
                    if (Role.Original == CharacterID.Rydia)
                        SpriteMap[AdultRydiaNPCSprite] = c.npcSprite;
                }
                // One details line per role.
                Details.Append(Role.Original + " is played by " + c.MyID + " at level " + c.Level + "." + S);
            }
            // Each entry is looked up once in the finished map, so swapped roles swap sprites:
            // with Kain's role going to Rosa and Rosa's to Kain, Kain's entries become Rosa's and
            // Rosa's become Kain's, where replacing sprites one role at a time would leave both
            // showing the same character.
            for (int i = 0; i < NPCSpriteCount; i++)
                ROM[NPCSprites + i] = SpriteMap[ROM[NPCSprites + i]];

            // Golbez's art is copied only when he plays at least one role.
            if (CharacterOrderList.Contains(CharacterID.Golbez))
            {
                // Offsets scale with GolbezJob (15): combat art at 0xD0000 + 0x7800 = 0xD7800.
                ROMPatcher.CopyToROM(Properties.Resources.GolbezCombatArt, ROM, 0xD0000 + 0x800 * GolbezJob);
                // Combat palette at 0xE7D00 + 0x1E0 = 0xE7EE0.
                ROMPatcher.CopyToROM(Properties.Resources.GolbezCombatPalette, ROM, 0xE7D00 + 0x20 * GolbezJob);
                // Menu art at 0xED3C0 + 0x1680 = 0xEEA40.
                ROMPatcher.CopyToROM(Properties.Resources.GolbezXMenuArt, ROM, 0xED3C0 + 0x180 * GolbezJob);
                // Menu palette at 0x686D0 + 0xF0 = 0x687C0.
                ROMPatcher.CopyToROM(Properties.Resources.GolbezXMenuPalette, ROM, 0x686D0 + 0x10 * GolbezJob);
                // NPC art at 0xD8000 + 0x2D00 = 0xDAD00.
                ROMPatcher.CopyToROM(Properties.Resources.GolbezNPC, ROM, 0xD8000 + 0x300 * GolbezJob);
                // Someone who plays no role takes his place as the villain.
                List<CharacterID> Outsiders = new List<CharacterID>(13);
                // With Golbez in a role, at most 12 roles remain for the 13 story characters, so
                // at least one is left out and the draw below never sees an empty list.
                for (int i = 0; i < 13; i++)
                    if (!CharacterOrderList.Contains((CharacterID)i))
                        Outsiders.Add((CharacterID)i);
                // A uniform pick among the characters who play no role.
                CharacterID Villain = Outsiders[RNG.Next(Outsiders.Count)];
                // Writes the outsider's default name into the villain slot, whatever the naming
                // options.
                ROMPatcher.CopyToROM(FFIVCharacter.GetCharacterByID(Villain).Name, ROM, DefaultNames + 6 * VillainNameSlot);
                // This line goes into the log whether or not Debug is on.
                Log.Append("Golbez joins the party; " + Villain + " takes his place as the villain." + S);
            }
        }
    }
}
