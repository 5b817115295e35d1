/*
 * Reads three CSV libraries into string grids once and passes the same card and classes grids to
 * every card it builds, so each card is looked up by name in shared data. The target is one object
 * for the whole loop, so each ability acts on the stats the previous one left, and each printed
 * line shows running totals. The deck grid supplies only names, which are then resolved against
 * the card and classes grids.
 */
using System;
using CCGFramework;
using UnityEngine;

namespace CCGExample
{
    class Program
    {
        /*
         * A game's part: the caster uses each of its abilities on the
         * target, then the player's deck is built as Unity cards.
         * Run from the framework's own folder (src/) with the names
         * of the caster and the target as arguments.
         */
        static void Main(string[] args)
        {
            // Load the data libraries.
            VirtualCardLibraries libraries = new VirtualCardLibraries();
            // Paths are relative to the working folder, and each loaded grid keeps its header row
            // at index 0.
            string[,] cardLibraryData = libraries.NewCardLibrary("CCGResources/DataLibraries/LIB_Cards.csv");
            string[,] classesLibraryData = libraries.NewClassesLibrary("CCGResources/DataLibraries/LIB_Classes.csv");
            string[,] deckLibraryData = libraries.NewDeckLibrary("CCGResources/PlayerLibraries/LIB_PlayerDeck.csv");

            // Both args[0] and args[1] must be given; with fewer, indexing the array throws
            // IndexOutOfRangeException before any card is built.
            VirtualCard caster = new VirtualCard(args[0], cardLibraryData, classesLibraryData);
            VirtualCard target = new VirtualCard(args[1], cardLibraryData, classesLibraryData);
            VirtualCardAbilities abilities = new VirtualCardAbilities();

            // Use each of the caster's abilities on the target.
            foreach (string ability in caster.Abilities)
            {
                string abilityName;
                // Only these six names map to a method, and each case sets abilityName, so it is
                // always assigned when control reaches the print below.
                switch (ability)
                {
                    case "Vampiric Embrace":
                        abilityName = abilities.VampiricEmbrace(caster, target);
                        break;

                    case "Paladin's Call":
                        abilityName = abilities.PaladinsCall(caster, target);
                        break;

                    case "Flay":
                        abilityName = abilities.Flay(caster, target);
                        break;

                    case "Piercing Thrust":
                        abilityName = abilities.PiercingThrust(caster, target);
                        break;

                    case "Great Strike":
                        abilityName = abilities.GreatStrike(caster, target);
                        break;

                    case "Great Surge":
                        abilityName = abilities.GreatSurge(caster, target);
                        break;

                    // An ability with no case here is skipped, so no line is printed for it.
                    default:
                        continue;
                }

                Console.WriteLine(caster.Name + " uses " + abilityName + " on " + target.Name + ": Vitality " + target.Vitality +
                    ", Vigour " + target.Vigour + ", Verve " + target.Verve + ", PhysicalArmor " + target.PhysicalArmor +
                    ", SpecialArmor " + target.SpecialArmor + ", Speed " + target.Speed);
            }

            // Build the player's deck as Unity cards.
            for (int i = 1; i < deckLibraryData.GetLength(0); i++)
            {
                // The loop starts at row 1 to skip the header row; column 0 holds the card name,
                // since the deck library has only a Name column.
                VirtualCardUnity card = new VirtualCardUnity(deckLibraryData[i, 0], cardLibraryData, classesLibraryData);
                Console.WriteLine("Deck: " + card.Name + " (" + card.Class + "), Character " + TextureName(card.TexCharacter) +
                    ", Background " + TextureName(card.TexBackground) + ", Card " + TextureName(card.TexCard) +
                    ", Frame " + TextureName(card.TexFrame));
            }
        }

        /// <summary>
        /// A texture can be absent, so this prints "none" instead of reading name from null.
        /// </summary>
        static string TextureName(Texture2D texture)
        {
            if (texture != null)
                return texture.name;
            else
                return "none";
        }
    }
}
