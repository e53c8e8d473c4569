/*
 * Runs a themed multiple-choice crossword scene. Start reads theme and difficulty from the
 * GameManager object, takes the word list from CrosswordHolder, lays out the grid cells, and
 * restores words already answered. Tapping a cell or calling playCrossWord shows that word's
 * question with shuffled answer buttons. crossAnswer then writes letters into the grid, reports
 * each result to GameManager, and shows the solved state once every word is answered. The word
 * list `cross` and the answered list `crossAnswers` are shared across all of these steps, and
 * their counts are compared to decide completion.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CrossWordManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by theme in Start: Human 0, Birds 1, Karla 2, Fish 3, Animals 4, Flowers 5, so at
    /// least six sprites are needed.
    /// </summary>
    public List<Sprite> themeImages;
    public GameObject themeImage;
    public Text themeText;
    public GameObject dificultyImage;
    public GameObject topRight;
    public GameObject crossWordContainer;
    public GameObject solvedText;
    /// <summary>
    /// Word list for this scene, set in Start from the LevelManager's CrosswordHolder; setCross,
    /// playCrossWord, selectWord and loadPreviousCrossAnswers all iterate it, so Start must fill it
    /// first.
    /// </summary>
    List<CrosswordHolder.Cross> cross;

    //BACKGROUND MANAGING
    public GameObject crossWordComponents;
    /// <summary>
    /// Index 0 is the normal cell sprite and index 1 the highlight for the word being asked; every
    /// sprite change in this class uses one of these two.
    /// </summary>
    public List<Sprite> crossRectangles;

    //GAME LOGIC VARIABLES
    int correctAnswerPoints;
    string basepath = string.Empty;
    /// <summary>
    /// Answered words, compared by count with `cross` to detect completion; entries are answer
    /// strings from crossAnswer or Cross.word values from loadPreviousCrossAnswers, and
    /// playCrossWord matches them against Cross.word.
    /// </summary>
    List<string> crossAnswers = new List<string>();
    /// <summary>
    /// Key passed to GameManager for saving, checking and resetting progress; the difficulty block
    /// in Start assigns it after the theme block, so the difficulty value is the one kept.
    /// </summary>
    string crossName;

    /// <summary>
    /// Shows bg2 while a question is open and bg1 after solving or restarting.
    /// </summary>
    public Image bg;
    public Sprite bg1;
    public Sprite bg2;
    
    // Start is called before the first frame update
    void Start()
    {
        // Each branch sets the title, picture and basepath for one theme; an unmatched theme
        // leaves them unchanged.
        if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Human"))
        {
            themeText.text = "Άνθρωπος και λίμνη";
            themeImage.GetComponent<Image>().sprite = themeImages[0];
            basepath = "Crossword/Human/";
            crossName = "Human";
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Birds"))
        {
            themeText.text = "Τα πουλιά της λίμνης";
            themeImage.GetComponent<Image>().sprite = themeImages[1];
            basepath = "Crossword/Bird/";
            crossName = "Birds";
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Karla"))
        {
            themeText.text = "Η λίμνη Κάρλα επιστρέφει";
            themeImage.GetComponent<Image>().sprite = themeImages[2];
            basepath = "Crossword/Karla/";
            crossName = "Karla";
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Fish"))
        {
            themeText.text = "Τα ψάρια της λίμνης";
            themeImage.GetComponent<Image>().sprite = themeImages[3];
            basepath = "Crossword/Fish/";
            crossName = "Fish";
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Animals"))
        {
            themeText.text = "Ζώα της λίμνης και του δάσους";
            themeImage.GetComponent<Image>().sprite = themeImages[4];
            basepath = "Crossword/Animals/";
            crossName = "Animals";
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Flowers"))
        {
            themeText.text = "Φυτά της λίμνης και του δάσους";
            themeImage.GetComponent<Image>().sprite = themeImages[5];
            basepath = "Crossword/Flowers/";
            crossName = "Flowers";
        }

        string difficulty = GameObject.Find("GameManager").GetComponent<GameManager>().difficulty;
        
        // Any difficulty other than the two matched strings falls into the hardest branch, so an
        // unexpected value still yields 3 points and red styling.
        if (difficulty.Equals("ΕΥΚΟΛΟ"))
        {
            correctAnswerPoints = 1;
            dificultyImage.GetComponent<Image>().color = Color.white;
            dificultyImage.transform.GetChild(0).GetComponent<Text>().text = difficulty;
            dificultyImage.transform.parent.GetChild(0).GetComponent<Outline>().effectColor = Color.green;
            crossName = "BirdsEASY";
        }
        else if (difficulty.Equals("ΜΕΤΡΙΟ"))
        {
            correctAnswerPoints = 2;
            dificultyImage.GetComponent<Image>().color = Color.yellow;
            dificultyImage.transform.GetChild(0).GetComponent<Text>().text = difficulty;
            dificultyImage.transform.parent.GetChild(0).GetComponent<Outline>().effectColor = Color.yellow;
            crossName = "BirdsMEDIUM";
        }
        else
        {
            correctAnswerPoints = 3;
            dificultyImage.GetComponent<Image>().color = Color.red;
            dificultyImage.transform.GetChild(0).GetComponent<Text>().text = difficulty;
            dificultyImage.transform.parent.GetChild(0).GetComponent<Outline>().effectColor = Color.red;
            crossName = "BirdsHARD";
        }

        // The grid layout and completion check below both depend on this list, so it must be
        // loaded before setCross and loadPreviousCrossAnswers.
        cross = GameObject.Find("LevelManager").GetComponent<CrosswordHolder>().getCrossGame();

        setCross();
        loadPreviousCrossAnswers();

        // If every word was already answered in saved progress, the question panel is hidden and
        // the solved message shown straight away.
        if (crossAnswers.Count == cross.Count)
        {
            crossWordContainer.transform.GetChild(0).gameObject.SetActive(false);
            solvedText.SetActive(true);
        }
    }

    /// <summary>
    /// answ1 is always the correct answer: every button calls crossAnswer with answ1 as the
    /// expected value and its own text as the given one. A path of "-" hides the picture, and an
    /// answ3 of "-" hides whichever button holds answ3.
    /// </summary>
    public void loadCrossWord(string path,string question, string answ1, string answ2, string answ3)
    {
        if (!path.Equals("-"))
        {
            crossWordContainer.transform.GetChild(0).GetChild(0).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(path);
        }
        else
        {
            crossWordContainer.transform.GetChild(0).GetChild(0).gameObject.SetActive(false);
        }


        crossWordContainer.transform.GetChild(0).GetChild(1).GetComponent<Text>().text = question;
        // Random.Range with ints excludes the upper bound, so rand is 1 to 99; rand % 3 picks one
        // of three button layouts. For example, 47 % 3 = 2 puts answ3 on button 0 and the correct
        // answ1 on button 2.
        int rand = UnityEngine.Random.Range(1, 100);

        // The same three buttons are reused for every question, so old listeners are removed
        // first; otherwise a click would also fire the handlers of earlier questions.
        crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Button>().onClick.RemoveAllListeners();
        crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Button>().onClick.RemoveAllListeners();
        crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Button>().onClick.RemoveAllListeners();

        if (rand % 3 == 0)
        {
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.SetActive(true);

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = answ1;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ1); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>().text = answ2;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ2); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Text>().text = answ3;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ3); });

            // In this layout answ3 sits on button 2, so that is the one hidden for two-answer
            // questions.
            if (answ3.Equals("-"))
            {
                crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.SetActive(false);
            }
        }
        else if(rand % 3 == 1)
        {
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.SetActive(true);

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = answ2;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ2); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>().text = answ1;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ1); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Text>().text = answ3;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ3); });

            if (answ3.Equals("-"))
            {
                crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.SetActive(false);
            }
        }
        else
        {
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(true);
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).gameObject.SetActive(true);

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Text>().text = answ3;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ3); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Text>().text = answ2;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ2); });

            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Text>().text = answ1;
            crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(delegate { crossAnswer(answ1, answ1); });

            // In this layout answ3 sits on button 0, so button 0 is hidden here rather than button
            // 2.
            if (answ3.Equals("-"))
            {
                crossWordContainer.transform.GetChild(0).GetChild(2).GetChild(0).gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// answ is the expected answer and givenAnsw the chosen one. The word is looked up through the
    /// CrosswordHolder on this same object using answ, so the cells for the asked word are filled
    /// and recolored even when the choice is wrong.
    /// </summary>
    void crossAnswer(string answ, string givenAnsw)
    {
        Debug.Log("CrossAnswer!");
        if (answ.Equals(givenAnsw))
        {
            
            CrosswordHolder.Cross c = gameObject.GetComponent<CrosswordHolder>().getSpecificWord(answ);

            // Writes the correct letters into the word's cells; see fillCrossWord for how length
            // differences are handled.
            fillCrossWord(c, c.word);

            // The check keeps one entry per word, so answering the same word again cannot push the
            // count past cross.Count.
            if (!crossAnswers.Contains(answ))
            {
                crossAnswers.Add(answ);
            }
            
            GameObject.Find("GameManager").GetComponent<GameManager>().addCrossAnswer(c, correctAnswerPoints, crossName);
            c.answered = true;


            // Removes the highlight that playCrossWord put on this word.
            changeRectangleColor(c, crossRectangles[0]);
            
            if (c == null)
            {
                Debug.Log("Error:Wrong Answer from correctAnswer");
            }
            else
            {
                if(crossAnswers.Count < cross.Count)
                {
                    Debug.Log("More to Solve");
                }

            }
            // Completion is reached when the number of distinct answered words equals the number
            // of words. It then hides the question panel, restores the top-right controls, and
            // reports the solved crossword to GameManager.
            if (crossAnswers.Count == cross.Count)
            {
                Debug.Log("End of questions");

                solvedText.SetActive(true);
                topRight.SetActive(true);

                crossWordContainer.transform.GetChild(0).gameObject.SetActive(false);
                
                GameObject.Find("GameManager").GetComponent<GameManager>().updateCrossSolved(crossName);

                GameObject.Find("GameManager").GetComponent<GameManager>().addAnswer("-1", "ΣΤΑΥΡΟΛΕΞΟ", true, 0, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
                
                bg.sprite = bg1;
            }
        }
        else
        {

            // A wrong answer writes the chosen text into the cells, so players see their mistake.
            // It reports -1 points and does not add the word to crossAnswers.
            CrosswordHolder.Cross c = gameObject.GetComponent<CrosswordHolder>().getSpecificWord(answ);
            fillCrossWord(c, givenAnsw);
            GameObject.Find("GameManager").GetComponent<GameManager>().addCrossAnswer(c, -1, crossName);
            changeRectangleColor(c, crossRectangles[0]);
        }
    }

    public void goToGames()
    {
        SceneManager.LoadScene("BaseScene");
    }

    /// <summary>
    /// num is a word index; -1 means the first unanswered one, and does nothing once all are
    /// answered.
    /// </summary>
    public void playCrossWord(int num)
    {
        // The second condition also keeps Find below from returning no match once every word is
        // answered.
        if (num == -1 && crossAnswers.Count == cross.Count)
        {
            return;
        }
        bg.sprite = bg2;

        CrosswordHolder.QuestionsStruct qn;
        if (num != -1)
        {
            Debug.Log("Loading PlayCrossWord.Question num is:"+num);
            // num is used directly as an index into cross, so it must be between 0 and cross.Count
            // - 1.
            qn = cross[num].question;
        }
        else
        {
            Debug.Log("Loading PlayCrossWord.Question num is:" + crossAnswers.Count);
            // Picks the first word in list order that has no entry in crossAnswers.
            qn = cross.Find(w => !crossAnswers.Contains(w.word)).question;
        }

        
        
        
        loadCrossWord(qn.path,qn.question,qn.answer1,qn.answer2,qn.answer3);

        topRight.SetActive(false);

        crossWordContainer.transform.GetChild(0).gameObject.SetActive(true);


        
        // The word is found again by its correct answer so its cells can take the highlight
        // sprite.
        CrosswordHolder.Cross c = gameObject.GetComponent<CrosswordHolder>().getSpecificWord(qn.answer1);
        changeRectangleColor(c,crossRectangles[1]);


    }

    void setCross()
    {
        //Deactivate First
        foreach (Transform t in crossWordComponents.transform)
        {
            foreach (Transform c in t)
            {
                // The tags set here decide which cells selectWord and restartCross touch later.
                c.gameObject.tag = "CrossWordDisable";
                c.gameObject.SetActive(false);
            }
        }


        foreach (var c in cross)
        {
            
            if (c.columnEnd == c.columnStart)
            {
                GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
                
                for (int i = c.lineStart; i <= c.lineEnd; i++)
                {
                    GameObject col = column.transform.GetChild(i).gameObject;
                    col.tag = "CrossWordUsing";
                    col.SetActive(true);

                    // A Button is added only if the cell has none. At a crossing, the cell keeps
                    // the listener of the first word in list order that reached it, so tapping
                    // that cell selects that word.
                    if (!col.GetComponent<Button>())
                    {
                        col.AddComponent<Button>();

                        // The foreach variable is scoped to each iteration in current C#, so each
                        // delegate keeps its own word.
                        col.GetComponent<Button>().onClick.AddListener(delegate { selectWord(c); });

                    }
                }
            }
            else if (c.lineEnd == c.lineStart)
            {
                GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
                
                for (int i = c.columnStart; i <= c.columnEnd; i++)
                {
                    GameObject lin = crossWordComponents.transform.GetChild(i).GetChild(c.lineStart).gameObject;
                    lin.tag = "CrossWordUsing";
                    lin.SetActive(true);

                    if (!lin.GetComponent<Button>())
                    {
                        lin.AddComponent<Button>();

                        lin.GetComponent<Button>().onClick.AddListener(delegate { selectWord(c); });
                    }
                }
            }
        }

        
    }

    /// <summary>
    /// Resets all in-use cells to the normal sprite, highlights the chosen word, finds the word's
    /// position in `cross` by comparing word text, and opens its question with that index.
    /// </summary>
    void selectWord(CrosswordHolder.Cross c)
    {
        solvedText.SetActive(false);
        foreach (Transform t in crossWordComponents.transform)
        {
            foreach (Transform k in t)
            {
                if (k.tag.Equals("CrossWordUsing"))
                {
                    k.gameObject.GetComponent<Image>().sprite = crossRectangles[0];
                }
            }
        }

        changeRectangleColor(c,crossRectangles[1]);

        // Starts at -1 and is incremented before each comparison, so the first word gives 0; the
        // loop stops at the first word with the same text.
        int num = -1;
        foreach(var cross in cross)
        {
            num++;
            if (cross.word.Equals(c.word))
            {
                break;
            }
        }

        Debug.Log("This will play:"+num);
        playCrossWord(num);

    }

    /// <summary>
    /// Writes one character per cell, in the same cell order as setCross. Cells past the end of the
    /// word are cleared, and extra characters are dropped. For example, "ΑΒ" in a four-cell word
    /// gives "Α", "Β", "", "". The text lives on each cell's first child.
    /// </summary>
    void fillCrossWord(CrosswordHolder.Cross c, string word)
    {
        int counter = 0;
        if (c.columnEnd == c.columnStart)
        {
            GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
            for (int i = c.lineStart; i <= c.lineEnd; i++)
            {
                string wd;
                if (counter >= word.Length)
                {
                    wd = string.Empty;
                }
                else
                {
                    wd = word[counter].ToString();
                }
                column.transform.GetChild(i).GetChild(0).GetComponent<Text>().text = wd;
                counter++;
            }
        }
        else if (c.lineEnd == c.lineStart)
        {
            GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
            for (int i = c.columnStart; i <= c.columnEnd; i++)
            {
                string wd;
                if (counter >= word.Length)
                {
                    wd = string.Empty;
                }
                else
                {
                    wd = word[counter].ToString();
                }


                crossWordComponents.transform.GetChild(i).GetChild(c.lineStart).GetChild(0).GetComponent<Text>().text = wd;
                counter++;
            }
        }
    }

    /// <summary>
    /// Uses the same cell traversal as fillCrossWord, but sets the cell's own Image sprite instead
    /// of its text.
    /// </summary>
    void changeRectangleColor(CrosswordHolder.Cross c, Sprite sp)
    {
        if (c.columnEnd == c.columnStart)
        {
            GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
            for (int i = c.lineStart; i <= c.lineEnd; i++)
            {
                column.transform.GetChild(i).GetComponent<Image>().sprite = sp;
            }
        }
        else if (c.lineEnd == c.lineStart)
        {
            GameObject column = crossWordComponents.transform.GetChild(c.columnStart).gameObject;
            for (int i = c.columnStart; i <= c.columnEnd; i++)
            {
                crossWordComponents.transform.GetChild(i).GetChild(c.lineStart).GetComponent<Image>().sprite = sp;
            }
        }
    }

    /// <summary>
    /// Asks GameManager for the stored record of each word under crossName. Words stored as
    /// answered are filled in and added to crossAnswers, so Start's count check and
    /// playCrossWord(-1) skip them. It must run after setCross has enabled the cells.
    /// </summary>
    void loadPreviousCrossAnswers()
    {
        Debug.Log("Checking Previous");
        foreach (CrosswordHolder.Cross c in cross)
        {
            Debug.Log("Check:"+c.word);
            CrosswordHolder.Cross p = GameObject.Find("GameManager").GetComponent<GameManager>().checkCrossQuestionExistG(crossName, c);

            if (p != null && p.answered)
            {
                Debug.Log("This has already been answered correctly:" + c.word);
                fillCrossWord(c, c.word);
                crossAnswers.Add(c.word);

            }
            else
            {
                Debug.Log("Has not been answered yet correctly..");
            }
        }
    }

    /// <summary>
    /// Clears the local answered list and the letters and highlights of every in-use cell, then
    /// asks GameManager to reset the saved progress for crossName. The question panel is not
    /// reopened here.
    /// </summary>
    public void restartCross()
    {

        crossAnswers = new List<string>();
        foreach (Transform t in crossWordComponents.transform)
        {
            foreach (Transform k in t)
            {
                if (k.tag.Equals("CrossWordUsing"))
                {
                    k.gameObject.GetComponent<Image>().sprite = crossRectangles[0];
                    k.transform.GetChild(0).GetComponent<Text>().text = string.Empty;
                }
            }
        }

        GameObject.Find("GameManager").GetComponent<GameManager>().resetCross(crossName);
        bg.sprite = bg1;
        solvedText.SetActive(false);


    }
}
