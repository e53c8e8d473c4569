/*
 * Builds the word list for a themed crossword and hands it to callers. A caller first invokes
 * getCrossGame, which reads the current theme from the scene's GameManager, picks one of six
 * factory methods and returns the freshly built list. Each factory replaces the shared crossGames
 * field with new Cross entries, each holding a word, its grid span and a three-choice question.
 * getSpecificWord then searches that same list, so it only works after getCrossGame has filled it.
 * Every call to getCrossGame rebuilds the list, so any answered flags set on earlier entries are
 * dropped.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Attached to a scene object as a component, so other scripts reach it through the scene rather
/// than constructing it; it keeps the most recently built word list between calls.
/// </summary>
public class CrosswordHolder : MonoBehaviour
{
    /// <summary>
    /// Serializable so instances can be shown and edited in the Unity inspector; it carries the
    /// clue text and three answer choices for one crossword word.
    /// </summary>
    [System.Serializable]
     public class QuestionsStruct
     {
       /// <summary>
       /// Every entry built in this class sets this to "-".
       /// </summary>
       public string path;
       public string question;
       /// <summary>
       /// In every entry built here answer1 is the same string as the owning Cross's word, so the
       /// correct choice is always the first; answer2 and answer3 are the alternatives and have the
       /// same letter count as the word in these entries.
       /// </summary>
       public string answer1;
       public string answer2;
       public string answer3;
     }

    /// <summary>
    /// One word placed on the grid: its text, the rows and columns it covers, its question and
    /// whether it has been solved.
    /// </summary>
    [System.Serializable]
    public class Cross
     {
        public string word;
        /// <summary>
        /// Columns and lines are zero-based and both ends are inclusive. A vertical word keeps
        /// columnStart equal to columnEnd, and a horizontal word keeps lineStart equal to lineEnd.
        /// </summary>
        public int columnStart;
        public int columnEnd;
        public int lineStart;
        public int lineEnd;
        public QuestionsStruct question;
        /// <summary>
        /// Every factory starts this at false; getSpecificWord returns the list's own instance, so
        /// setting this through it changes the entry stored in crossGames.
        /// </summary>
        public bool answered;
    }
    /// <summary>
    /// Shared by all factories and by getSpecificWord. It stays null until getCrossGame has matched
    /// a theme, and each factory call swaps in a new list instead of clearing the old one.
    /// </summary>
    List<Cross> crossGames;
    /// <summary>
    /// Set by getCrossGame to a per-theme folder string ending in a slash, alongside the matching
    /// factory call.
    /// </summary>
    string basepath;
    /// <summary>
    /// Fills crossGames with the six Birds entries in a fixed order. The words keep their accents
    /// and mixed case, unlike the other themes, which matters because getSpecificWord compares
    /// strings exactly.
    /// </summary>
    void createCrossBirds()
    {
        Debug.Log("CreatingCross");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "Σταχτοτσικνιάς";
        one.columnStart =3;one.columnEnd =3 ;one.lineStart =0 ;one.lineEnd = 13;one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Είδος ερωδιού που φωλιάζει σε αποικίες πάνω σε συστάδες δέντρων"; q1.answer1 = "Σταχτοτσικνιάς";q1.answer2 = "Πορφυροπουλάδα";q1.answer3 = "Θαλασσοκόρακας";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "Κορμοράνος";
        two.columnStart = 12;
        two.columnEnd = 12;
        two.lineStart = 0;
        two.lineEnd = 9;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Ψαροφάγο είδος που συνεργάζεται με τους πελεκάνους στην αναζήτηση τροφής"; q2.answer1 = "Κορμοράνος"; q2.answer2 = "Νανόγλαρος"; q2.answer3 = "Αμμοδρόμος";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "Καταφύγιο";
        three.columnStart = 15;
        three.columnEnd = 15;
        three.lineStart = 0;
        three.lineEnd = 8;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Είναι η λίμνη Κάρλα για την άγρια ζωή"; q3.answer1 = "Καταφύγιο"; q3.answer2 = "Ξεκούραση"; q3.answer3 = "Αναζήτηση";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "Βαρβάρα";
        four.columnStart = 14;
        four.columnEnd = 20;
        four.lineStart = 1;
        four.lineEnd = 1;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Μεγαλώσομη πάπια"; q4.answer1 = "Βαρβάρα"; q4.answer2 = "Κιρκίρι"; q4.answer3 = "Γκισάρι";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "Κιρκινέζι";
        five.columnStart = 7;
        five.columnEnd = 15;
        five.lineStart = 7;
        five.lineEnd = 7;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "Μικρό εντομοφάγο μεταναστευτικό αρπακτικό"; q5.answer1 = "Κιρκινέζι"; q5.answer2 = "Πελεκάνος"; q5.answer3 = "Χρυσαετός";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "Λευκοπελαργός";
        six.columnStart = 0;
        six.columnEnd = 12;
        six.lineStart = 9;
        six.lineEnd = 9;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Φωλιάζει σε στύλους της ΔΕΗ και στέγες κτιρίων"; q6.answer1 = "Λευκοπελαργός"; q6.answer2 = "Μαυροπελαργός"; q6.answer3 = "Πετροτουρλίδα";
        six.question = q6;
        crossGames.Add(six);

    }
    /// <summary>
    /// Fills crossGames with the six Human entries, all written in capitals.
    /// </summary>
    void createCrossHuman()
    {
        Debug.Log("CreatingCross");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "ΠΑΓΑΣΗΤΙΚΟΣ";
        one.columnStart =4;one.columnEnd =4 ;one.lineStart =0 ;one.lineEnd = 10;one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Κόλπος στον οποίο κατέληξαν τα νερά της Κάρλας"; q1.answer1 = "ΠΑΓΑΣΗΤΙΚΟΣ";q1.answer2 = "ΜΕΣΣΗΝΙΑΚΟΣ";q1.answer3 = "ΚΟΡΙΝΘΙΑΚΟΣ";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "ΣΠΗΛΑΙΟ";
        two.columnStart = 0;
        two.columnEnd = 6;
        two.lineStart = 1;
        two.lineEnd = 1;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Είναι η Δρακότρυπα"; q2.answer1 = "ΣΠΗΛΑΙΟ"; q2.answer2 = "ΦΑΡΑΓΓΙ"; q2.answer3 = "ΒΑΡΑΘΡΟ";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "ΨΑΡΑΔΕΣ";
        three.columnStart = 8;
        three.columnEnd = 8;
        three.lineStart = 1;
        three.lineEnd = 7;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Το κύριο επάγγελμα των παρακάρλιων κατοίκων"; q3.answer1 = "ΨΑΡΑΔΕΣ"; q3.answer2 = "ΓΕΩΡΓΟΙ"; q3.answer3 = "ΕΜΠΟΡΟΙ";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "ΚΑΜΑΚΙ";
        four.columnStart = 12;
        four.columnEnd = 17;
        four.lineStart = 1;
        four.lineEnd = 1;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Αλιευτικό εργαλείο"; q4.answer1 = "ΚΑΜΑΚΙ"; q4.answer2 = "ΔΙΧΤΥΑ"; q4.answer3 = "ΑΡΜΙΔΙ";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "ΚΑΛΥΒΑ";
        five.columnStart = 7;
        five.columnEnd = 12;
        five.lineStart = 2;
        five.lineEnd = 2;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "Πρόχειρο κατάλυμα των ψαράδων"; q5.answer1 = "ΚΑΛΥΒΑ"; q5.answer2 = "ΘΑΛΑΜΙ"; q5.answer3 = "ΤΣΑΡΔΙ";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "ΒΟΙΒΗΙΣ";
        six.columnStart = 2;
        six.columnEnd = 8;
        six.lineStart = 7;
        six.lineEnd = 7;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Η Κάρλα στην αρχαιότητα"; q6.answer1 = "ΒΟΙΒΗΙΣ"; q6.answer2 = "ΔΟΪΡΑΝΗ"; q6.answer3 = "ΚΩΠΑΪΔΑ";
        six.question = q6;
        crossGames.Add(six);

    }

    /// <summary>
    /// Fills crossGames with the six Animals entries, in capitals.
    /// </summary>
    void createCrossAnimals()
    {
        Debug.Log("CreatingCross Animals");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "ΚΡΑΣΠΕΔΩΤΗ";
        one.columnStart =10;one.columnEnd =10 ;one.lineStart =0 ;one.lineEnd = 9;one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Είδος χελώνας του γένους Testudo"; q1.answer1 = "ΚΡΑΣΠΕΔΩΤΗ";q1.answer2 = "ΜΕΣΟΓΕΙΑΚΗ";q1.answer3 = "ΝΕΡΟΧΕΛΩΝΑ";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "ΖΑΡΚΑΔΙ";
        two.columnStart = 9;
        two.columnEnd = 15;
        two.lineStart = 2;
        two.lineEnd = 2;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Μονογαμικό φυτόφάγο θηλαστικό του Μαυροβουνίου"; q2.answer1 = "ΖΑΡΚΑΔΙ"; q2.answer2 = "ΚΑΤΣΙΚΙ"; q2.answer3 = "ΠΡΟΒΑΤΟ";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "ΤΥΦΛΙΤΗΣ";
        three.columnStart = 5;
        three.columnEnd = 5;
        three.lineStart = 3;
        three.lineEnd = 10;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Άποδη σαύρα"; q3.answer1 = "ΤΥΦΛΙΤΗΣ"; q3.answer2 = "ΝΕΡΟΦΙΔΟ"; q3.answer3 = "ΤΡΙΤΩΝΑΣ";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "ΛΑΓΟΣ";
        four.columnStart = 12;
        four.columnEnd = 12;
        four.lineStart = 5;
        four.lineEnd = 9;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Μικρό θηλαστικό του Μαυροβουνίου"; q4.answer1 = "ΛΑΓΟΣ"; q4.answer2 = "ΑΣΒΟΣ"; q4.answer3 = "ΛΥΚΟΣ";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "ΣΑΛΑΜΑΝΔΡΑ";
        five.columnStart = 3;
        five.columnEnd = 12;
        five.lineStart = 6;
        five.lineEnd = 6;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "Αμφίβιο της τάξης των Ουροδήλων"; q5.answer1 = "ΣΑΛΑΜΑΝΔΡΑ"; q5.answer2 = "ΝΕΡΟΧΕΛΩΝΑ"; q5.answer3 = "ΤΡΑΝΟΣΑΥΡΑ";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "ΦΡΥΝΟΣ";
        six.columnStart = 0;
        six.columnEnd = 5;
        six.lineStart = 10;
        six.lineEnd = 10;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Είναι η μπράσκα"; q6.answer1 = "ΦΡΥΝΟΣ"; q6.answer2 = "ΕΝΤΟΜΟ"; q6.answer3 = "ΕΡΠΕΤΟ";
        six.question = q6;
        crossGames.Add(six);

    }

    /// <summary>
    /// Fills crossGames with the six entries for the Karla theme, in capitals.
    /// </summary>
    void createCrossCarla()
    {
        Debug.Log("CreatingCross Carla");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "ΑΝΑΧΩΜΑΤΑ";
        one.columnStart = 11;
        one.columnEnd = 11;
        one.lineStart = 0;
        one.lineEnd = 8;
        one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Περιβάλλουν τη λίμνη κατά μήκος 22χλμ"; q1.answer1 = "ΑΝΑΧΩΜΑΤΑ"; q1.answer2 = "ΤΟΙΧΩΜΑΤΑ"; q1.answer3 = "ΟΧΥΡΩΜΑΤΑ";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "ΥΔΡΟΦΟΡΕΑΣ";
        two.columnStart = 3;
        two.columnEnd = 3;
        two.lineStart = 1;
        two.lineEnd = 10;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Η επαναδημιουργία της λίμνης θα την εμπλουτίσει με νερό"; q2.answer1 = "ΥΔΡΟΦΟΡΕΑΣ"; q2.answer2 = "ΥΔΡΟΒΟΛΕΑΣ"; q2.answer3 = "ΓΕΩΤΡΥΠΑΝΟ";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "ΤΑΦΡΟΣ";
        three.columnStart = 0;
        three.columnEnd = 5;
        three.lineStart = 3;
        three.lineEnd = 3;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Είναι η 1Τ και 2Τ"; q3.answer1 = "ΤΑΦΡΟΣ"; q3.answer2 = "ΚΑΝΑΛΙ"; q3.answer3 = "ΡΕΜΑΤΑ";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "ΕΣΠΑ";
        four.columnStart = 1;
        four.columnEnd = 1;
        four.lineStart = 5;
        four.lineEnd = 8;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Πρόγραμμα χρηματοδότησης των τεχνικών έργων"; q4.answer1 = "ΕΣΠΑ"; q4.answer2 = "ΥΠΕΝ"; q4.answer3 = "ΕΠΑΛ";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "ΣΤΡΕΜΜΑΤΑ";
        five.columnStart = 7;
        five.columnEnd = 15;
        five.lineStart = 5;
        five.lineEnd = 5;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "38.000 η έκταση του ταμιευτήρα"; q5.answer1 = "ΣΤΡΕΜΜΑΤΑ"; q5.answer2 = "ΥΓΡΟΤΟΠΟΙ"; q5.answer3 = "ΥΠΟΛΙΜΝΙΑ";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "ΠΕΡΙΒΑΛΛΟΝΤΙΚΟΣ";
        six.columnStart = 1;
        six.columnEnd = 15;
        six.lineStart = 7;
        six.lineEnd = 7;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Ο χαρακτήρας του έργου επαναδημιουργίας της λίμνης"; q6.answer1 = "ΠΕΡΙΒΑΛΛΟΝΤΙΚΟΣ"; q6.answer2 = "ΑΝΤΙΠΛΗΜΜΥΡΙΚΟΣ"; q6.answer3 = "ΑΝΤΙΔΙΑΒΡΩΤΙΚΟΣ";
        six.question = q6;
        crossGames.Add(six);

    }

    /// <summary>
    /// Fills crossGames with the Fish entries. At ten entries this theme is larger than the others,
    /// which have six, so callers must not assume a fixed count.
    /// </summary>
    void createCrossFish()
    {
        Debug.Log("CreatingCross Carla");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "ΞΕΝΙΚΑ";
        one.columnStart =2;one.columnEnd =2 ;one.lineStart =0 ;one.lineEnd = 5;one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Είναι το κουνουπόψαρο και το ηλιόψαρο"; q1.answer1 = "ΞΕΝΙΚΑ";q1.answer2 = "ΣΠΑΝΙΑ";q1.answer3 = "ΑΦΘΟΝΑ";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "ΑΛΙΕΙΑ";
        two.columnStart = 6;
        two.columnEnd = 6;
        two.lineStart = 1;
        two.lineEnd = 6;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Απαγορεύεται στη λίμνη"; q2.answer1 = "ΑΛΙΕΙΑ"; q2.answer2 = "ΚΥΝΗΓΙ"; q2.answer3 = "ΨΑΡΕΜΑ";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "ΡΗΧΑ";
        three.columnStart = 9;
        three.columnEnd = 9;
        three.lineStart = 1;
        three.lineEnd = 4;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Σε αυτά τα νερά γεννούν τα αυγά τους τα περισσότερα ψάρια"; q3.answer1 = "ΡΗΧΑ"; q3.answer2 = "ΘΟΛΑ"; q3.answer3 = "ΚΡΥΑ";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "ΠΕΤΑΛΟΥΔΑ";
        four.columnStart = 11;
        four.columnEnd = 11;
        four.lineStart = 1;
        four.lineEnd = 9;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Ανθεκτικό είδος ψαριού"; q4.answer1 = "ΠΕΤΑΛΟΥΔΑ"; q4.answer2 = "ΓΟΥΛΙΑΝΟΣ"; q4.answer3 = "ΤΣΙΡΩΝΑΚΙ";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "ΠΗΝΕΙΟΣ";
        five.columnStart = 8;
        five.columnEnd = 14;
        five.lineStart = 2;
        five.lineEnd = 2;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "Από αυτόν έφτασαν τα ψάρια στη λίμνη"; q5.answer1 = "ΠΗΝΕΙΟΣ"; q5.answer2 = "ΑΛΦΕΙΟΣ"; q5.answer3 = "ΛΗΘΑΙΟΣ";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "ΓΡΙΒΑΔΙ";
        six.columnStart = 0;
        six.columnEnd = 6;
        six.lineStart = 3;
        six.lineEnd = 3;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Άλλη ονομασία του κυπρίνου"; q6.answer1 = "ΓΡΙΒΑΔΙ"; q6.answer2 = "ΛΑΒΡΑΚΙ"; q6.answer3 = "ΣΟΛΩΜΟΣ";
        six.question = q6;
        crossGames.Add(six);

        Cross seven = new Cross();
        seven.word = "ΕΝΔΗΜΙΚΟ";
        seven.columnStart = 15;
        seven.columnEnd = 15;
        seven.lineStart = 4;
        seven.lineEnd = 11;
        seven.answered = false;
        QuestionsStruct q7 = new QuestionsStruct();
        q7.path = "-"; q7.question = "Είναι η φεροβελονίτσα"; q7.answer1 = "ΕΝΔΗΜΙΚΟ"; q7.answer2 = "ΑΝΑΔΡΟΜΟ"; q7.answer3 = "ΘΗΡΕΥΤΗΣ";
        seven.question = q7;
        crossGames.Add(seven);

        Cross eight = new Cross();
        eight.word = "ΙΟΥΝΙΟΣ";
        eight.columnStart = 17;
        eight.columnEnd = 17;
        eight.lineStart = 5;
        eight.lineEnd = 11;
        eight.answered = false;
        QuestionsStruct q8 = new QuestionsStruct();
        q8.path = "-"; q8.question = "Μήνας αναπαραγωγής των ψαριών"; q8.answer1 = "ΙΟΥΝΙΟΣ"; q8.answer2 = "ΜΑΡΤΙΟΣ"; q8.answer3 = "ΙΟΥΛΙΟΣ";
        eight.question = q8;
        crossGames.Add(eight);

        Cross nine = new Cross();
        nine.word = "ΠΑΜΦΑΓΟ";
        nine.columnStart = 5;
        nine.columnEnd = 11;
        nine.lineStart = 6;
        nine.lineEnd = 6;
        nine.answered = false;
        QuestionsStruct q9 = new QuestionsStruct();
        q9.path = "-"; q9.question = "Είδος ψαριού όπως ο κυπρίνος"; q9.answer1 = "ΠΑΜΦΑΓΟ"; q9.answer2 = "ΑΔΗΦΑΓΟ"; q9.answer3 = "ΕΔΩΔΙΜΟ";
        nine.question = q9;
        crossGames.Add(nine);

        Cross ten = new Cross();
        // Columns 8 to 18 hold eleven letters, so this grid is at least 19 columns wide, wider
        // than the other themes.
        ten.word = "ΣΑΡΔΕΛΟΜΑΝΑ";
        ten.columnStart = 8;
        ten.columnEnd = 18;
        ten.lineStart = 8;
        ten.lineEnd = 8;
        ten.answered = false;
        QuestionsStruct q10 = new QuestionsStruct();
        q10.path = "-"; q10.question = "Ανάδρομο είδος ψαριού της Κάρλας"; q10.answer1 = "ΣΑΡΔΕΛΟΜΑΝΑ"; q10.answer2 = "ΚΕΦΑΛΟΠΟΥΛΟ"; q10.answer3 = "ΚΟΚΚΙΝΟΨΑΡΟ";
        ten.question = q10;
        crossGames.Add(ten);
    }

    /// <summary>
    /// Fills crossGames with the six Flowers entries, in capitals.
    /// </summary>
    void createCrossFlowers()
    {
        Debug.Log("CreatingCross Plants");
        crossGames = new List<Cross>();

        Cross one = new Cross();
        one.word = "ΛΥΚΟΠΕΡΔΟ";
        one.columnStart = 2;
        one.columnEnd = 2;
        one.lineStart = 0;
        one.lineEnd = 8;
        one.answered = false;
        QuestionsStruct q1 = new QuestionsStruct();
        q1.path = "-"; q1.question = "Μανιτάρι του Μαυροβουνίου"; q1.answer1 = "ΛΥΚΟΠΕΡΔΟ"; q1.answer2 = "ΣΑΜΠΟΥΚΟΣ"; q1.answer3 = "ΦΙΔΟΧΟΡΤΟ";
        one.question = q1;
        crossGames.Add(one);

        Cross two = new Cross();
        two.word = "ΒΟΣΚΗΣΗ";
        two.columnStart = 8;
        two.columnEnd = 8;
        two.lineStart = 0;
        two.lineEnd = 6;
        two.answered = false;
        QuestionsStruct q2= new QuestionsStruct();
        q2.path = "-"; q2.question = "Σημαντική απειλή για τον οικότοπο 5350 της ψευδομακκίας"; q2.answer1 = "ΒΟΣΚΗΣΗ"; q2.answer2 = "ΘΗΡΕΥΣΗ"; q2.answer3 = "ΞΗΡΑΣΙΑ";
        two.question = q2;
        crossGames.Add(two);

        Cross three = new Cross();
        three.word = "ΚΟΥΜΑΡΙΑ";
        three.columnStart = 5;
        three.columnEnd = 5;
        three.lineStart = 1;
        three.lineEnd = 8;
        three.answered = false;
        QuestionsStruct q3 = new QuestionsStruct();
        q3.path = "-"; q3.question = "Το φυτό Arbutus unedo"; q3.answer1 = "ΚΟΥΜΑΡΙΑ"; q3.answer2 = "ΠΡΙΜΟΥΛΑ"; q3.answer3 = "ΠΟΥΡΝΑΡΙ";
        three.question = q3;
        crossGames.Add(three);

        Cross four = new Cross();
        four.word = "ΟΙΚΟΤΟΠΟΣ";
        four.columnStart = 0;
        four.columnEnd = 8;
        four.lineStart = 2;
        four.lineEnd = 2;
        four.answered = false;
        QuestionsStruct q4 = new QuestionsStruct();
        q4.path = "-"; q4.question = "Περιοχή με συγκεκριμένα γεωγραφικά και βιολογικά χαρακτηριστικά"; q4.answer1 = "ΟΙΚΟΤΟΠΟΣ"; q4.answer2 = "ΥΓΡΟΤΟΠΟΣ"; q4.answer3 = "ΞΕΡΟΤΟΠΟΣ";
        four.question = q4;
        crossGames.Add(four);

        Cross five = new Cross();
        five.word = "ΚΑΛΑΜΙ";
        five.columnStart = 8;
        five.columnEnd = 13;
        five.lineStart = 3;
        five.lineEnd = 3;
        five.answered = false;
        QuestionsStruct q5 = new QuestionsStruct();
        q5.path = "-"; q5.question = "Υδροχαρές φυτό της Κάρλας"; q5.answer1 = "ΚΑΛΑΜΙ"; q5.answer2 = "ΚΕΔΡΟΣ"; q5.answer3 = "ΒΟΥΡΛΟ";
        five.question = q5;
        crossGames.Add(five);

        Cross six = new Cross();
        six.word = "ΟΞΙΑ";
        six.columnStart = 2;
        six.columnEnd = 5;
        six.lineStart = 8;
        six.lineEnd = 8;
        six.answered = false;
        QuestionsStruct q6 = new QuestionsStruct();
        q6.path = "-"; q6.question = "Δέντρο της ανώτερης ζώνης βλάστησης του Μαυροβουνίου"; q6.answer1 = "ΟΞΙΑ"; q6.answer2 = "ΕΛΙΑ"; q6.answer3 = "ΑΡΙΑ";
        six.question = q6;
        crossGames.Add(six);
    }
    /// <summary>
    /// Picks the factory by comparing the GameManager's theme string against six exact,
    /// case-sensitive names. It needs an active object named GameManager that carries a GameManager
    /// component, because the lookup runs before each comparison. When no name matches, neither
    /// crossGames nor basepath is touched, so the previous list, or null on a first call, is
    /// returned.
    /// </summary>
    public List<Cross> getCrossGame()
    {
        if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Human"))
        {
            // The Human theme maps to the Human folder and the Human factory; each branch below
            // sets the folder before building the list.
            basepath = "Crossword/Human/";
            createCrossHuman();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Birds"))
        {
            basepath = "Crossword/Bird/";
            createCrossBirds();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Karla"))
        {
            // The theme name Karla maps to createCrossCarla.
            basepath = "Crossword/Karla/";
            createCrossCarla();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Fish"))
        {
            basepath = "Crossword/Fish/";
            createCrossFish();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Animals"))
        {
            basepath = "Crossword/Animals/";
            createCrossAnimals();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Flowers"))
        {
            basepath = "Crossword/Flowers/";
            createCrossFlowers();
        }

        // Returns the shared field itself, not a copy, so changes a caller makes to the entries
        // are seen by later getSpecificWord lookups until the next getCrossGame call rebuilds the
        // list.
        return crossGames;
    }

    /// <summary>
    /// Linear search of the current list for an entry whose word matches exactly, including case
    /// and accents. For example, looking up "ΒΑΡΒΑΡΑ" while the Birds list is loaded finds nothing,
    /// because that entry is stored as "Βαρβάρα". Call getCrossGame first, because crossGames is
    /// null until a theme has been built.
    /// </summary>
    public Cross getSpecificWord(string word)
    {

        foreach (Cross c in crossGames)
        {
            // Equals here is an ordinal, case-sensitive string comparison. The first match wins,
            // though no theme here holds the same word twice.
            if (c.word.Equals(word))
            {
                return c;
            }
        }
        // Reached when no entry matches, including when the list is empty, so callers must check
        // for null.
        return null;

    }
}
