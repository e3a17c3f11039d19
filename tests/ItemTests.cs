/*
 * Runs the randomizer's "Make it!" over a made-up image and checks the shops and chests it writes,
 * then tests ItemSource, Shop and TreasureChest directly. The item table, shop list and chest list
 * come once from private RandomizerForm methods through Call, and every ROM test reads shop and
 * chest slots at the addresses those lists hold. Shop slots are read up to the first 0xFF. A
 * chest's first byte tells an item (high bit set) from gold, and its second byte holds the item ID
 * or gold value.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xunit;

namespace FFIV_The_Lunarian_Shuffle.Tests
{
    /// <summary>
    /// Shops and chests through "Make it!", and the rules of ItemSource, Shop and TreasureChest.
    /// </summary>
    public class ItemTests
    {
        /// <summary>
        /// Builds a fresh RandomizerForm, invokes the named private instance method on it by
        /// reflection, and disposes the form afterward. GetMethod returns null for an unknown name,
        /// so a misspelt name fails with a NullReferenceException.
        /// </summary>
        private static object Call(string Name, params object[] Arguments)
        {
            using (RandomizerForm form = new RandomizerForm())
                return typeof(RandomizerForm).GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, Arguments);
        }

        /// <summary>
        /// The list passes all thirteen CharacterID values 0 to 12, so the table holds every item
        /// any character could get.
        /// </summary>
        private static readonly List<Item> Table = (List<Item>)Call("GetItems", Enumerable.Range(0, 13).Select(i => (CharacterID)i).ToList());
        private static readonly List<Shop> Shops = (List<Shop>)Call("GetShops");
        private static readonly List<TreasureChest> Chests = AllChests();

        private static List<TreasureChest> AllChests()
        {
            // GetChests hands the Lunar Subterrane's chests back through its out parameter.
            object[] arguments = { null };
            // Reflection writes the out parameter back into arguments[0], so the second list is
            // read from the array after the call. The concatenation puts the main chests first and
            // the out list after them.
            List<TreasureChest> chests = (List<TreasureChest>)Call("GetChests", arguments);
            return chests.Concat((List<TreasureChest>)arguments[0]).ToList();
        }

        private static List<byte> ShopItems(byte[] ROM, Shop ThisShop)
        {
            // A shop owns eight bytes; its items run until the first 0xFF, so a full shop has no
            // terminator.
            return ROM.Skip(ThisShop.Address).Take(8).TakeWhile(b => b != 0xFF).ToList();
        }

        [Fact]
        public void MakeItFillsEveryShopAndChest()
        {
            FormTests.InTempFolder(dir =>
            {
                // These counts guard the loops below: if either list shrank, the checks would
                // silently cover fewer places.
                Assert.Equal(32, Shops.Count);
                Assert.Equal(403, Chests.Count);
                HashSet<byte> ids = new HashSet<byte>(Table.Select(i => i.ItemID));
                byte[] image = MakeRandoTests.MadeUpImage();
                byte[] rom = MakeRandoTests.Make(image, 1234);
                foreach (Shop shop in Shops)
                {
                    List<byte> sold = ShopItems(rom, shop);
                    Assert.Equal(shop.OriginalQuantity, sold.Count);
                    // The slots after the last item must all be 0xFF. With six items, for example,
                    // bytes 6 and 7 are checked.
                    Assert.All(rom.Skip(shop.Address + sold.Count).Take(8 - sold.Count), b => Assert.Equal(0xFF, b));
                    Assert.All(sold, b => Assert.Contains(b, ids));
                    Assert.Equal(sold.Count, sold.Distinct().Count());
                }
                // The Pass shop keeps its bytes.
                Assert.Equal(image.Skip(0x9A3F8).Take(8), rom.Skip(0x9A3F8).Take(8));
                foreach (TreasureChest chest in Chests)
                {
                    // A first byte of 0x80 or more marks an item chest, so its second byte must be
                    // a known item ID; otherwise the chest holds gold and the amount byte must be
                    // nonzero.
                    byte contents = rom[chest.Address + 1];
                    if (rom[chest.Address] >= 0x80)
                        Assert.Contains(contents, ids);
                    else
                        Assert.NotEqual(0, contents);
                    // Only the high bit of the first byte may change; its low seven bits must
                    // match the image.
                    Assert.Equal(image[chest.Address] & 0x7F, rom[chest.Address] & 0x7F);
                }
                // Two seeds that differ by one must give different bytes in this range, so the
                // seed reaches it.
                Assert.NotEqual(rom.Skip(0xA8300).Take(0x1320), MakeRandoTests.Make(image, 1235).Skip(0xA8300).Take(0x1320));
                // This run only fills LastLog with the debug output checked below.
                MakeRandoTests.Make(image, 1, form => MakeRandoTests.Check(form, "DebugCheckBox"));
                Assert.Contains("Shop at 9A300:", MakeRandoTests.LastLog);
                Assert.Contains("Chest at A9618: ", MakeRandoTests.LastLog);
                Assert.Contains("Spell list 12:", MakeRandoTests.LastLog);
            });
        }

        [Fact]
        public void HardModeShopCountsStayWithinOneToTheOriginalAndGuardedChestsHoldItems()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] rom = MakeRandoTests.Make(MakeRandoTests.MadeUpImage(), 77, form => MakeRandoTests.Check(form, "HardModeCheckBox"));
                // In Hard Mode a shop may lose items but keeps at least one and never gains.
                Assert.All(Shops, shop => Assert.InRange(ShopItems(rom, shop).Count, 1, shop.OriginalQuantity));
                // At least one shop must actually shrink, so the range check above cannot pass by
                // leaving every shop unchanged.
                Assert.Contains(Shops, shop => ShopItems(rom, shop).Count < shop.OriginalQuantity);
                // Trapped chests must still hold items.
                Assert.All(Chests.Where(c => c.Trapped), c => Assert.True(rom[c.Address] >= 0x80));
                // Hard Mode's 40 % gold reaches the Lunar Subterrane too.
                Assert.Contains(Chests.Skip(372), c => rom[c.Address] < 0x80);
            });
        }

        [Fact]
        public void AUniqueItemLandsInOneChestAtMostAndInNoShop()
        {
            FormTests.InTempFolder(dir =>
            {
                byte[] image = MakeRandoTests.MadeUpImage();
                for (int seed = 0; seed < 3; seed++)
                {
                    byte[] rom = MakeRandoTests.Make(image, seed);
                    // Each unique item is checked over three seeds.
                    foreach (byte orb in Table.Where(i => i.Unique).Select(i => i.ItemID))
                    {
                        // Only item chests count, so a gold chest whose amount byte happens to
                        // equal the ID is not counted.
                        Assert.True(Chests.Count(c => rom[c.Address] >= 0x80 && rom[c.Address + 1] == orb) <= 1);
                        Assert.DoesNotContain(Shops, s => ShopItems(rom, s).Contains(orb));
                    }
                }
            });
        }

        [Fact]
        public void ConsiderItemAdmitsTypesBySourceAndMarksOnlyAcceptedItemsUsed()
        {
            List<CharacterID> party = new List<CharacterID> { CharacterID.Kain };
            ItemType[] itemTypes = { ItemType.Weapon, ItemType.Ammo, ItemType.Armor, ItemType.Consumable };
            Dictionary<ItemType, string> admitted = new Dictionary<ItemType, string>
            {
                { ItemType.Any, "WACK" }, { ItemType.WeaponArmor, "W-A-" }, { ItemType.FabulShop, "WMA-" }, { ItemType.Weapon, "WM--" },
                { ItemType.ItemShop, "---K" }, { ItemType.Consumable, "-M-K" }, { ItemType.Armor, "--A-" }
            };
            // Each letter in a row lines up with itemTypes: a '-' means that type is refused.
            // FabulShop's "WMA-", for example, admits Weapon, Ammo and Armor and refuses
            // Consumable.
            foreach (KeyValuePair<ItemType, string> row in admitted)
                for (int i = 0; i < 4; i++)
                {
                    // A new item on each pass, so Used starts false and shows only this call's
                    // effect.
                    Item item = new Item(1, itemTypes[i], 1, 99, 5, new CharacterID[0], true);
                    bool taken = new ItemSource(10, 1, 10, row.Key, 0).ConsiderItem(item, party);
                    Assert.Equal(row.Value[i] != '-', taken);
                    // Used must follow the answer, so a refused item stays free for a later
                    // source.
                    Assert.Equal(taken, item.Used);
                }
            // A used unique item, an item for someone else, or one out of level or goodness is refused.
            Item orb = new Item(0xE7, ItemType.Consumable, 1, 99, 5, new CharacterID[0], true);
            Assert.True(new ItemSource(10, 1, 10, ItemType.Any, 0).ConsiderItem(orb, party));
            // The same orb, now marked Used by the call above, is refused by a second, fresh
            // source.
            Assert.False(new ItemSource(10, 1, 10, ItemType.Any, 0).ConsiderItem(orb, party));
            // Each of these differs from an accepted case in one argument: an item limited to
            // Rydia, an item whose third argument rises to 11, or a source whose second argument
            // rises to 6.
            Assert.False(new ItemSource(10, 1, 10, ItemType.Any, 0).ConsiderItem(new Item(7, ItemType.Weapon, 1, 99, 5, new[] { CharacterID.Rydia }, false), party));
            Assert.False(new ItemSource(10, 1, 10, ItemType.Any, 0).ConsiderItem(new Item(7, ItemType.Weapon, 11, 99, 5, new CharacterID[0], false), party));
            Assert.False(new ItemSource(10, 6, 10, ItemType.Any, 0).ConsiderItem(new Item(7, ItemType.Weapon, 1, 99, 5, new CharacterID[0], false), party));
            // A shop never lists one item twice.
            Shop shop = new Shop(10, 1, 10, ItemType.Weapon, 8, 0);
            Item rod = new Item(7, ItemType.Weapon, 1, 99, 5, new CharacterID[0], false);
            Assert.True(shop.ConsiderItem(rod, party));
            Assert.False(shop.ConsiderItem(rod, party));
        }

        [Fact]
        public void GoldHasTwoEncodingsAndChestsWriteGoldOrItems()
        {
            TreasureChest chest = new TreasureChest(10, 1, 10, ItemType.Any, false, 0);
            // SetGold returns whether the amount can be stored: 500 gives GP 50 and 2000 gives GP
            // 130, but 1500 is refused.
            Assert.True(chest.SetGold(500));
            Assert.Equal(50, chest.GP);
            Assert.True(chest.SetGold(2000));
            Assert.Equal(130, chest.GP);
            Assert.False(chest.SetGold(1500));
            // The two-argument constructor rejects this pair with ArgumentOutOfRangeException.
            Assert.Throws<ArgumentOutOfRangeException>(() => new TreasureChest(0, 15));
            byte[] rom = { 0xC5, 0x00 };
            chest.SetGold(2000);
            chest.WriteMe(rom);
            // Writing gold clears the high bit of the first byte and keeps its low bits: 0xC5
            // becomes 0x45, followed by GP 130.
            Assert.Equal(new byte[] { 0x45, 130 }, rom);
            // Setting gold to 0 and then accepting an item turns the chest back into an item
            // chest: the high bit is set again (0xC5) and the second byte takes the item ID.
            chest.SetGold(0);
            chest.ConsiderItem(new Item(0xCF, ItemType.Consumable, 1, 99, 1, new CharacterID[0], false), new List<CharacterID>());
            chest.WriteMe(rom);
            Assert.Equal(new byte[] { 0xC5, 0xCF }, rom);
        }
    }
}
