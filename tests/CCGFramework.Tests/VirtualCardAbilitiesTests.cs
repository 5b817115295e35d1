/*
 * Checks the arithmetic of each VirtualCardAbilities method with one fixed caster and target,
 * built from inline rows through the helpers imported from VirtualCardTests. The core-ability
 * theories call one method per enum value and compare the named stat before and after, reading it
 * by property name. The pre-built-ability facts compare fixed end values worked out from the two
 * rows. xUnit creates a new instance for every test case, so each case starts from the rows'
 * values and nothing carries over.
 */
using Xunit;
using static CCGFramework.Tests.VirtualCardTests;

namespace CCGFramework.Tests
{
    public class VirtualCardAbilitiesTests
    {
        private readonly VirtualCardAbilities abilities = new VirtualCardAbilities();

        // PhysicalPower 8, SpecialPower 4, ConditionPower 5, SiphonPower 6, RegenPower 7.
        private readonly VirtualCard caster = Card("Caster,Default,Default,0,0,100,90,80,70,60,50,8,4,5,6,7,Flay");
        /// <summary>
        /// Both cards start with the same six stats; Siphon's check on the caster relies on this,
        /// because it reuses the value read from the target.
        /// </summary>
        private readonly VirtualCard target = Target();

        /*
         * Core Abilities: each reaches the stat that its type names, by the caster's power times the multiplier.
         */

        [Theory]
        [InlineData(VirtualCardAbilities.DamageType.Physical, "PhysicalArmor", 16)]
        [InlineData(VirtualCardAbilities.DamageType.Special, "SpecialArmor", 8)]
        public void Attack(VirtualCardAbilities.DamageType damageType, string stat, int damage)
        {
            int before = Stat(target, stat);
            // With multiplier 2, Physical takes 8 × 2 = 16 off PhysicalArmor (70 to 54), and
            // Special takes 4 × 2 = 8 off SpecialArmor (60 to 52).
            abilities.Attack(caster, target, damageType, 2);
            Assert.Equal(before - damage, Stat(target, stat));
        }

        [Theory]
        [InlineData(VirtualCardAbilities.ConditionType.Injure, "Vitality")]
        [InlineData(VirtualCardAbilities.ConditionType.Poison, "Vigour")]
        [InlineData(VirtualCardAbilities.ConditionType.Silence, "Verve")]
        [InlineData(VirtualCardAbilities.ConditionType.Rust, "PhysicalArmor")]
        [InlineData(VirtualCardAbilities.ConditionType.Void, "SpecialArmor")]
        [InlineData(VirtualCardAbilities.ConditionType.Hinder, "Speed")]
        public void ApplyCondition(VirtualCardAbilities.ConditionType condition, string stat)
        {
            int before = Stat(target, stat);
            abilities.ApplyCondition(caster, target, condition, 2);
            // ConditionPower 5 × 2 = 10 comes off the stat the condition names; for example,
            // Hinder takes Speed from 50 to 40.
            Assert.Equal(before - 10, Stat(target, stat));
        }

        // Siphon also heals the caster by the same amount.
        [Theory]
        [InlineData(VirtualCardAbilities.SiphonType.Vitality)]
        [InlineData(VirtualCardAbilities.SiphonType.Vigour)]
        [InlineData(VirtualCardAbilities.SiphonType.Verve)]
        [InlineData(VirtualCardAbilities.SiphonType.PhysicalArmor)]
        [InlineData(VirtualCardAbilities.SiphonType.SpecialArmor)]
        [InlineData(VirtualCardAbilities.SiphonType.Speed)]
        public void Siphon(VirtualCardAbilities.SiphonType siphonType)
        {
            // The enum names match the property names, so ToString gives the name that Stat's
            // reflection lookup needs.
            string stat = siphonType.ToString();
            int before = Stat(target, stat);
            abilities.Siphon(caster, target, siphonType, 2);
            // SiphonPower 6 × 2 = 12; for example, target Vitality goes from 100 to 88 and caster
            // Vitality from 100 to 112.
            Assert.Equal(before - 12, Stat(target, stat));
            Assert.Equal(before + 12, Stat(caster, stat));
        }

