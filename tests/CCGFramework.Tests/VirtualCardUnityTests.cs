using Xunit;

namespace CCGFramework.Tests
{
    public class VirtualCardUnityTests
    {
        // A Unity card loads its character and background textures from its row, and its card and frame from its class.
        [Fact]
        public void CardByNameLoadsItsTextures()
        {
            VirtualCardLibraries libraries = new VirtualCardLibraries();
            string[,] cardLibraryData = libraries.NewCardLibrary("CCGResources/DataLibraries/LIB_Cards.csv");
            string[,] classesLibraryData = libraries.NewClassesLibrary("CCGResources/DataLibraries/LIB_Classes.csv");

            VirtualCardUnity vampire = new VirtualCardUnity("Vampire Lord", cardLibraryData, classesLibraryData);
            Assert.Equal(new[] { 120, 25 }, new[] { vampire.Vitality, vampire.SiphonPower });
            Assert.Equal(new[] { "Vampiric Embrace", "Flay" }, vampire.Abilities);
            // Each texture's name is its file name without the extension.
            Assert.Equal("Blank", vampire.TexCharacter.name);
            Assert.Equal("Blank", vampire.TexBackground.name);
            Assert.Equal("Blank", vampire.TexCard.name);
            Assert.Equal("Blank", vampire.TexFrame.name);

            // "null" in a texture column leaves that texture out.
            VirtualCardUnity lancer = new VirtualCardUnity("Lancer", cardLibraryData, classesLibraryData);
            Assert.Null(lancer.TexCharacter);
            Assert.Equal("Blank", lancer.TexBackground.name);
            Assert.Equal("Blank", lancer.TexCard.name);
            Assert.Null(lancer.TexFrame);
        }

        // The Unity card's own stat methods: armor damage carries into Vitality, damage floors at 0, regen adds.
        [Fact]
        public void StatsChange()
        {
            // All the steps act on one card, so each assert depends on the state the steps before
            // it left.
            VirtualCardUnity card = new VirtualCardUnity();

            Assert.True(card.DamagePhysical(130));
            Assert.Equal(new[] { 0, 70 }, new[] { card.PhysicalArmor, card.Vitality });
            // Vitality goes from 70 to 60, so this hit carries only 10 into it.
            card.DamageSpecial(110);
            Assert.Equal(new[] { 0, 60 }, new[] { card.SpecialArmor, card.Vitality });
            card.SiphonSpeed(20);
            Assert.Equal(0, card.Speed);
            card.RegenVerve(5);
            Assert.Equal(105, card.Verve);
        }
    }
}
