using System.Windows.Forms;
using UnityEditor;
using UnityEngine;

namespace CCGFramework
{
    /// <summary>
    /// Card data matching VirtualCard, plus four textures loaded through the UnityEditor
    /// AssetDatabase. The library constructor therefore needs the Unity editor assembly. The
    /// damage, siphon and regen methods behave exactly like VirtualCard's.
    /// </summary>
    public class VirtualCardUnity
    {
        /*
         * The VirtualCard class contains all of the data associated
         * with a card based on the card name contained in the card
         * library csv. Key Attributes from the data libraries are
         * assigned to individual public fields. Constructor requires
         * that the VirtualCardLibraries classes are instantiated,
         * generated, and referenced.
         * 
         * Initial Values are set to default values. If the constructor
         * is called without any card name, the construction set of the
         * initialized card's name, class, and morph become identifiable
         * and default as "New Card", "Default", and "Default"
         * respectively.
         * 
         * The constructor for the VirtualCard class requires a string
         * parameter and two string-array inputs. The string parameter
         * refers to the desired name referenced in the cardLibraryData
         * array. The two array parameters (cardLibraryData and
         * classesLibraryData) reference the names extracted from their
         * respective csv files.
         */

        public string Name { get; private set; }
        public string Class { get; private set; }
        public string Morph { get; private set; } // Reserved for optional Morph interaction.
        public int Tier { get; private set; }
        public int Mastery { get; private set; }
        public int Experience { get; private set; }
        public Texture2D TexCharacter { get; private set; } // Character Data
        public Texture2D TexBackground { get; private set; } // Background Data
        public Texture2D TexCard { get; private set; } // Template Data
        public Texture2D TexFrame { get; private set; } // Template Data

        public int Vitality { get; private set; }
        public int Vigour { get; private set; }
        public int Verve { get; private set; }
        public int PhysicalArmor { get; private set; }
        public int SpecialArmor { get; private set; }
        public int Speed { get; private set; }
        public int PhysicalPower { get; private set; }
        public int SpecialPower { get; private set; }
        public int ConditionPower { get; private set; }
        public int SiphonPower { get; private set; }
        public int RegenPower { get; private set; }
        public string[] Abilities { get; private set; }

        // Construct the card with it's default values.
        public VirtualCardUnity()
        {
            // Defaults used only by this constructor. Textures and Abilities stay null.
            Name = "New Card";
            Class = "Default";
            Morph = "Default";

            Tier = 0;
            Mastery = 0;
            Experience = 0;

            TexCharacter = null;
            TexBackground = null;
            TexCard = null;
            TexFrame = null;

            Vitality = 100;
            Vigour = 100;
            Verve = 100;
            PhysicalArmor = 100;
            SpecialArmor = 100;
            Speed = 10;

            PhysicalPower = 10;
            SpecialPower = 10;
            ConditionPower = 10;
            SiphonPower = 10;
            RegenPower = 10;

            Abilities = null;
        }

        // Construct the Card by it's name in the Library via parameters.
        public VirtualCardUnity(string cardName, string[,] cardLibraryData, string[,] classesLibraryData)
        {
            bool nameMatched = false;
            // Row 0 is the CSV header row, so the search starts at 1. The name comparison is exact
            // and case-sensitive, and the first matching row wins.
            for (int i = 1; i < cardLibraryData.GetLength(0); i++)
            {
                if (cardLibraryData[i, 0] == cardName)
                {
                    // Basic Attributes
                    Name = cardLibraryData[i, 0];
                    Class = cardLibraryData[i, 1];
                    Morph = cardLibraryData[i, 2];
                    // Columns are read by fixed index, so the CSV column order must not change.
                    // Convert.ToInt32 throws FormatException on an empty or non-numeric cell, so
                    // columns 3 to 15 must all hold integers. Column 16 is split on '|' into
                    // Abilities; an empty cell gives a single empty entry.
                    Tier = System.Convert.ToInt32(cardLibraryData[i, 3]);
                    Mastery = System.Convert.ToInt32(cardLibraryData[i, 4]);
                    // Experience is not read from the library, so every loaded card starts at 0.
                    Experience = 0;

                    // Variable Attributes
                    Vitality = System.Convert.ToInt32(cardLibraryData[i, 5]);
                    Vigour = System.Convert.ToInt32(cardLibraryData[i, 6]);
                    Verve = System.Convert.ToInt32(cardLibraryData[i, 7]);
                    PhysicalArmor = System.Convert.ToInt32(cardLibraryData[i, 8]);
                    SpecialArmor = System.Convert.ToInt32(cardLibraryData[i, 9]);
                    Speed = System.Convert.ToInt32(cardLibraryData[i, 10]);

                    // Power Attributes
                    PhysicalPower = System.Convert.ToInt32(cardLibraryData[i, 11]);
                    SpecialPower = System.Convert.ToInt32(cardLibraryData[i, 12]);
                    ConditionPower = System.Convert.ToInt32(cardLibraryData[i, 13]);
                    SiphonPower = System.Convert.ToInt32(cardLibraryData[i, 14]);
                    RegenPower = System.Convert.ToInt32(cardLibraryData[i, 15]);

                    // Ability Attributes
                    Abilities = cardLibraryData[i, 16].Split('|');

                    // Texture 2D Attributes Begin ////////////////////////
                    // Fetch texture file paths for character and background graphics.
                    if (cardLibraryData[i, 17] != "null")
                        TexCharacter = (Texture2D)AssetDatabase.LoadAssetAtPath(cardLibraryData[i, 17], typeof(Texture2D));
                    else
                        TexCharacter = null;

                    // Column 17 above and column 18 here use the literal text "null" to mean no
                    // texture. Any other text is treated as an asset path, and a path that loads
                    // nothing leaves the property null.
                    if (cardLibraryData[i, 18] != "null")
                         TexBackground = (Texture2D)AssetDatabase.LoadAssetAtPath(cardLibraryData[i, 18], typeof(Texture2D));
                    else
                        TexBackground = null;

                    // Cycle through the Classes Library to match find matching texture file paths for Card and Frame graphics.
                    for (int j = 0; j < classesLibraryData.GetLength(0); j++)
                    {
                        // This search starts at row 0, so the classes header row is compared as
                        // well. The first class row whose name equals Class supplies columns 3 and
                        // 4, using the same "null" convention. With no match, TexCard and TexFrame
                        // stay null.
                        if (classesLibraryData[j, 0] == Class)
                        {
                            if (classesLibraryData[j, 3] != "null")
                                TexCard = (Texture2D)AssetDatabase.LoadAssetAtPath(classesLibraryData[j, 3], typeof(Texture2D));
                            else
                                TexCard = null;
                            if (classesLibraryData[j, 4] != "null")
                                TexFrame = (Texture2D)AssetDatabase.LoadAssetAtPath(classesLibraryData[j, 4], typeof(Texture2D));
                            else
                                TexFrame = null;
                            break;
                        }
                    }
                    // Texture 2D Attributes End ////////////////////////

                    // Matching name successful, end the loop.
                    nameMatched = true;
                    // Stops at the first matching card row, so later duplicates of the same name
                    // are ignored.
                    break;
                }
            }

            // Error Message Warning, index was not found.
            if (!nameMatched)
            {
                // Construction still completes after the message box. Every property then keeps
                // its type default (null or 0), not the values from the parameterless constructor.
                MessageBox.Show("Error Initializing Card. No card matching Card Name was found in Card Library." +
                    " Please check cardName attribute in construction.", "Fatal Error");
            }
        }