        // Drain takes the amount given, whatever the caster's powers.
        [Theory]
        [InlineData(VirtualCardAbilities.DrainType.Vitality)]
        [InlineData(VirtualCardAbilities.DrainType.Vigour)]
        [InlineData(VirtualCardAbilities.DrainType.Verve)]
        [InlineData(VirtualCardAbilities.DrainType.PhysicalArmor)]
        [InlineData(VirtualCardAbilities.DrainType.SpecialArmor)]
        [InlineData(VirtualCardAbilities.DrainType.Speed)]
        public void Drain(VirtualCardAbilities.DrainType drainType)
        {
            string stat = drainType.ToString();
            int before = Stat(target, stat);
            // The amount 15 is taken as given; for example, Verve goes from 80 to 65.
            abilities.Drain(caster, target, drainType, 15);
            Assert.Equal(before - 15, Stat(target, stat));
        }

        [Theory]
        [InlineData(VirtualCardAbilities.RegenType.Vitality)]
        [InlineData(VirtualCardAbilities.RegenType.Vigour)]
        [InlineData(VirtualCardAbilities.RegenType.Verve)]
        [InlineData(VirtualCardAbilities.RegenType.PhysicalArmor)]
        [InlineData(VirtualCardAbilities.RegenType.SpecialArmor)]
        [InlineData(VirtualCardAbilities.RegenType.Speed)]
        public void Regenerate(VirtualCardAbilities.RegenType regenType)
        {
            string stat = regenType.ToString();
            int before = Stat(target, stat);
            abilities.Regenerate(caster, target, regenType, 2);
            // RegenPower 7 × 2 = 14 is added to the target; for example, Speed goes from 50 to 64.
            Assert.Equal(before + 14, Stat(target, stat));
        }

        /*
         * Pre-Built Abilities: each changes the cards as its comment says and returns its name.
         */

        [Fact]
        public void VampiricEmbrace()
        {
            Assert.Equal("Vampiric Embrace", abilities.VampiricEmbrace(caster, target));
            // The target loses 6 Vitality (100 to 94) and 5 Vigour (90 to 85); these match
            // SiphonPower 6 and ConditionPower 5, each at × 1.
            Assert.Equal(new[] { 94, 85 }, new[] { target.Vitality, target.Vigour });
            // The caster gains the same 6 that the target lost from Vitality, going from 100 to
            // 106.
            Assert.Equal(106, caster.Vitality);
        }

        [Fact]
        public void PaladinsCall()
        {
            Assert.Equal("Paladin's Call", abilities.PaladinsCall(caster, target));
            // Vitality, Vigour and Verve each rise by 7, which is RegenPower × 1.
            Assert.Equal(new[] { 107, 97, 87 }, new[] { target.Vitality, target.Vigour, target.Verve });
        }

        [Fact]
        public void Flay()
        {
            Assert.Equal("Flay", abilities.Flay(caster, target));
            // Both armors end at 0 while Vitality stays at 100.
            Assert.Equal(new[] { 0, 0, 100 }, new[] { target.PhysicalArmor, target.SpecialArmor, target.Vitality });
        }

        [Fact]
        public void PiercingThrust()
        {
            Assert.Equal("Piercing Thrust", abilities.PiercingThrust(caster, target));
            // PhysicalArmor drops by 35 (70 to 35) and Vitality by 4 (100 to 96).
            Assert.Equal(new[] { 35, 96 }, new[] { target.PhysicalArmor, target.Vitality });
        }

        [Fact]
        public void GreatStrike()
        {
            Assert.Equal("Great Strike", abilities.GreatStrike(caster, target));
            // 54 is the same value a Physical Attack at multiplier 2 gives: 70 − 8 × 2.
            Assert.Equal(54, target.PhysicalArmor);
        }

        [Fact]
        public void GreatSurge()
        {
            Assert.Equal("Great Surge", abilities.GreatSurge(caster, target));
            // 52 matches a Special Attack at multiplier 2: 60 − 4 × 2.
            Assert.Equal(52, target.SpecialArmor);
        }
    }
}
