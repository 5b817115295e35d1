/*
 * Loads the three CSV libraries from paths relative to the working folder, checks their sizes,
 * header names and a few cells, and then builds cards by name from them. The unknown-name test
 * uses a Windows Forms Timer to watch for an open form while the card constructor runs; it records
 * that form's caption and closes it.
 */
using System.Windows.Forms;
using Xunit;

namespace CCGFramework.Tests
{
    public class VirtualCardLibrariesTests
    {
        private readonly VirtualCardLibraries libraries = new VirtualCardLibraries();

        // Each library reads its rows and columns, and keeps its header row.
        [Fact]
        public void LibrariesLoadWithTheirHeaders()
        {
            string[,] cardLibraryData = libraries.NewCardLibrary("CCGResources/DataLibraries/LIB_Cards.csv");
            string[,] classesLibraryData = libraries.NewClassesLibrary("CCGResources/DataLibraries/LIB_Classes.csv");
            string[,] deckLibraryData = libraries.NewDeckLibrary("CCGResources/PlayerLibraries/LIB_PlayerDeck.csv");

            // Five rows are the header plus four cards, with 19 columns each;
            // CardLibraryAttributes holds the header names, so index 18 is the last column.
            Assert.Equal(new[] { 5, 19 }, new[] { cardLibraryData.GetLength(0), cardLibraryData.GetLength(1) });
            Assert.Equal("Sorceress", cardLibraryData[4, 0]);
            Assert.Equal("TexBackground", libraries.CardLibraryAttributes[18]);

            // Four rows are the header plus three classes, and the five columns include the
            // TexCard and TexFrame names.
            Assert.Equal(new[] { 4, 5 }, new[] { classesLibraryData.GetLength(0), classesLibraryData.GetLength(1) });
            Assert.Equal("Arcane", classesLibraryData[3, 0]);
            Assert.Equal(new[] { "Name", "Description", "Colour", "TexCard", "TexFrame" }, libraries.ClassesLibraryAttributes);

            // The single Name column holds the entries, and row 1 is the first one because row 0
            // is the header.
            Assert.Equal(new[] { 5, 1 }, new[] { deckLibraryData.GetLength(0), deckLibraryData.GetLength(1) });
            Assert.Equal("Vampire Lord", deckLibraryData[1, 0]);
            Assert.Equal(new[] { "Name" }, libraries.DeckLibraryAttributes);
        }

        // A card built by name takes its row's stats and abilities.
        [Fact]
        public void CardByNameTakesItsRow()
        {
            VirtualCard card = new VirtualCard("Lancer", libraries.NewCardLibrary("CCGResources/DataLibraries/LIB_Cards.csv"),
                libraries.NewClassesLibrary("CCGResources/DataLibraries/LIB_Classes.csv"));

            // Numeric columns come back as int, and the abilities cell becomes an array of two
            // names.
            Assert.Equal(new object[] { "Lancer", "Knight", "Default", 1, 0 }, new object[] { card.Name, card.Class, card.Morph, card.Tier, card.Mastery });
            Assert.Equal(new[] { 110, 100, 60, 90, 50, 14 }, new[] { card.Vitality, card.Vigour, card.Verve, card.PhysicalArmor, card.SpecialArmor, card.Speed });
            Assert.Equal(new[] { 30, 5, 10, 5, 5 }, new[] { card.PhysicalPower, card.SpecialPower, card.ConditionPower, card.SiphonPower, card.RegenPower });
            Assert.Equal(new[] { "Piercing Thrust", "Great Strike" }, card.Abilities);
        }

        // An unknown name shows the "Fatal Error" MessageBox and leaves the card without a name.
        [Fact]
        public void UnknownCardShowsFatalError()
        {
            string caption = null;
            // The timer is started before the card is built so it is already polling while the
            // constructor runs; if no form is ever seen, caption stays null and the assert fails.
            Timer timer = new Timer();
            timer.Interval = 200;
            timer.Tick += (sender, e) =>
            {
                if (Application.OpenForms.Count > 0)
                {
                    caption = Application.OpenForms[0].Text;
                    Application.OpenForms[0].Close();
                }
            };
            timer.Start();

            VirtualCard card = new VirtualCard("No Such Card", libraries.NewCardLibrary("CCGResources/DataLibraries/LIB_Cards.csv"),
                libraries.NewClassesLibrary("CCGResources/DataLibraries/LIB_Classes.csv"));
            // The timer is stopped right after construction so it cannot close a form opened
            // later.
            timer.Stop();

            Assert.Equal("Fatal Error", caption);
            // With no matching row, Name keeps its default of null.
            Assert.Null(card.Name);
        }
    }
}
