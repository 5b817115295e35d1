/*
 * Provides the row-building helpers that the ability tests import, and checks VirtualCard's own
 * stat methods on a fresh target built from an inline row. Stat and StatChanges reach members by
 * name through reflection, so a renamed member fails at run time, when the lookup returns null,
 * rather than at compile time.
 */
using Xunit;

namespace CCGFramework.Tests
{
    public class VirtualCardTests
    {
        // Builds a card from a one-card library row: Name, Class, Morph, Tier, Mastery, stats, powers, abilities.
        public static VirtualCard Card(string row)
        {
            string[] values = row.Split(',');
            // Row 0 stays null where a loaded library keeps its header, the values go in row 1,
            // and no classes library is passed.
            string[,] cardLibraryData = new string[2, values.Length];
            for (int j = 0; j < values.Length; j++)
            {
                cardLibraryData[1, j] = values[j];
            }
            return new VirtualCard(values[0], cardLibraryData, null);
        }

        public static int Stat(VirtualCard card, string stat)
        {
            // The value is unboxed to int, so this helper only suits int properties.
            return (int)typeof(VirtualCard).GetProperty(stat).GetValue(card);
        }

        // Vitality 100, Vigour 90, Verve 80, PhysicalArmor 70, SpecialArmor 60, Speed 50.
        public static VirtualCard Target()
        {
            return Card("Target,Default,Default,0,0,100,90,80,70,60,50,1,1,1,1,1,Flay");
        }

        // Armor damage past zero carries into Vitality, and DamagePhysical says whether the armor broke.
        [Fact]
        public void ArmorDamageCarriesIntoVitality()
        {
            VirtualCard card = Target();

            // Taking 20 off PhysicalArmor 70 leaves 50 with no carry, so it returns false; then 80
            // off 50 overshoots by 30, so the armor floors at 0, Vitality goes from 100 to 70, and
            // it returns true.
            Assert.False(card.DamagePhysical(20));
            Assert.Equal(new[] { 50, 100 }, new[] { card.PhysicalArmor, card.Vitality });
            Assert.True(card.DamagePhysical(80));
            Assert.Equal(new[] { 0, 70 }, new[] { card.PhysicalArmor, card.Vitality });

            // SpecialArmor 60 minus 10 leaves 50; then 60 off 50 carries 10 into Vitality, taking
            // it from 70 to 60.
            card.DamageSpecial(10);
            Assert.Equal(new[] { 50, 70 }, new[] { card.SpecialArmor, card.Vitality });
            card.DamageSpecial(60);
            Assert.Equal(new[] { 0, 60 }, new[] { card.SpecialArmor, card.Vitality });
        }

        // Allocated damage and siphon floor at 0; regen adds.
        [Theory]
        [InlineData("DamageVitality", "Vitality", 130, 0)]
        [InlineData("DamageVigour", "Vigour", 130, 0)]
        [InlineData("DamageVerve", "Verve", 130, 0)]
        [InlineData("DamagePhysicalArmor", "PhysicalArmor", 130, 0)]
        [InlineData("DamageSpecialArmor", "SpecialArmor", 130, 0)]
        [InlineData("DamageSpeed", "Speed", 130, 0)]
        [InlineData("SiphonVitality", "Vitality", 130, 0)]
        [InlineData("SiphonVigour", "Vigour", 130, 0)]
        [InlineData("SiphonVerve", "Verve", 130, 0)]
        [InlineData("SiphonPhysicalArmor", "PhysicalArmor", 130, 0)]
        [InlineData("SiphonSpecialArmor", "SpecialArmor", 130, 0)]
        [InlineData("SiphonSpeed", "Speed", 130, 0)]
        [InlineData("RegenVitality", "Vitality", 5, 105)]
        [InlineData("RegenVigour", "Vigour", 5, 95)]
        [InlineData("RegenVerve", "Verve", 5, 85)]
        [InlineData("RegenPhysicalArmor", "PhysicalArmor", 5, 75)]
        [InlineData("RegenSpecialArmor", "SpecialArmor", 5, 65)]
        [InlineData("RegenSpeed", "Speed", 5, 55)]
        public void StatChanges(string method, string stat, int amount, int expected)
        {
            VirtualCard card = Target();

            // Invoke passes the amount as the only argument; 130 is more than every starting stat,
            // so Damage and Siphon floor at 0, while Regen adds 5.
            typeof(VirtualCard).GetMethod(method).Invoke(card, new object[] { amount });

            Assert.Equal(expected, Stat(card, stat));
        }
    }
}
