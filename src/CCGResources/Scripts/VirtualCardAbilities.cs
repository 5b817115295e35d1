/*
 * Applies combat effects between two VirtualCard objects. The enums pick which stat an effect
 * touches. The five primitives (Attack, ApplyCondition, Siphon, Drain, Regenerate) scale the
 * caster's matching power by a multiplier and pass the result to the cards' own Damage, Siphon or
 * Regen methods. The pre-built abilities combine those primitives and return their abilityName
 * argument. The class holds no state of its own; every change lands on the cards passed in.
 */
namespace CCGFramework
{
    public class VirtualCardAbilities
    {
        /// <summary>
        /// Physical goes to DamagePhysical and Special goes to DamageSpecial. In both, any damage
        /// beyond the armor value is taken from Vitality.
        /// </summary>
        public enum DamageType
        {
            Physical,
            Special
        }

        public enum RegenType
        {
            Vitality,
            Vigour,
            Verve,
            PhysicalArmor,
            SpecialArmor,
            Speed
        }

        public enum SiphonType
        {
            Vitality,
            Vigour,
            Verve,
            PhysicalArmor,
            SpecialArmor,
            Speed
        }

        /// <summary>
        /// Has the same members as SiphonType, but Drain subtracts a fixed amount and gives nothing
        /// back to the caster.
        /// </summary>
        public enum DrainType
        {
            Vitality,
            Vigour,
            Verve,
            PhysicalArmor,
            SpecialArmor,
            Speed
        }

        /// <summary>
        /// Maps Injure to Vitality, Poison to Vigour, Silence to Verve, Rust to PhysicalArmor, Void
        /// to SpecialArmor and Hinder to Speed. Each hits its stat directly, skipping armor, and
        /// stops at zero.
        /// </summary>
        public enum ConditionType
        {
            Injure,
            Poison,
            Silence,
            Rust,
            Void,
            Hinder
        }
        /// <summary>
        /// Damage is the caster's power times the multiplier. For example, PhysicalPower 10 with
        /// multiplier 2 takes 20 off PhysicalArmor; if the armor was 15, it drops to 0 and Vitality
        /// loses the remaining 5.
        /// </summary>
        public void Attack(VirtualCard caster, VirtualCard target, DamageType damageType, int multiplier = 1)
        {
            switch (damageType)
            {
                case DamageType.Physical:
                    target.DamagePhysical(caster.PhysicalPower * multiplier);
                    break;

                case DamageType.Special:
                    target.DamageSpecial(caster.SpecialPower * multiplier);
                    break;
            }
        }

        /// <summary>
        /// Every condition removes ConditionPower × multiplier from one target stat and floors that
        /// stat at 0.
        /// </summary>
        public void ApplyCondition(VirtualCard caster, VirtualCard target, ConditionType condition, int multiplier = 1)
        {
            switch (condition)
            {
                case ConditionType.Injure:
                    target.DamageVitality(caster.ConditionPower * multiplier);
                    break;

                case ConditionType.Poison:
                    target.DamageVigour(caster.ConditionPower * multiplier);
                    break;

                case ConditionType.Silence:
                    target.DamageVerve(caster.ConditionPower * multiplier);
                    break;

                case ConditionType.Void:
                    target.DamageSpecialArmor(caster.ConditionPower * multiplier);
                    break;

                case ConditionType.Rust:
                    target.DamagePhysicalArmor(caster.ConditionPower * multiplier);
                    break;

                case ConditionType.Hinder:
                    target.DamageSpeed(caster.ConditionPower * multiplier);
                    break;
            }
        }

        /// <summary>
        /// The target loses the amount, floored at 0, but the caster always gains the full amount.
        /// For example, with SiphonPower 10 against a target at Vitality 4, the target ends at 0
        /// and the caster still gains 10.
        /// </summary>
        public void Siphon(VirtualCard caster, VirtualCard target, SiphonType siphonType, int multiplier = 1)
        {
            switch (siphonType)
            {
                case SiphonType.Vitality:
                    target.SiphonVitality(caster.SiphonPower * multiplier);
                    caster.RegenVitality(caster.SiphonPower * multiplier);
                    break;

                case SiphonType.Vigour:
                    target.SiphonVigour(caster.SiphonPower * multiplier);
                    caster.RegenVigour(caster.SiphonPower * multiplier);
                    break;

                case SiphonType.Verve:
                    target.SiphonVerve(caster.SiphonPower * multiplier);
                    caster.RegenVerve(caster.SiphonPower * multiplier);
                    break;

                case SiphonType.PhysicalArmor:
                    target.SiphonPhysicalArmor(caster.SiphonPower * multiplier);
                    caster.RegenPhysicalArmor(caster.SiphonPower * multiplier);
                    break;

                case SiphonType.SpecialArmor:
                    target.SiphonSpecialArmor(caster.SiphonPower * multiplier);
                    caster.RegenSpecialArmor(caster.SiphonPower * multiplier);
                    break;

                case SiphonType.Speed:
                    target.SiphonSpeed(caster.SiphonPower * multiplier);
                    caster.RegenSpeed(caster.SiphonPower * multiplier);
                    break;
            }
        }

