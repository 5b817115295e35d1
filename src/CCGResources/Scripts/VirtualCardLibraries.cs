using System.IO;
using System.Collections.Generic;

namespace CCGFramework
{
    /// <summary>
    /// Each loader keeps the file's header row both as row 0 of the returned array and in the
    /// matching Attributes property. Those properties stay null until their loader runs.
    /// </summary>
    public class VirtualCardLibraries
    {
        public string[] CardLibraryAttributes { get; private set; }
        public string[] ClassesLibraryAttributes { get; private set; }
        public string[] DeckLibraryAttributes { get; private set; }

        public VirtualCardLibraries()
        {
            CardLibraryAttributes = null;
            ClassesLibraryAttributes = null;
            DeckLibraryAttributes = null;
        }

        // Generates the Card Library from the CSV File. The parameter can be changed to a custom file path if necessary.
        public string[,] NewCardLibrary(string csvPath = null)
        {
            // With no path given, the file is looked up under the user's Documents folder. A given
            // path replaces that location entirely.
            string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            if (csvPath == null)
            {
                basePath += "\\Visual Studio 2017\\APIs\\CCGFramework\\CCGResources\\DataLibraries\\LIB_Cards.csv";
            }
            else
            {
                basePath = csvPath;
            }
            string[,] cardLibraryData;//csvはめ

            // Turning '\n' into '\r' before splitting handles CRLF, LF and CR line endings alike.
            // RemoveEmptyEntries drops blank lines, so row indexes count non-blank lines only.
            string[] data = System.IO.File.ReadAllText(basePath).Replace('\n', '\r').Split(new char[] { '\r' }, System.StringSplitOptions.RemoveEmptyEntries);//1行ごと
            int rows = data.Length;
            // The column count comes from the header. A shorter row throws
            // IndexOutOfRangeException, and extra cells are dropped. Splitting on ',' ignores
            // quoting, so a cell cannot contain a comma. An empty file fails at data[0].
            int cols = data[0].Split(new char[] { ',' }).Length;
            cardLibraryData = new string[rows, cols];
            for (int i = 0; i < rows; ++i)
            {
                string[] row = data[i].Split(new char[] { ',' });
                for (int j = 0; j < cols; ++j)
                {
                    cardLibraryData[i, j] = row[j];
                }
            }

            // Stores Index[0] of the newly opened card library file to the CardLibraryAttributes string[] field.
            List<string> attributes = new List<string>();
            for (int i = 0; i < cols; ++i)
            {
                attributes.Add(cardLibraryData[0, i]);
            }
            CardLibraryAttributes = attributes.ToArray();

            return cardLibraryData;
        }

        // Generates the Classes Library from the CSV File. The parameter can be changed to a custom file path if necessary.
        public string[,] NewClassesLibrary(string csvPath = null)
        {
            string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            if (csvPath == null)
            {
                basePath += "\\Visual Studio 2017\\APIs\\CCGFramework\\CCGResources\\DataLibraries\\LIB_Classes.csv";
            }
            else
            {
                basePath = csvPath;
            }
            string[,] classesLibraryData;//csvはめ

            // Parsed exactly like the card library: blank lines are dropped and the header sets
            // the column count.
            string[] data = System.IO.File.ReadAllText(basePath).Replace('\n', '\r').Split(new char[] { '\r' }, System.StringSplitOptions.RemoveEmptyEntries);//1行ごと
            int rows = data.Length;
            int cols = data[0].Split(new char[] { ',' }).Length;
            classesLibraryData = new string[rows, cols];
            for (int i = 0; i < rows; ++i)
            {
                string[] row = data[i].Split(new char[] { ',' });
                for (int j = 0; j < cols; ++j)
                {
                    classesLibraryData[i, j] = row[j];
                }
            }

            // Stores Index[0] of the newly opened classes library file to the ClassesLibraryAttributes string[] field.
            List<string> attributes = new List<string>();
            for (int i = 0; i < cols; ++i)
            {
                attributes.Add(classesLibraryData[0, i]);
            }
            ClassesLibraryAttributes = attributes.ToArray();

            return classesLibraryData;
        }

        // Generates the Deck Library from the CSV File. The parameter can be changed to a custom file path if necessary.
        public string[,] NewDeckLibrary(string csvPath = null)
        {
            string basePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            if (csvPath == null)
            {
                basePath += "\\Visual Studio 2017\\APIs\\CCGFramework\\CCGResources\\PlayerLibraries\\LIB_PlayerDeck.csv";
            }
            else
            {
                basePath = csvPath;
            }
            string[,] deckLibraryData;//csvはめ

            // Parsed exactly like the card library: blank lines are dropped and the header sets
            // the column count.
            string[] data = System.IO.File.ReadAllText(basePath).Replace('\n', '\r').Split(new char[] { '\r' }, System.StringSplitOptions.RemoveEmptyEntries);//1行ごと
            int rows = data.Length;
            int cols = data[0].Split(new char[] { ',' }).Length;
            deckLibraryData = new string[rows, cols];
            for (int i = 0; i < rows; ++i)
            {
                string[] row = data[i].Split(new char[] { ',' });
                for (int j = 0; j < cols; ++j)
                {
                    deckLibraryData[i, j] = row[j];
                }
            }

            // Stores Index[0] of the newly opened deck library file to the DeckLibraryAttributes string[] field.
            List<string> attributes = new List<string>();
            for (int i = 0; i < cols; ++i)
            {
                attributes.Add(deckLibraryData[0, i]);
            }
            DeckLibraryAttributes = attributes.ToArray();

            return deckLibraryData;
        }
    }
}
