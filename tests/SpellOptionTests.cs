/*
 * Checks, through "Make it!", how spell lists, Tellah's starting magic, experience sharing, Hold Y
 * to Run, matched music and Super Hard relearning are written. SpellImage writes the vanilla
 * learned and initial lists into the made-up image; ReadLearned parses them back from either image
 * or ROM, so AssertLevelsMoved can compare each spell's level before and after. Other tests write
 * small event scripts into the image and check which bytes change. Options are set with
 * MakeRandoTests.Check before each Make.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace FFIV_The_Lunarian_Shuffle.Tests
{
    /// <summary>
    /// Spell levels, Tellah's starting magic and the options of design.md section 5, through
    /// "Make it!".
    /// </summary>
    public class SpellOptionTests
    {
        // The vanilla lists of game-facts.md section 5: learned (level, spell) pairs and initial spells.
        private static readonly string[] Learned =
        {
            "0317 080D 0F0F 1316 1812", "", "030E 0417 0701",
            "0220 0523 0829 0A1C 0C1B 0D19 0F2C 141A 1A26 1F2E 232D 2622 281F 2A25 2C28 2E2A 3027 312B 3230 3C2F", "", "", "",
            "0B13 0D0F 0F02 1212 1409 1704 1803 1C10 1D15 1E08 2018 220A 2611 2A14 300B",
            "0B21 0B1A 0C1E 0D24 0E2C 1326 1619 1728 1A2D 1D1B 2022 211F 2225 242A 282E 2E2B 3027 322F 3430",
            "0B13 0D0F 0F02 1209 1316 1412 1704 1903 1F15 2110 2608 2818 2C0A 3011 340B 3814", "", "", "1B46 2145 2647"
        };
        /// <summary>
        /// Thirteen initial lists. The first five take 7 bytes with their terminators (two bytes
        /// each for the one-spell lists, one for each empty one), so list 5 starts at offset 7 and
        /// list 6 at offset 14.
        /// </summary>
        private static readonly string[] Initial =
        {
            "0E", "", "", "", "35", "0F 03 04 12 13 16", "1D 20 23 2C 2E", "0E 01 0D 07 17", "1D 20 23 29 1C", "0E 01 0D 07 17",
            "01 02 03 04 07 08 09 0A 0B 0D 0E 0F 10 11 12 13 14 15 16 17 18",
            "19 1A 1B 1C 1D 1E 1F 20 21 22 23 24 25 26 27 28 29 2A 2B 2C 2D 2E 2F 30", "42"
        };

        private static byte[] Hex(string Text)
        {
            // Spaces are removed and each two hex digits become one byte. An empty string gives an
            // empty array; an odd trailing digit is dropped.
            string digits = Text.Replace(" ", "");
            return Enumerable.Range(0, digits.Length / 2).Select(i => Convert.ToByte(digits.Substring(2 * i, 2), 16)).ToArray();
        }

        /// <summary>
        /// The made-up image with the vanilla spell lists in place.
        /// </summary>
        private static byte[] SpellImage()
        {
            byte[] image = MakeRandoTests.MadeUpImage();
            List<byte> learned = new List<byte>();
            List<byte> initial = new List<byte>();
            foreach (string list in Learned)
                learned.AddRange(Hex(list).Concat(new byte[] { 0xFF }));
            // A list gets an 0xFF terminator only if it has fewer than 24 spells, so list 11, with
            // exactly 24, runs straight into list 12.
            foreach (string list in Initial)
                initial.AddRange(Hex(list).Concat(Hex(list).Length < 24 ? new byte[] { 0xFF } : new byte[0]));
            // Learned lists go to 0x7C700 as (level, spell) byte pairs, each list ending with
            // 0xFF.
            learned.CopyTo(image, 0x7C700);
            initial.CopyTo(image, 0x7C8C0);
            return image;
        }

        /// <summary>
        /// For each learned list, its spells in order and each spell's level.
        /// </summary>
        private static List<Dictionary<byte, int>> ReadLearned(byte[] ROM)
        {
            List<Dictionary<byte, int>> lists = new List<Dictionary<byte, int>>();
            int position = 0x7C700;
            for (int list = 0; list < 13; list++)
            {
                Dictionary<byte, int> levels = new Dictionary<byte, int>();
                int last = 0;
                // Walks pairs until the list's 0xFF, keeping position across lists, since they are
                // packed back to back.
                for (; ROM[position] != 0xFF; position += 2)
                {
                    // Levels within a list must never decrease.
                    Assert.True(ROM[position] >= last);
                    last = ROM[position];
                    // The key is the spell and the value its level; Add throws if a spell appears
                    // twice in one list.
                    levels.Add(ROM[position + 1], ROM[position]);
                }
                // Steps over the 0xFF so the next list starts on its first pair.
                position++;
                lists.Add(levels);
            }
            return lists;
        }

        private static void AssertLevelsMoved(byte[] Image, byte[] ROM, int Lowest, int Highest)
        {
            List<Dictionary<byte, int>> before = ReadLearned(Image);
            List<Dictionary<byte, int>> after = ReadLearned(ROM);
            for (int list = 0; list < 13; list++)
            {
                // The same spells must stay in each list; only their levels may move.
                Assert.Equal(before[list].Keys.OrderBy(k => k), after[list].Keys.OrderBy(k => k));
                // Each new level must lie within the shift range, clamped to 1 to 99. A level 3
                // spell with a shift of -5 to 5 may land from 1 to 8.
                foreach (byte spell in before[list].Keys)
                    Assert.InRange(after[list][spell], Math.Max(1, before[list][spell] + Lowest), Math.Min(99, before[list][spell] + Highest));
            }
        }

        [Fact]
        public void MakeItMovesSpellLevelsAndDrawsTellahsMagic()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = SpellImage();
                byte[] rom = MakeRandoTests.Make(image, 1234);
                AssertLevelsMoved(image, rom, -5, 5);
                // 175 bytes is the whole learned block SpellImage writes; the first list alone
                // takes 11 of them (five pairs plus 0xFF).
                Assert.NotEqual(image.Skip(0x7C700).Take(175), rom.Skip(0x7C700).Take(175));
                Assert.NotEqual(rom.Skip(0x7C700).Take(175), MakeRandoTests.Make(image, 1235).Skip(0x7C700).Take(175));
                // Tellah's lists (after the first 5 lists, 7 bytes) keep their lengths, with no repeats.
                byte[] white = rom.Skip(0x7C8C0 + 7).TakeWhile(b => b != 0xFF).ToArray();
                // Offsets 7 and 14 are the starts of initial lists 5 and 6, whose vanilla lengths
                // are 6 and 5.
                byte[] black = rom.Skip(0x7C8C0 + 14).TakeWhile(b => b != 0xFF).ToArray();
                Assert.Equal(6, white.Distinct().Count());
                Assert.Equal(5, black.Distinct().Count());
                Assert.All(white, s => Assert.InRange(s, 0x01, 0x18));
                Assert.All(black, s => Assert.InRange(s, 0x19, 0x2E));
                // Offset 20 is just past list 6's terminator, so the later initial lists and the
                // bytes after them must stay as in the image.
                Assert.Equal(image.Skip(0x7C8D4).Take(80), rom.Skip(0x7C8D4).Take(80));
            });
        }

        [Fact]
        public void HardModeNeverLowersALevelNorGivesLevelTwoBlackMagic()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = SpellImage();
                for (int seed = 0; seed < 3; seed++)
                {
                    byte[] rom = MakeRandoTests.Make(image, seed, form => MakeRandoTests.Check(form, "HardModeCheckBox"));
                    // In Hard Mode the allowed shift is 0 to 5, so no level drops.
                    AssertLevelsMoved(image, rom, 0, 5);
                    // Tellah's five black spells must never include 0x1E, 0x21 or 0x24.
                    Assert.DoesNotContain(rom.Skip(0x7C8C0 + 14).Take(5), s => s == 0x1E || s == 0x21 || s == 0x24);
                }
            });
        }

        [Fact]
        public void ExperienceSharingAndHoldYToRunWriteOnlyWhenCheckedAndFree()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MakeRandoTests.MadeUpImage();
                byte[] plain = MakeRandoTests.Make(image, 3);
                // Without the options, neither patch site changes.
                Assert.Equal(image.Skip(0x1EE23).Take(2), plain.Skip(0x1EE23).Take(2));
                Assert.Equal(image.Skip(0xB4).Take(4), plain.Skip(0xB4).Take(4));

                byte[] rom = MakeRandoTests.Make(image, 3, form =>
                {
                    MakeRandoTests.Check(form, "ExtraEXPCheckBox");
                    MakeRandoTests.Check(form, "YtoRunCheckBox");
                });
                // The experience option writes these two bytes.
                Assert.Equal(new byte[] { 0x80, 0x16 }, rom.Skip(0x1EE23).Take(2));
                // The made-up block at 0xFF40 is in use: the option is left out and the log says so.
                Assert.Equal(image.Skip(0xB4).Take(4), rom.Skip(0xB4).Take(4));
                // Hold Y to Run needs the 52 bytes at 0xFF40, and the made-up image has data
                // there, so both the hook and the block stay untouched.
                Assert.Equal(image.Skip(0xFF40).Take(52), rom.Skip(0xFF40).Take(52));
                Assert.Contains("Hold Y to Run was left out", File.ReadAllText("out.smc_log.txt"));

                // Filling 0xFF40 to the end of the bank with 0xFF frees the block, so the option
                // can be written this time.
                for (int i = 0xFF40; i < 0x10000; i++)
                    image[i] = 0xFF;
                rom = MakeRandoTests.Make(image, 3, form => MakeRandoTests.Check(form, "YtoRunCheckBox"));
                Assert.Equal(new byte[] { 0x22, 0x40, 0xFF, 0x01 }, rom.Skip(0xB4).Take(4));
                Assert.Equal(new byte[] { 0x08, 0xC2, 0x30 }, rom.Skip(0xFF40).Take(3));
                // Offsets 47 to 52 cover the routine's last five bytes and the first byte after
                // the 52-byte block, which must stay 0xFF.
                Assert.Equal(new byte[] { 0x22, 0x23, 0xCA, 0x15, 0x6B, 0xFF }, rom.Skip(0xFF40 + 47).Take(6));
                Assert.DoesNotContain("Hold Y to Run", MakeRandoTests.LastLog);
            });
        }

        [Fact]
        public void MatchMusicChangesThemesInsideEventsOnly()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MakeRandoTests.MadeUpImage();
                // Every event runs one script: a message, Rydia's theme, Edward's with a fade-in, the end.
                for (int e = 0; e < 256; e++)
                {
                    // Zeroing every two-byte entry at 0x90000 sends all 256 events to the one
                    // script at 0x90200.
                    image[0x90000 + 2 * e] = 0;
                    image[0x90000 + 2 * e + 1] = 0;
                }
                // The two bytes after 0xFF lie outside the script and repeat the theme command, so
                // they must stay as written; the 0x0A at index 1 belongs to the message and must
                // stay too.
                byte[] script = { 0xF0, 0x0A, 0xFA, 0x0A, 0xEA, 0x12, 0xFF, 0xFA, 0x0A };
                script.CopyTo(image, 0x90200);
                Dictionary<CharacterID, byte> themes = new Dictionary<CharacterID, byte>
                {
                    { CharacterID.Rydia, 0x0A }, { CharacterID.Edward, 0x12 }, { CharacterID.Rosa, 0x13 },
                    { CharacterID.Palom, 0x21 }, { CharacterID.Porom, 0x21 }, { CharacterID.Cid, 0x24 }
                };
                byte[] plain = MakeRandoTests.Make(image, 21);
                // Without Match Music the script is left as it is.
                Assert.Equal(script, plain.Skip(0x90200).Take(9));
                for (int seed = 21; seed < 24; seed++)
                {
                    byte[] rom = MakeRandoTests.Make(image, seed, form => MakeRandoTests.Check(form, "MatchMusicCheckBox"));
                    List<CharacterID> roles = MakeRandoTests.WrittenRoles(rom);
                    // A role whose character has no entry in themes keeps the original theme;
                    // otherwise the theme follows the character WrittenRoles reports for that
                    // role.
                    byte rydias = themes.ContainsKey(roles[2]) ? themes[roles[2]] : (byte)0x0A;
                    byte edwards = themes.ContainsKey(roles[4]) ? themes[roles[4]] : (byte)0x12;
                    Assert.Equal(new byte[] { 0xF0, 0x0A, 0xFA, rydias, 0xEA, edwards, 0xFF, 0xFA, 0x0A }, rom.Skip(0x90200).Take(9));
                }
            });
        }

        [Fact]
        public void SuperHardTellahRelearnsAKnownSpellInOneLessonInThree()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = SpellImage();
                // 512 zero bytes clear all 256 two-byte event entries.
                for (int e = 0; e < 512; e++)
                    image[0x90000 + e] = 0;
                // Every event teaches Tellah twelve spells he doesn't start with, then ends.
                for (int i = 0; i < 12; i++)
                    new byte[] { 0xE2, (byte)(i % 2 == 0 ? 0x05 : 0x06), (byte)(i % 2 == 0 ? 0x14 : 0x2F) }.CopyTo(image, 0x90200 + 3 * i);
                // Twelve three-byte commands take offsets 0 to 35, so 0xFF at offset 36 ends the
                // script.
                image[0x90200 + 36] = 0xFF;
                byte[] rom = MakeRandoTests.Make(image, 4, form =>
                {
                    MakeRandoTests.Check(form, "HardModeCheckBox");
                    MakeRandoTests.Check(form, "SuperHardModeCheckBox");
                });
                // Fixed lengths are taken here, since Tellah's lists keep their vanilla lengths of
                // 6 and 5.
                byte[] white = rom.Skip(0x7C8C0 + 7).Take(6).ToArray();
                byte[] black = rom.Skip(0x7C8C0 + 14).Take(5).ToArray();
                int relearned = 0;
                for (int i = 0; i < 12; i++)
                {
                    byte spell = rom[0x90200 + 3 * i + 2];
                    // An unchanged spell is still a new one; a changed spell counts as relearned.
                    if (spell != image[0x90200 + 3 * i + 2])
                    {
                        relearned++;
                        // Even commands are checked against the white list and odd ones against
                        // the black list.
                        Assert.Contains(spell, i % 2 == 0 ? white : black);
                    }
                }
                // About four of the twelve are expected; 1 to 8 leaves room for chance while still
                // requiring that some are relearned and not all.
                Assert.InRange(relearned, 1, 8);
            });
        }
    }
}