        /// <summary>
        /// The amount is used as given, without scaling, and the caster argument is not read.
        /// </summary>
        public void Drain(VirtualCard caster, VirtualCard target, DrainType drainType, int amount)
        {
            switch(drainType)
            {
                case DrainType.Vitality:
                    target.DamageVitality(amount);
                    break;

                case DrainType.Vigour:
                    target.DamageVigour(amount);
                    break;

                case DrainType.Verve:
                    target.DamageVerve(amount);
                    break;

                case DrainType.PhysicalArmor:
                    target.DamagePhysicalArmor(amount);
                    break;

                case DrainType.SpecialArmor:
                    target.DamageSpecialArmor(amount);
                    break;

                case DrainType.Speed:
                    target.DamageSpeed(amount);
                    break;
            }
        }

        /// <summary>
        /// Adds the caster's RegenPower × multiplier to the target with no upper limit. Passing the
        /// same card as caster and target heals the caster.
        /// </summary>
        public void Regenerate(VirtualCard caster, VirtualCard target, RegenType regenType, int multiplier = 1)
        {
            switch (regenType)
            {
                case RegenType.Vitality:
                    target.RegenVitality(caster.RegenPower * multiplier);
                    break;

                case RegenType.Vigour:
                    target.RegenVigour(caster.RegenPower * multiplier);
                    break;

                case RegenType.Verve:
                    target.RegenVerve(caster.RegenPower * multiplier);
                    break;

                case RegenType.PhysicalArmor:
                    target.RegenPhysicalArmor(caster.RegenPower * multiplier);
                    break;

                case RegenType.SpecialArmor:
                    target.RegenSpecialArmor(caster.RegenPower * multiplier);
                    break;

                case RegenType.Speed:
                    target.RegenSpeed(caster.RegenPower * multiplier);
                    break;
            }
        }

        // Pre-Built Abilities

        public string VampiricEmbrace(VirtualCard caster, VirtualCard target, string abilityName = "Vampiric Embrace")
        {
            // Drain Vitality from Target, Apply Poison to Target
            Siphon(caster, target, SiphonType.Vitality);
            // Both steps use multiplier 1. With SiphonPower 10 and ConditionPower 10, the target
            // loses 10 Vitality and 10 Vigour, and the caster gains 10 Vitality.
            ApplyCondition(caster, target, ConditionType.Poison);

            return abilityName;
        }

        /// <summary>
        /// Raises the target's Vitality, Vigour and Verve by RegenPower each; armor and Speed are
        /// left unchanged.
        /// </summary>
        public string PaladinsCall(VirtualCard caster, VirtualCard target, string abilityName = "Paladin's Call")
        {
            // Regen All Resources
            Regenerate(caster, target, RegenType.Vitality);
            Regenerate(caster, target, RegenType.Vigour);
            Regenerate(caster, target, RegenType.Verve);

            return abilityName;
        }

        /// <summary>
        /// The multiplier is the target's own armor, evaluated before the call, so the removal is
        /// ConditionPower × armor. For example, ConditionPower 10 against armor 40 removes 400,
        /// which clamps to 0. Any ConditionPower of 1 or more empties the armor; a ConditionPower
        /// of 0 removes nothing.
        /// </summary>
        public string Flay(VirtualCard caster, VirtualCard target, string abilityName = "Flay")
        {
            // Remove all armor from the target card.
            ApplyCondition(caster, target, ConditionType.Rust, target.PhysicalArmor);
            // SpecialArmor is read after the Rust step, but Rust only changes PhysicalArmor, so
            // this value is still the original.
            ApplyCondition(caster, target, ConditionType.Void, target.SpecialArmor);

            return abilityName;
        }

        /// <summary>
        /// Both halves use integer division. For example, armor 45 loses 22, leaving 23, and
        /// PhysicalPower 11 takes 5 Vitality. The Vitality drain skips armor entirely.
        /// </summary>
        public string PiercingThrust(VirtualCard caster, VirtualCard target, string abilityName = "Piercing Thrust")
        {
            // Remove 50% of physical armor from target card, Deal damage equal to 50% of the caster's physical power
            Drain(caster, target, DrainType.PhysicalArmor, (target.PhysicalArmor / 2));
            Drain(caster, target, DrainType.Vitality, (caster.PhysicalPower / 2));
            return abilityName;
        }

        /// <summary>
        /// Goes through armor, so with PhysicalPower 10 and 30 armor left, the target loses 20
        /// armor and no Vitality.
        /// </summary>
        public string GreatStrike(VirtualCard caster, VirtualCard target, string abilityName = "Great Strike")
        {
            // Deal 2x physical damage to the target card
            Attack(caster, target, DamageType.Physical, 2);
            return abilityName;
        }

        /// <summary>
        /// Same as GreatStrike but routed through SpecialArmor using SpecialPower.
        /// </summary>
        public string GreatSurge(VirtualCard caster, VirtualCard target, string abilityName = "Great Surge")
        {
            // Deal 2x special damaage to the target card
            Attack(caster, target, DamageType.Special, 2);
            return abilityName;
        }
    }
}
