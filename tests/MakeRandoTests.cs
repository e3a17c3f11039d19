/*
 * Runs complete randomizations through RandomizerForm and reads the results back from the file it
 * writes. Make shows a fresh form, sets the save path, the seed and any options, clicks the
 * button, and returns out.smc from the working directory, so every test runs inside InTempFolder.
 * WrittenRoles and Block read the output at fixed offsets, so tests can compare roles, command
 * blocks, names and tables against the input image. The tests assert on determinism per seed, on
 * the permutation of roles and blocks, on duplicate limits, on combined names, and on where the
 * level-up tables land.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace FFIV_The_Lunarian_Shuffle.Tests
{
    /// <summary>
    /// "Make it!" through the real form, behind the digest check: the test puts a made-up image
    /// into OriginalBuffer and enables MakeButton itself.
    /// </summary>
    public class MakeRandoTests
    {
        /// <summary>
        /// Make overwrites this after every click, so it holds only the latest run's log. It is
        /// shared static state, which relies on tests not running in parallel.
        /// </summary>
        internal static string LastLog;

        /// <summary>
        /// A fixed pseudo-random pattern, so every table of the made-up image holds distinct bytes.
        /// </summary>
        internal static byte[] MadeUpImage()
        {
            // Seed 7 gives the same bytes on every call, so two calls compare equal. That lets a
            // test show that Make left its input unchanged.
            byte[] image = new byte[1048576];
            new Random(7).NextBytes(image);
            return image;
        }

        /// <summary>
        /// The named field may be a CheckBox or a RadioButton; any other type throws
        /// InvalidCastException.
        /// </summary>
        internal static void Check(RandomizerForm form, string Name)
        {
            object box = FormTests.Get<object>(form, Name);
            if (box is CheckBox)
                ((CheckBox)box).Checked = true;
            else
                ((RadioButton)box).Checked = true;
        }

        /// <summary>
        /// Shows the form, sets the seed, runs Configure, clicks "Make it!" and returns the image
        /// written to out.smc in the working folder.
        /// </summary>
        internal static byte[] Make(byte[] Image, int Seed, Action<RandomizerForm> Configure = null)
        {
            string file = Path.Combine(Environment.CurrentDirectory, "out.smc");
            using (RandomizerForm form = new RandomizerForm())
            {
                form.Show();
                // OriginalBuffer is private, so it is set through reflection on RandomizerForm
                // itself.
                typeof(RandomizerForm).GetField("OriginalBuffer", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, Image);
                FormTests.Get<Button>(form, "MakeButton").Enabled = true;
                FormTests.Get<SaveFileDialog>(form, "saveFileDialog1").FileName = file;
                FormTests.Get<TextBox>(form, "SeedTextBox").Text = Seed.ToString();
                if (Configure != null)
                    Configure(form);
                FormTests.Get<Button>(form, "MakeButton").PerformClick();
                LastLog = FormTests.Get<TextBox>(form, "BuildLogTextBox").Text;
            }
            // The file is read through the absolute path fixed before the run, after the form has
            // been disposed.
            return File.ReadAllBytes(file);
        }

        /// <summary>
        /// Who plays each role, read back from the job nibble of the 13 written records.
        /// </summary>
        internal static List<CharacterID> WrittenRoles(byte[] ROM)
        {
            List<CharacterID> roles = new List<CharacterID>();
            for (int r = 0; r < 13; r++)
            {
                // Record r is 32 bytes long, starting at 0x7A900, and the low nibble of its second
                // byte is a job; r = 2 reads byte 0x7A941. The job is mapped back to the first of
                // IDs 0 to 13 with that job, and First throws if none matches.
                int job = ROM[0x7A900 + 32 * r + 1] & 0x0F;
                roles.Add(Enumerable.Range(0, 14).Select(i => (CharacterID)i).First(c => FFIVCharacter.GetJobByCharacterID(c) == job));
            }
            return roles;
        }

        /// <summary>
        /// The first actor of each of the 13 roles, in role order; Kain's role, index 1, has actor
        /// 2.
        /// </summary>
        private static readonly int[] FirstActors = { 1, 2, 3, 4, 5, 6, 7, 8, 9, 11, 14, 18, 19 };

        private static string Block(byte[] ROM, int Actor)
        {
            // Each actor has five bytes starting at 0x9FD55, returned as hex text for comparison.
            // Actor 1 reads 0x9FD55 and actor 11 reads 0x9FD87.
            return BitConverter.ToString(ROM, 0x9FD55 + 5 * (Actor - 1), 5);
        }

        [Fact]
        public void MakeItWritesTheImageAndItsLogTheSameForTheSameSeed()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MadeUpImage();
                byte[] first = Make(image, 1234);
                Assert.Equal(1048576, first.Length);
                Assert.Contains("Seed: 1234", File.ReadAllText("out.smc_log.txt"));
                Assert.Contains("Seed: 1234", LastLog);
                // The input array is unchanged, so one image can be reused across runs.
                Assert.Equal(MadeUpImage(), image);
                Assert.NotEqual(image, first);
                // The same seed rebuilds byte-identical output.
                Assert.Equal(first, Make(image, 1234));
            });
        }

        [Fact]
        public void WithoutDuplicatesTheRolesAndCommandBlocksArePermutedAndDebugListsThem()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MadeUpImage();
                byte[] rom = Make(image, 99, form => Check(form, "DebugCheckBox"));
                List<CharacterID> roles = WrittenRoles(rom);
                // Sorted, the roles equal IDs 0 to 12, so each character plays exactly one role.
                Assert.Equal(Enumerable.Range(0, 13).Select(i => (CharacterID)i), roles.OrderBy(c => c));
                // The blocks at the 13 first actors form the same multiset as in the input; they
                // are only moved.
                Assert.Equal(FirstActors.Select(a => Block(image, a)).OrderBy(b => b), FirstActors.Select(a => Block(rom, a)).OrderBy(b => b));
                // The role played by Kain gets Kain's block at its first actor.
                int kainsRole = roles.IndexOf(CharacterID.Kain);
                Assert.Equal(Block(image, 2), Block(rom, FirstActors[kainsRole]));
                // With DebugCheckBox on, the log has no seed line but names who plays each role.
                Assert.DoesNotContain("Seed:", LastLog);
                Assert.Contains("Rydia is played by " + roles[2] + " at level 1.", LastLog);
            });
        }

        [Fact]
        public void CounterAndSpecifierLimitsHoldOnTheWrittenRoles()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MadeUpImage();
                for (int seed = 1; seed <= 3; seed++)
                {
                    byte[] rom = Make(image, seed, form =>
                    {
                        Check(form, "DuplicateCharactersCheckBox");
                        Check(form, "CharacterCounterRadioButton");
                        CharacterCounterForm counter = FormTests.Get<CharacterCounterForm>(form, "CharacterCounterDialog");
                        CharacterRangeControl range = FormTests.Get<CharacterRangeControl>(counter, "CounterRangeControl");
                        // Maximum is set before Minimum, as in the dialog test, so the pair never
                        // crosses.
                        range.Maximum = 3;
                        range.Minimum = 2;
                    });
                    int distinct = WrittenRoles(rom).Distinct().Count();
                    // With the counter at 2 to 3, every seed's roles use between two and three
                    // distinct characters.
                    Assert.InRange(distinct, 2, 3);

                    rom = Make(image, seed, form =>
                    {
                        Check(form, "DuplicateCharactersCheckBox");
                        Check(form, "CharacterSpecifierRadioButton");
                        CharacterSpecifierForm specifier = FormTests.Get<CharacterSpecifierForm>(form, "CharacterSpecifierDialog");
                        FormTests.Get<ComboBox>(specifier, "PresetsComboBox").SelectedItem = "You Spoony Seed!";
                    });
                    List<CharacterID> roles = WrittenRoles(rom);
                    // The preset keeps Edward at six or more roles, caps every other character at
                    // three, and leaves Golbez out.
                    Assert.True(roles.Count(c => c == CharacterID.Edward) >= 6);
                    Assert.All(roles.Where(c => c != CharacterID.Edward).GroupBy(c => c), g => Assert.True(g.Count() <= 3));
                    Assert.DoesNotContain(CharacterID.Golbez, roles);
                }
            });
        }

        [Fact]
        public void CombinedNamesWritesTheEncodedCombinedNameInTheRolesSlot()
        {
            FormTests.InTempFolder(dir =>
            {
                // Each name slot is six bytes starting at 0x7A710, so slot 1 begins six bytes in.
                byte[] rom = Make(MadeUpImage(), 5, form => Check(form, "CombinedNameCheckBox"));
                List<CharacterID> roles = WrittenRoles(rom);
                // Kain's role writes name slot 1; PCecil's role writes slot 0 over DKCecil's.
                Assert.Equal(FFIVCharacter.GetCharacterByID(roles[1]).GetCombinedName(CharacterID.Kain), rom.Skip(0x7A710 + 6).Take(6));
                Assert.Equal(FFIVCharacter.GetCharacterByID(roles[9]).GetCombinedName(CharacterID.PCecil), rom.Skip(0x7A710).Take(6));
            });
        }

        [Fact]
        public void LevelUpTablesLandInTheirSpacesAndSuperHardTellahsInTheRoomAfter()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MadeUpImage();
                byte[] rom = Make(image, 8);
                // The placeholder tables are zero: the level-up data turns to zeros, and no more.
                Assert.All(rom.Skip(0x7B528).Take(0x7C3C8 - 0x7B528), b => Assert.Equal(0, b));
                // The byte just before 0x7B528 and the 400 bytes after 0x7C3C8 keep their values,
                // which pins both ends of the zeroed span.
                Assert.Equal(image[0x7B527], rom[0x7B527]);
                Assert.Equal(image.Skip(0x7C3C8).Take(400), rom.Skip(0x7C3C8).Take(400));
                // In the normal run the 40 bytes at 0x7B500, which are 20 two-byte entries, stay
                // as in the image.
                Assert.Equal(image.Skip(0x7B500).Take(40), rom.Skip(0x7B500).Take(40));

                rom = Make(image, 8, form =>
                {
                    Check(form, "HardModeCheckBox");
                    Check(form, "SuperHardModeCheckBox");
                });
                // Tellah's role joins at 10: 308 bytes go after the level-up data, his space keeps its bytes.
                Assert.Equal(image.Skip(0x7B8F1).Take(0x7B9F3 - 0x7B8F1), rom.Skip(0x7B8F1).Take(0x7B9F3 - 0x7B8F1));
                Assert.All(rom.Skip(0x7C3C8).Take(308), b => Assert.Equal(0, b));
                Assert.Equal(image[0x7C3C8 + 308], rom[0x7C3C8 + 308]);
                // Actors 4, 10 and 12 each get the little-endian value 0xC3C8 - 45 = 0xC39B, while
                // the first entry's byte stays as it was.
                foreach (int actor in new int[] { 4, 10, 12 })
                    Assert.Equal(0xC3C8 - 45, BitConverter.ToUInt16(rom, 0x7B500 + 2 * (actor - 1)));
                Assert.Equal(image[0x7B500], rom[0x7B500]);
            });
        }
    }
}