        /*
         * Damage Methods
         */

        // Damage the card's Physical Attribute. If Physical Armor goes below zero, deal negative damage to vitality.
        public bool DamagePhysical(int amount)
        {
            // Example: armor 30 and amount 50 leave armor at -20, so Vitality loses 20, armor is
            // set to 0, and the method returns true. Armor landing exactly on 0 returns false.
            // Vitality is not clamped here and can drop below zero.
            bool armorBroken = false;

            PhysicalArmor -= amount;

            if (PhysicalArmor < 0)
            {
                armorBroken = true;
                Vitality += PhysicalArmor;
                PhysicalArmor = 0;
            }

            return armorBroken;
        }

        // Damage the card's Special Attribute. If Special Armor goes below zero, deal negative damage to vitality.
        public void DamageSpecial(int amount)
        {
            // Same overflow rule as DamagePhysical, but no armor-broken result is returned.
            SpecialArmor -= amount;

            if (SpecialArmor < 0)
            {
                Vitality += SpecialArmor;
                SpecialArmor = 0;
            }
        }

        /*
         * Allocated Damage Methods
         */

        public void DamageVitality(int amount)
        {
            // The allocated damage methods bypass armor and clamp their stat at 0.
            Vitality -= amount;

            if (Vitality < 0)
            {
                Vitality = 0;
            }
        }

        public void DamageVigour(int amount)
        {
            Vigour -= amount;

            if (Vigour < 0)
            {
                Vigour = 0;
            }
        }

        public void DamageVerve(int amount)
        {
            Verve -= amount;

            if (Verve < 0)
            {
                Verve = 0;
            }
        }

        public void DamagePhysicalArmor(int amount)
        {
            PhysicalArmor -= amount;

            if (PhysicalArmor < 0)
            {
                PhysicalArmor = 0;
            }
        }

        public void DamageSpecialArmor(int amount)
        {
            SpecialArmor -= amount;

            if (SpecialArmor < 0)
            {
                SpecialArmor = 0;
            }
        }

        public void DamageSpeed(int amount)
        {
            Speed -= amount;

            if (Speed < 0)
            {
                Speed = 0;
            }
        }

        /*
         * Siphon Methods
         */

        public void SiphonVitality(int amount)
        {
            // Siphon methods only reduce the target and clamp at 0. Any gain for the caster is
            // applied by the caller.
            Vitality -= amount;

            if (Vitality < 0)
            {
                Vitality = 0;
            }
        }

        public void SiphonVigour(int amount)
        {
            Vigour -= amount;

            if (Vigour < 0)
            {
                Vigour = 0;
            }
        }

        public void SiphonVerve(int amount)
        {
            Verve -= amount;

            if (Verve < 0)
            {
                Verve = 0;
            }
        }

        public void SiphonPhysicalArmor(int amount)
        {
            PhysicalArmor -= amount;

            if (PhysicalArmor < 0)
            {
                PhysicalArmor = 0;
            }
        }

        public void SiphonSpecialArmor(int amount)
        {
            SpecialArmor -= amount;

            if (SpecialArmor < 0)
            {
                SpecialArmor = 0;
            }
        }

        public void SiphonSpeed(int amount)
        {
            Speed -= amount;

            if (Speed < 0)
            {
                Speed = 0;
            }
        }

        /*
         * Regen Methods
         */

        public void RegenVitality(int amount)
        {
            // Regen methods have no upper bound, so a stat can rise above its library or default
            // value.
            Vitality += amount;
        }

        public void RegenVigour(int amount)
        {
            Vigour += amount;
        }

        public void RegenVerve(int amount)
        {
            Verve += amount;
        }

        public void RegenPhysicalArmor(int amount)
        {
            PhysicalArmor += amount;
        }

        public void RegenSpecialArmor(int amount)
        {
            SpecialArmor += amount;
        }

        public void RegenSpeed(int amount)
        {
            Speed += amount;
        }
    }
}
