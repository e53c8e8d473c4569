/*
 * Keeps the player's score and a record of answered quiz questions and crossword words, and writes
 * them to disk after each change. One instance survives scene loads. Start restores saved data
 * through SaveSystem.LoadPlayer. addAnswer and addCrossAnswer each look up an existing record,
 * update it or append a new one, add points, then call SavePlayer. Records are scoped by the
 * public theme field, which lookups compare against, so it has to be set before any lookup. Quiz
 * records are structs, so edits copy, change and write them back, while crossword records share
 * their word lists by reference.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Current theme, set by Levelmanager.loadTheme before BaseScene loads. Every new record stores
    /// it, and most lookups filter on it.
    /// </summary>
    public string theme;
    public string difficulty;
    /// <summary>
    /// Running total: addpoints increases it and SavePlayer persists it.
    /// </summary>
    public int points;

    [System.Serializable]
    public struct ResultKepp
    {
        public string theme;
        public string question;
        public string questionNum;
        public bool answer;
        public string difficulty;
    }

    [System.Serializable]
    public struct CrossResultKeep
    {
        public string theme;
        public string crossName;
        public bool ended;
        public List<CrosswordHolder.Cross> crossPlayed;
    }

    List<ResultKepp> gamesPlayed = new List<ResultKepp>();

    List<CrossResultKeep> gamesCrossPlayed = new List<CrossResultKeep>();

    // Start is called before the first frame update
    void Start()
    {
        LoadPlayer();

    }

    void Awake()
    {


        // When another object tagged Manager already exists, this copy is destroyed.
        // DontDestroyOnLoad keeps the survivor across scene changes, so the score and the records
        // persist between scenes.
        GameObject[] objs = GameObject.FindGameObjectsWithTag("Manager");

        if (objs.Length > 1)
        {
            Destroy(this.gameObject);
        }

        DontDestroyOnLoad(this.gameObject);
    }

    /// <summary>
    /// Adds p to points and, if the current scene has a Score object, refreshes its text with the
    /// total followed by a Greek label.
    /// </summary>
    void addpoints(int p)
    {
        points = points + p;
        if (GameObject.Find("Score"))
        {
            GameObject.Find("Score").GetComponent<Text>().text = GameObject.Find("GameManager").GetComponent<GameManager>().points + " ΒΑΘΜΟΙ";
        }


    }

    public void addAnswer(string questionNum, string questionName, bool answer, int p, string difficulty)
    {
        Debug.Log("Game Manager: Will check the Name:" + questionName + "  and with num:" + questionNum);
        // checkExist returns 1 when a matching record is already answered correctly, 0 when it
        // exists but is unanswered, and -1 when there is none.
        int questionAnswered = checkExist(questionNum, difficulty);
        if (questionAnswered == 1)
        {
            Debug.Log("Already Solved");
            return;
        }
        else if (questionAnswered == 0 && answer == true)
        {
            Debug.Log("Updating SOlution");
            // Here the record exists but was wrong, and this answer is right. The loop finds it,
            // also matching the question name, and sets answer to true; since ResultKepp is a
            // struct, the copy is edited and written back at index i.
            for (int i = 0; i < gamesPlayed.Count; i++)
            {
                if (gamesPlayed[i].question.Equals(questionName))
                {
                    if (gamesPlayed[i].theme.Equals(theme))
                    {
                        if (gamesPlayed[i].difficulty.Equals(difficulty))
                        {
                            if (gamesPlayed[i].questionNum.Equals(questionNum))
                            {
                                ResultKepp temp = gamesPlayed[i];
                                temp.answer = true;
                                gamesPlayed[i] = temp;
                                addpoints(p);
                                SavePlayer();
                                return;
                            }
                        }
                    }
                }
            }
        }
        // Reached when no record exists, when a stored wrong answer is answered wrong again, or
        // when the loop found no entry with the same name. Each case appends a new record and adds
        // p, so two wrong tries at question "3" leave two records.
        Debug.Log("Adding:" + questionName);
        ResultKepp rk;
        rk = new ResultKepp();
        rk.theme = this.theme;
        rk.question = questionName;
        rk.questionNum = questionNum;
        rk.answer = answer;
        rk.difficulty = difficulty;
        gamesPlayed.Add(rk);
        addpoints(p);
        SavePlayer();

    }

    /// <summary>
    /// A p of -1 means the word was not solved: no points are added, and the stored answered flag
    /// becomes false.
    /// </summary>
    public void addCrossAnswer(CrosswordHolder.Cross crossQuestion, int p, string crossName)
    {
        CrossResultKeep crk = checkCrossExist(crossQuestion, crossName);
        bool ended = crk.ended;
        // A theme of "-1" is the value checkCrossExist returns when this theme has no crossword
        // with this name.
        if (!crk.theme.Equals("-1"))
        {
            CrosswordHolder.Cross savedQuestion = checkCrossQuestionExistP(crk, crossQuestion);
            if (savedQuestion != null && savedQuestion.answered == true)
            {
                Debug.Log("Question exists and answered " + crossQuestion.word);
                return;
            }
            else if (savedQuestion != null && savedQuestion.answered == false)
            {
                Debug.Log("Question exists and NOT answered " + crossQuestion.word);
                // Points go only to a crossword that updateCrossSolved has not yet marked ended,
                // but the answered flag is updated either way.
                if (p != -1 && ended == false)
                {
                    addpoints(p);
                }
                // savedQuestion is the stored Cross object, so setting answered here changes the
                // saved entry although crk is a struct copy.
                savedQuestion.answered = p != -1;
                SavePlayer();
                return;
            }
            else
            {
                Debug.Log("Question doesNotExist " + crossQuestion.word);
                if (p != -1 && ended == false)
                {
                    addpoints(p);
                }
                crossQuestion.answered = p != -1;
                // crk is a struct copy, but crossPlayed is the same list object held in
                // gamesCrossPlayed, so this Add reaches the saved record.
                crk.crossPlayed.Add(crossQuestion);
                SavePlayer();
                return;
            }
        }
        else
        {
            Debug.Log("CrossNOT exist and Question doesNotExist " + crossQuestion.word);

            Debug.Log("Adding from CrossGame:" + crossName);
            // Starts a new crossword record holding this first word; ended is false here, so
            // points are awarded whenever p is not -1.
            CrossResultKeep rk;
            rk = new CrossResultKeep();
            rk.ended = false;
            rk.theme = this.theme;
            rk.crossName = crossName;
            rk.crossPlayed = new List<CrosswordHolder.Cross>();
            Debug.Log("Cross points to add:" + p);
            if (p != -1)
            {
                addpoints(p);
                // answered is only set when p is not -1; otherwise crossQuestion keeps the flag it
                // arrived with.
                crossQuestion.answered = true;
            }

            rk.crossPlayed.Add(crossQuestion);
            gamesCrossPlayed.Add(rk);
            SavePlayer();
            return;
        }

    }

    /// <summary>
    /// Looks at the first record with the current theme, this difficulty and this number, and
    /// returns 1 if it is answered correctly, 0 if not, or -1 if none matches. The question name is
    /// not compared.
    /// </summary>
    public int checkExist(string questionNum, string difficulty)
    {
        Debug.Log("Games are:" + gamesPlayed.Count);
        Debug.Log("Will check for:" + questionNum);
        foreach (ResultKepp rk in gamesPlayed)
        {
            Debug.Log("Watcing for:" + rk.question);
            if (rk.theme.Equals(theme) && rk.difficulty.Equals(difficulty) && rk.questionNum.Equals(questionNum))
            {
                Debug.Log("Fount it and it is:" + rk.answer);
                if (rk.answer) { return 1; }
                else { return 0; }
            }
        }
        return -1;
    }

    /// <summary>
    /// Returns a copy of the first crossword record with the current theme and this name. With no
    /// match it returns theme "-1", ended false and a null crossPlayed, so callers must test theme
    /// before using the list.
    /// </summary>
    public CrossResultKeep checkCrossExist(CrosswordHolder.Cross cross, string crossName)
    {
        Debug.Log("Checking from GameManger");
        Debug.Log("gamesCrossPlayed.Count-" + gamesCrossPlayed.Count);
        foreach (CrossResultKeep crk in gamesCrossPlayed)
        {
            Debug.Log("Themes=:" + this.theme + "||themecross=" + crk.theme);
            if (crk.theme.Equals(this.theme))
            {
                Debug.Log("GameManager check inside:");
                if (crk.crossName.Equals(crossName))
                {
                    Debug.Log("CrossGame name exists:" + crossName);
                    return crk;
                }
            }
        }
        Debug.Log("CrossGame name does not exists:" + crossName);
        Debug.Log("No exist");
        return new CrossResultKeep { ended = false, theme = "-1" };
    }

    /// <summary>
    /// Returns the stored Cross in crossGame whose word equals crossQuestion.word, or null. The
    /// result is the object held in the list, so changing it changes the saved record.
    /// </summary>
    CrosswordHolder.Cross checkCrossQuestionExistP(CrossResultKeep crossGame, CrosswordHolder.Cross crossQuestion)
    {
        Debug.Log("Checking from GameManger");
        Debug.Log("gamesCrossPlayed.Count-" + gamesCrossPlayed.Count);
        foreach (CrosswordHolder.Cross savedQuestion in crossGame.crossPlayed)
        {
            Debug.Log("crk=" + savedQuestion.word + "|rk=" + crossQuestion.word);
            if (savedQuestion.word.Equals(crossQuestion.word))
            {
                return savedQuestion;

            }
        }
        Debug.Log("No exist");
        return null;
    }

    /// <summary>
    /// Runs the same word search, but first looks the crossword up by name in the current theme and
    /// returns null if it is absent.
    /// </summary>
    public CrosswordHolder.Cross checkCrossQuestionExistG(string crossName, CrosswordHolder.Cross crossQuestion)
    {
        Debug.Log("Checking from GameManger");
        Debug.Log("gamesCrossPlayed.Count-" + gamesCrossPlayed.Count);
        CrossResultKeep crossGame = checkCrossExist(crossQuestion, crossName);
        if (crossGame.theme.Equals("-1"))
        {
            return null;
        }
        foreach (CrosswordHolder.Cross savedQuestion in crossGame.crossPlayed)
        {
            Debug.Log("crk=" + savedQuestion.word + "|rk=" + crossQuestion.word);
            if (savedQuestion.word.Equals(crossQuestion.word))
            {
                return savedQuestion;

            }
        }
        Debug.Log("No exist");
        return null;
    }

    /// <summary>
    /// Marks a crossword as solved by removing its record and appending an ended copy that shares
    /// the same crossPlayed list, so the record moves to the end. The change reaches disk only with
    /// the next SavePlayer call.
    /// </summary>
    public void updateCrossSolved(string crossName)
    {
        Debug.Log("Checking from GameManger");
        Debug.Log("gamesCrossPlayed.Count-" + gamesCrossPlayed.Count);
        CrossResultKeep crk;
        crk = new CrossResultKeep();
        foreach (CrossResultKeep cc in gamesCrossPlayed)
        {
            Debug.Log("Themes=:" + this.theme + "||themecross=" + cc.theme);
            if (cc.theme.Equals(this.theme))
            {
                if (cc.crossName.Equals(crossName))
                {
                    crk.crossName = cc.crossName;
                    crk.ended = true;
                    crk.theme=cc.theme;
                    crk.crossPlayed = cc.crossPlayed;
                    gamesCrossPlayed.Remove(cc);
                    gamesCrossPlayed.Add(crk);
                    Debug.Log("Updating to SOLVED the:" + crossName);
                    // The loop has to stop right after gamesCrossPlayed changes, because
                    // continuing a foreach over a modified List throws InvalidOperationException.
                    break;
                }
            }
        }
        
        printAll();
    }
    
    /// <summary>
    /// Empties, in place, the word list of the matching crossword, which the stored record shares,
    /// then saves. ended is left unchanged.
    /// </summary>
    public void resetCross(string crossName){
        
         foreach (CrossResultKeep crk in gamesCrossPlayed)
        {
            Debug.Log("Themes=:" + this.theme + "||themecross=" + crk.theme);
            if (crk.theme.Equals(this.theme))
            {
                Debug.Log("GameManager check inside for:" + crossName);
                if (crk.crossName.Equals(crossName))
                {
                    Debug.Log("Clearing cros for:" + crossName);
                    crk.crossPlayed.Clear();
                    SavePlayer();
                    return;
                }
            }
        }
        Debug.Log("DoesNot eixst");
    }

    public bool gameListEmpty()
    {
        if (gamesPlayed.Count == 0)
        {
            return true;
        }
        else { return false; }

    }

    public int getGameListCount()
    {
        return gamesPlayed.Count;
    }

    /// <summary>
    /// Returns the live list, not a copy; PlayerData reads these to serialize the current state.
    /// </summary>
    public List<ResultKepp> getgamesPlayed()
    {
        return gamesPlayed;
    }
    public List<CrossResultKeep> getgamesCrossPlayed()
    {
        return gamesCrossPlayed;
    }

    public void SavePlayer()
    {
        SaveSystem.SavePlayer(this);
    }

    /// <summary>
    /// When no save can be read, the fields keep their defaults; otherwise the saved lists replace
    /// the empty ones created with the object.
    /// </summary>
    public void LoadPlayer()
    {
        PlayerData data = SaveSystem.LoadPlayer();
        if (data == null) { return; }
        points = data.points;
        gamesPlayed = data.gamesPlayed;
        gamesCrossPlayed = data.gamesCrossPlayed;
    }

    /// <summary>
    /// Logs each crossword of the current theme with its solved flag and every word's answered
    /// flag.
    /// </summary>
    void printAll()
    {
        Debug.Log("PrintingALl");
        Debug.Log("gamesCrossPlayed.Count-" + gamesCrossPlayed.Count);
        foreach (CrossResultKeep crk in gamesCrossPlayed)
        {
            Debug.Log("Themes=:" + this.theme + "||themecross=" + crk.theme);
            if (crk.theme.Equals(this.theme))
            {
                Debug.Log("GameManager check inside:");
                Debug.Log("-" + crk.crossName + " is solved:" + crk.ended);
                foreach (CrosswordHolder.Cross savedQuestion in crk.crossPlayed)
                {
                    Debug.Log("crk=" + savedQuestion.word + "{" + savedQuestion.answered + "}");
                }

            }
        }
        Debug.Log("No exist");
    }
}
