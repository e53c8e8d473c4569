/*
 * Builds a theme's quiz screen from question files stored as text resources, puts one button per
 * question on three difficulty pages, and runs each question when its button is clicked. Start
 * reads the theme from the object named GameManager, sets the difficulty string to easy, fills the
 * pages through generateQuestions and addSelections, and then calls highlightQuestions to mark
 * answered questions. A click goes to addQuestion, which shows either a four-choice panel wired to
 * getResults or a matching panel wired to getAntistixiaResults. Both record the outcome with
 * GameManager.addAnswer and show resultsContainer. goToQuestions returns to the pages and
 * changeDifficulty moves between them, and both refresh the marks; panels are reached by child
 * index, so the order of children in the scene is part of the contract.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// A MonoBehaviour whose inspector fields point at the scene's panels. The methods share selected,
/// correctSelection and antistixiaNum for the matching puzzle and questionCount for numbering. They
/// read the current difficulty from GameManager each time instead of keeping their own copy.
/// </summary>
public class ThemeQuestionManager : MonoBehaviour
{
    /// <summary>
    /// Indexed by theme in Start: 0 Human, 1 Birds, 2 Fish, 3 Animals, 4 Flowers and 5 Karla, so
    /// the list needs at least six sprites.
    /// </summary>
    public List<Sprite> themeImages;
    public GameObject themeImage;
    /// <summary>
    /// Header label that Start fills with the Greek title of the chosen theme.
    /// </summary>
    public Text themeText;
    /// <summary>
    /// Root of the question pages. Children 2, 3 and 4 are the easy, medium and hard pages, and
    /// each page's child 0 is the parent the buttons are created under.
    /// </summary>
    public GameObject Selections;
    /// <summary>
    /// Prefab for a numbered question button. highlightQuestions expects its child 0 to hold the
    /// Text, child 1 the lit marker and child 2 the unlit marker.
    /// </summary>
    public GameObject selectionBtnPrefab;
    /// <summary>
    /// Positions shared by all three pages. The k-th record of a file goes to selectionPos[k], and
    /// the crossword button takes the last entry.
    /// </summary>
    public List<Transform> selectionPos;
    public GameObject selectionCrossBtnPrefab;
    /// <summary>
    /// Two step buttons, children 0 and 1, which changeDifficulty shows, hides and re-skins from
    /// difBtns.
    /// </summary>
    public GameObject difficultyButtons;
    /// <summary>
    /// Step-button sprites that changeDifficulty picks by index 0 to 3 as the level changes.
    /// </summary>
    public List<Sprite> difBtns;
    /// <summary>
    /// Page label whose text and colour changeDifficulty sets for each level.
    /// </summary>
    public Text difficultyText;
    /// <summary>
    /// Label colours for easy, medium and hard at indices 0, 1 and 2, used for both difficultyText
    /// and the question header.
    /// </summary>
    public List<Color> textColors;
    /// <summary>
    /// Button backgrounds. Indices 0 to 2 are one per difficulty and reach generateQuestions as
    /// difSprite; index 3 is the crossword button.
    /// </summary>
    public List<Sprite> difficultyColorSprite;
    /// <summary>
    /// Four-choice panel. Its child 5 is the image that is shown only for PhotoFind questions.
    /// </summary>
    public GameObject questionContainer;
    /// <summary>
    /// Receives the question text of the four-choice panel.
    /// </summary>
    public Text QuestionText;
    /// <summary>
    /// The four answer buttons, labelled A, B, Γ and Δ. Each has its Text at child 0, and its
    /// listeners are rebuilt for every question.
    /// </summary>
    public GameObject reply1Text;
    public GameObject reply2Text;
    public GameObject reply3Text;
    public GameObject reply4Text;

    /// <summary>
    /// Set to the 1-based slot that holds reply1 in the current four-choice layout.
    /// </summary>
    private int correctPos;

    /// <summary>
    /// Matching panel. Child 0 is the question Text, child 1 holds four image buttons, and child 2
    /// holds four text buttons, each with its Text at child 0.
    /// </summary>
    public GameObject AntistixiaContainer;
    /// <summary>
    /// Pairs still to be matched. It starts at 4, loses one for each blank image slot, and the
    /// question ends when it reaches 0.
    /// </summary>
    private int antistixiaNum;
    /// <summary>
    /// First half of a pending pair in the matching panel, dimmed to half alpha. It is null when no
    /// pair is pending.
    /// </summary>
    private GameObject selected;
    /// <summary>
    /// The counterpart that would complete the pending pair with selected.
    /// </summary>
    private GameObject correctSelection;

    /// <summary>
    /// Enlarged view of the PhotoFind image. Its child 0 gets the same sprite as the small image,
    /// and toogleQuestionImage shows or hides it.
    /// </summary>
    public GameObject bigImagePanel;

    /// <summary>
    /// Click sounds: happyClick when a question button is pressed, correctClick and errorClick on
    /// answers and matching attempts.
    /// </summary>
    public AudioSource happyClick;
    public AudioSource errorClick;
    public AudioSource correctClick;

    /// <summary>
    /// Result panel. Child 0 is the verdict Text, and child 1's child 0 is the info Text, whose own
    /// children 0 to 2 are up to three images.
    /// </summary>
    public GameObject resultsContainer;
    /// <summary>
    /// Overlay toggled by openImage. Its child 0 shows the sprite of the image that was clicked.
    /// </summary>
    public GameObject resultPanelImage;
    /// <summary>
    /// Header shown while a question is open. Child 0 is the ΕΡΩΤΗΣΗ number Text, and child 1 is an
    /// Image that changeDifficulty re-skins from backDifButtons.
    /// </summary>
    public GameObject QuestionTitleContainer;

    /// <summary>
    /// Header button sprites for easy, medium and hard at indices 0, 1 and 2.
    /// </summary>
    public List<Sprite> backDifButtons;

    
    #region Variables
    /// <summary>
    /// Running number shared by every generateQuestions call, so numbering continues across the
    /// pages instead of restarting. For example, five easy records get 1 to 5, and the first medium
    /// record gets 6.
    /// </summary>
    private int questionCount = 0;
    /// <summary>
    /// Type name of the question last shown in the results panel. It is set by getResults and by a
    /// finished matching question.
    /// </summary>
    public string currentAnswering = string.Empty;
    #endregion

    #region Methods
    #region Methods/Unity based methods
    
    /// <summary>
    /// Runs once when the scene starts. The generators run easy, medium and hard in that order,
    /// which fixes the numbers handed out through questionCount. A theme string that is not in the
    /// chain generates no buttons, and highlightQuestions still runs over the empty pages.
    /// </summary>
    void Start()
    {
        // addAnswer, checkExist and changeDifficulty all read this difficulty string, so it is
        // reset to easy before anything on the pages is marked.
        GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΕΥΚΟΛΟ";
        // Only the easy page is visible at start, matching the difficulty set on the line before.
        Selections.transform.GetChild(2).gameObject.SetActive(true);
        Selections.transform.GetChild(3).gameObject.SetActive(false);
        Selections.transform.GetChild(4).gameObject.SetActive(false);

        //Set theme
        if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Human"))
        {
            themeText.text = "Άνθρωπος και Λίμνη";
            themeImage.GetComponent<Image>().sprite = themeImages[0];
            generateEasyHuman();
            generateMediumHuman();
            generateHardHuman();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Birds"))
        {
            themeText.text = "Τα πουλιά της λίμνης";
            themeImage.GetComponent<Image>().sprite = themeImages[1];
            generateEasyBirds();
            generateMediumBirds();
            generateHardBirds();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Karla"))
        {
            themeText.text = "Η λίμνη Κάρλα επιστρέφει";
            // Karla takes themeImages[5] while the other themes use 0 to 4, so the sprite order
            // differs from the order of this chain.
            themeImage.GetComponent<Image>().sprite = themeImages[5];
            generateEasyKarla();
            generateMediumKarla();
            generateHardKarla();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Fish"))
        {
            themeText.text = "Τα ψάρια της λίμνης";
            themeImage.GetComponent<Image>().sprite = themeImages[2];
            generateEasyFish();
            generateMediumFish();
            generateHardFish();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Animals"))
        {
            themeText.text = "Ζώα της λίμνης και του δάσους";
            themeImage.GetComponent<Image>().sprite = themeImages[3];
            generateEasyAnimals();
            generateMediumAnimals();
            generateHardAnimals();
        }
        else if (GameObject.Find("GameManager").GetComponent<GameManager>().theme.Equals("Flowers"))
        {
            themeText.text = "Φυτά της λίμνης και του δάσους";
            themeImage.GetComponent<Image>().sprite = themeImages[4];
            generateEasyFlowers();
            generateMediumFlowers();
            generateHardFlowers();
        }

        // Runs after every generator, because it walks the button children created above.
        highlightQuestions();
    }
    /// <summary>
    /// Creates one button under parent, at the world position of pos, with imageSprite as
    /// background. The name ΣΤΑΥΡΟΛΕΞΟ selects the crossword prefab, whose click loads the
    /// CrossWord scene; any other name gets a numbered button. The lambdas capture all the question
    /// strings, so each button carries its own data, and nothing is read from the file again when
    /// it is clicked.
    /// </summary>
    private void addSelections(Transform parent, Sprite imageSprite, string questionNum, string questionName, Transform pos,string question, string reply1, string reply2, string reply3, string reply4, string info, string path1,string path2,string path3,string path4, int points)
    {
        if (questionName.Equals("ΣΤΑΥΡΟΛΕΞΟ"))
        {
            GameObject temp = Instantiate(selectionCrossBtnPrefab, parent);
            // The crossword label shows the name rather than a number, which is why
            // highlightQuestions maps this text back to -1.
            temp.transform.GetChild(0).GetComponent<Text>().text = questionName;
            temp.GetComponent<Transform>().transform.position = pos.position;
            temp.GetComponent<Image>().sprite = imageSprite;

            temp.GetComponent<Button>().onClick.AddListener(loadCrossWord);
            temp.GetComponent<Button>().onClick.AddListener(() => { happyClick.Play(); });
        }
        else
        {
            GameObject temp = Instantiate(selectionBtnPrefab, parent);
            // The number label is also the key highlightQuestions passes to checkExist, so it must
            // stay equal to questionNum.
            temp.transform.GetChild(0).GetComponent<Text>().text = questionNum;
            temp.GetComponent<Transform>().transform.position = pos.position;
            temp.GetComponent<Image>().sprite = imageSprite;

            temp.GetComponent<Button>().onClick.AddListener(() => { addQuestion(questionNum, questionName, question, reply1, reply2, reply3, reply4, info,path1, path2, path3, path4,points); });
            temp.GetComponent<Button>().onClick.AddListener(() => { happyClick.Play(); });
        }
    }
    /// <summary>
    /// Opens the question that a button carries. The name Antistixia selects the matching panel;
    /// every other name, including PhotoFind, uses the four-choice panel. Both branches show the
    /// header with ΕΡΩΤΗΣΗ and the number, hide the page and the result panel, and clear listeners
    /// before adding new ones. The same answer buttons serve every question, so old listeners would
    /// otherwise also fire for the earlier question. A blank third or fourth option is written as -
    /// in the data and hides its slot.
    /// </summary>
    private void addQuestion(string questionNum, string questionName, string question, string reply1, string reply2, string reply3, string reply4,string info, string path1,string path2,string path3,string path4, int points)
    {
        if (questionName.Equals("Antistixia"))
        {
            QuestionTitleContainer.SetActive(true);
            QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().text = "ΕΡΩΤΗΣΗ " + questionNum;
            Selections.SetActive(false);
            resultsContainer.SetActive(false);
            questionContainer.SetActive(false);
            AntistixiaContainer.transform.GetChild(0).GetComponent<Text>().text = question;
            // Clears any half-made selection left from an earlier matching question, with its
            // dimmed item back to full alpha. Otherwise the first click here would be treated as
            // the second click of an old pair.
            if (selected != null)
            {
                var tempColor = selected.GetComponent<Image>().color;
                tempColor.a = 1f;
                selected.GetComponent<Image>().color = tempColor;
            }
            selected = null;
            correctSelection = null;
            //Remove Listeners
            foreach (Transform child in AntistixiaContainer.transform.GetChild(1))
            {
                child.GetComponent<Button>().onClick.RemoveAllListeners();
                // Reactivates slots that an earlier question hid or matched, before the blank
                // checks below hide them again.
                child.gameObject.SetActive(true);
            }
            foreach (Transform child in AntistixiaContainer.transform.GetChild(2))
            {
                child.GetComponent<Button>().onClick.RemoveAllListeners();
                child.gameObject.SetActive(true);
            }
            // Image slot k always shows path k+1; the shuffle below moves only the texts.
            AntistixiaContainer.transform.GetChild(1).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(path1);
            AntistixiaContainer.transform.GetChild(1).GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path2);
            AntistixiaContainer.transform.GetChild(1).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>(path3);
            AntistixiaContainer.transform.GetChild(1).GetChild(3).GetComponent<Image>().sprite = Resources.Load<Sprite>(path4);

            // Counts the pairs to match; path1 and path2 are never treated as blank, so at least
            // two pairs remain. For example, if path4 is - and path3 is not, antistixiaNum is 3,
            // and the question ends after three correct pairs.
            antistixiaNum = 4;
            // Compared without Trim, because generateQuestions has already trimmed the paths.
            if (path3.Equals("-"))
            {
                AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject.SetActive(false);
                antistixiaNum--;
            }
            if (path4.Equals("-"))
            {
                AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject.SetActive(false);
                antistixiaNum--;
            }

            Debug.Log("qUESTION COUNT ARE:" + antistixiaNum);
            

            // Random.Range with int bounds excludes the upper bound, so this draws 1 to 99. Taking
            // mod 4, 0 comes from 24 of the 99 values, and 1, 2 and 3 come from 25 each.
            int replyPos = Random.Range(1, 100);
            replyPos %= 4;
            // Each case writes the four replies into the text slots in a different order. It then
            // wires both buttons of every pair to call getAntistixiaResults, each naming the other
            // as its counterpart. In every case image k pairs with the slot holding reply k+1, so
            // the data file must list replies in the same order as the images.
            switch (replyPos)
            {
                case 0:
                    Debug.Log("Case 0");
                    // Case 0 keeps the file order: text slot k holds reply k+1, so image k pairs
                    // with text k.
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = reply1;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = reply2;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = reply3;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = reply4;

                    // Each pair gets two listeners, one on each side, so the player may start a
                    // pair from either the image or the text.
                    GameObject selectedObjtemp = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    GameObject correctObjtemp = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp, correctObjtemp, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp2 = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    GameObject correctObjtemp2 = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp2, correctObjtemp2, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp3 = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    GameObject correctObjtemp3 = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp3, correctObjtemp3, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp4 = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    GameObject correctObjtemp4 = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp4, correctObjtemp4, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp5 = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    GameObject correctObjtemp5 = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp5, correctObjtemp5, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp6 = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    GameObject correctObjtemp6 = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp6, correctObjtemp6, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp7 = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    GameObject correctObjtemp7 = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp7, correctObjtemp7, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp8 = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    GameObject correctObjtemp8 = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp8, correctObjtemp8, questionNum, questionName, info, points); });

                    // The blank checks come after the listeners. A hidden slot keeps its listener
                    // but cannot be clicked while inactive.
                    if (reply3.Trim().Equals("-"))
                    {
                        AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    }
                    if (reply4.Trim().Equals("-"))
                    {
                        AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
                    }
                    break;
                case 1:
                    Debug.Log("Case 1");
                    // Case 1 fills slots 0 to 3 with reply4, reply2, reply3 and reply1. Image 0
                    // pairs with text 3, image 3 with text 0, and images 1 and 2 with texts 1 and
                    // 2.
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = reply4;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = reply2;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = reply3;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = reply1;

                    GameObject selectedObjtempa = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    GameObject correctObjtempa = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtempa, correctObjtempa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp2a = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    GameObject correctObjtemp2a = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp2a, correctObjtemp2a, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp3a = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    GameObject correctObjtemp3a = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp3a, correctObjtemp3a, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp4a = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    GameObject correctObjtemp4a = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp4a, correctObjtemp4a, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp5a = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    GameObject correctObjtemp5a = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp5a, correctObjtemp5a, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp6a = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    GameObject correctObjtemp6a = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp6a, correctObjtemp6a, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp7a = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    GameObject correctObjtemp7a = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp7a, correctObjtemp7a, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp8a = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    GameObject correctObjtemp8a = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp8a, correctObjtemp8a, questionNum, questionName, info, points); });

                    if (reply3.Trim().Equals("-"))
                    {
                        AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject.SetActive(false);
                    }
                    if (reply4.Trim().Equals("-"))
                    {
                        // reply4 sits in slot 0 in this case, so slot 0 is the one hidden when
                        // reply4 is blank.
                        AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
                    }
                    break;
                case 2:
                    Debug.Log("Case 2");
                    // Case 2 reverses the order to reply4, reply3, reply2 and reply1, so image k
                    // pairs with text 3 minus k.
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = reply4;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = reply3;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = reply2;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = reply1;

                    GameObject selectedObjtempaa = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    GameObject correctObjtempaa = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtempaa, correctObjtempaa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp2aa = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    GameObject correctObjtemp2aa = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp2aa, correctObjtemp2aa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp3aa = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    GameObject correctObjtemp3aa = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp3aa, correctObjtemp3aa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp4aa = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    GameObject correctObjtemp4aa = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp4aa, correctObjtemp4aa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp5aa = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    GameObject correctObjtemp5aa = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp5aa, correctObjtemp5aa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp6aa = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    GameObject correctObjtemp6aa = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp6aa, correctObjtemp6aa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp7aa = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    GameObject correctObjtemp7aa = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp7aa, correctObjtemp7aa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp8aa = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    GameObject correctObjtemp8aa = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp8aa, correctObjtemp8aa, questionNum, questionName, info, points); });

                    if (reply3.Trim().Equals("-"))
                    {
                        // In this case reply3 is in slot 1 and reply4 in slot 0, so those are the
                        // slots hidden for blanks.
                        AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject.SetActive(false);
                    }
                    if (reply4.Trim().Equals("-"))
                    {
                        AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
                    }
                    break;
                case 3:
                    Debug.Log("Case 3");
                    // Case 3 fills the slots with reply3, reply1, reply2 and reply4. Image 0 pairs
                    // with text 1, image 1 with text 2, image 2 with text 0, and image 3 with text
                    // 3.
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetChild(0).GetComponent<Text>().text = reply3;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetChild(0).GetComponent<Text>().text = reply1;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetChild(0).GetComponent<Text>().text = reply2;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetChild(0).GetComponent<Text>().text = reply4;

                    GameObject selectedObjtempaaa = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    GameObject correctObjtempaaa = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtempaaa, correctObjtempaaa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp2aaa = AntistixiaContainer.transform.GetChild(2).GetChild(1).gameObject;
                    GameObject correctObjtemp2aaa = AntistixiaContainer.transform.GetChild(1).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp2aaa, correctObjtemp2aaa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp3aaa = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    GameObject correctObjtemp3aaa = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(1).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp3aaa, correctObjtemp3aaa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp4aaa = AntistixiaContainer.transform.GetChild(2).GetChild(2).gameObject;
                    GameObject correctObjtemp4aaa = AntistixiaContainer.transform.GetChild(1).GetChild(1).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp4aaa, correctObjtemp4aaa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp5aaa = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    GameObject correctObjtemp5aaa = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(2).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp5aaa, correctObjtemp5aaa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp6aaa = AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject;
                    GameObject correctObjtemp6aaa = AntistixiaContainer.transform.GetChild(1).GetChild(2).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(0).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp6aaa, correctObjtemp6aaa, questionNum, questionName, info, points); });


                    GameObject selectedObjtemp7aaa = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    GameObject correctObjtemp7aaa = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(1).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp7aaa, correctObjtemp7aaa, questionNum, questionName, info, points); });

                    GameObject selectedObjtemp8aaa = AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject;
                    GameObject correctObjtemp8aaa = AntistixiaContainer.transform.GetChild(1).GetChild(3).gameObject;
                    AntistixiaContainer.transform.GetChild(2).GetChild(3).GetComponent<Button>().onClick.AddListener(() => { getAntistixiaResults(selectedObjtemp8aaa, correctObjtemp8aaa, questionNum, questionName, info, points); });

                    if (reply3.Trim().Equals("-"))
                    {
                        // reply3 is in slot 0 in this case, so slot 0 is hidden when reply3 is
                        // blank.
                        AntistixiaContainer.transform.GetChild(2).GetChild(0).gameObject.SetActive(false);
                    }
                    if (reply4.Trim().Equals("-"))
                    {
                        AntistixiaContainer.transform.GetChild(2).GetChild(3).gameObject.SetActive(false);
                    }
                    break;
            }

            // Shown last, after every slot and listener is in place.
            AntistixiaContainer.SetActive(true);
        }
        else
        {
            // Four-choice path. The matching panel is hidden, and questionContainer is shown only
            // at the end, once all labels and listeners are set.
            QuestionTitleContainer.SetActive(true);
            QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().text = "ΕΡΩΤΗΣΗ " + questionNum;
            Selections.SetActive(false);
            resultsContainer.SetActive(false);
            AntistixiaContainer.SetActive(false);

            QuestionText.text = question;

            // Each answer button gets two listeners per question, one for the result and one for
            // the sound. Clearing them here keeps that count at two.
            reply1Text.GetComponent<Button>().onClick.RemoveAllListeners();
            reply2Text.GetComponent<Button>().onClick.RemoveAllListeners();
            reply3Text.GetComponent<Button>().onClick.RemoveAllListeners();
            reply4Text.GetComponent<Button>().onClick.RemoveAllListeners();

            // Only PhotoFind shows child 5 and puts path1 into the enlarged panel. For other types
            // child 5 is hidden, and bigImagePanel keeps whatever sprite it already had.
            if (questionName.Equals("PhotoFind"))
            {
                Debug.Log("PHOTOFIND"); 
                questionContainer.transform.GetChild(5).gameObject.SetActive(true);
                questionContainer.transform.GetChild(5).GetComponent<Image>().sprite = Resources.Load<Sprite>(path1);
                bigImagePanel.transform.GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(path1);
            }
            else
            {
                Debug.Log("Name:" + questionName + " kai path:" + path1);
                questionContainer.transform.GetChild(5).gameObject.SetActive(false);
            }

            // Uses the same 1-to-99 draw as the matching branch. The result chooses which slot
            // holds reply1, which is the right answer in every case.
            int replyPos = Random.Range(1, 100);
            replyPos %= 4;

            // All four buttons are reactivated first, because an earlier question may have hidden
            // some of them.
            reply1Text.SetActive(true); reply2Text.SetActive(true); reply3Text.SetActive(true); reply4Text.SetActive(true);

            // reply1 stays in A, and the other replies keep their file order.
            if (replyPos == 0)
            {
                reply1Text.transform.GetChild(0).GetComponent<Text>().text = "A. " + reply1;
                reply2Text.transform.GetChild(0).GetComponent<Text>().text = "B. " + reply2;
                reply3Text.transform.GetChild(0).GetComponent<Text>().text = "Γ. " + reply3;
                reply4Text.transform.GetChild(0).GetComponent<Text>().text = "Δ. " + reply4;
                correctPos = 1;
                // Only the button holding reply1 passes true. path4 is not passed on, so the
                // results panel shows at most three images.
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, true,info, path1,path2,path3, points); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });

                reply1Text.GetComponent<Button>().onClick.AddListener(() => { correctClick.Play(); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });

                if (reply3.Trim().Equals("-"))
                {
                    reply3Text.SetActive(false);
                }
                if (reply4.Trim().Equals("-"))
                {
                    reply4Text.SetActive(false);
                }
            }
            else if (replyPos == 1)
            {
                // reply1 moves to B and reply2 to A, while reply3 and reply4 stay in Γ and Δ.
                reply1Text.transform.GetChild(0).GetComponent<Text>().text = "A. " + reply2;
                reply2Text.transform.GetChild(0).GetComponent<Text>().text = "B. " + reply1;
                reply3Text.transform.GetChild(0).GetComponent<Text>().text = "Γ. " + reply3;
                reply4Text.transform.GetChild(0).GetComponent<Text>().text = "Δ. " + reply4;
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, true, info, path1, path2, path3, points); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });

                correctPos = 2;
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { correctClick.Play(); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });

                if (reply3.Trim().Equals("-"))
                {
                    reply3Text.SetActive(false);
                }
                if (reply4.Trim().Equals("-"))
                {
                    reply4Text.SetActive(false);
                }
            }
            else if (replyPos == 2)
            {
                // The order is reply2, reply3, reply1 and reply4, so reply1 is in Γ, and a blank
                // reply3 hides B rather than Γ.
                reply1Text.transform.GetChild(0).GetComponent<Text>().text = "A. " + reply2;
                reply2Text.transform.GetChild(0).GetComponent<Text>().text = "B. " + reply3;
                reply3Text.transform.GetChild(0).GetComponent<Text>().text = "Γ. " + reply1;
                reply4Text.transform.GetChild(0).GetComponent<Text>().text = "Δ. " + reply4;
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, true, info, path1, path2, path3, points); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                correctPos = 3;
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { correctClick.Play(); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });


                if (reply3.Trim().Equals("-"))
                {
                    reply2Text.SetActive(false);
                }
                if (reply4.Trim().Equals("-"))
                {
                    reply4Text.SetActive(false);
                }
            }
            else
            {
                // The order is reply2, reply3, reply4 and reply1, so reply1 is in Δ, and blank
                // reply3 and reply4 hide B and Γ.
                reply1Text.transform.GetChild(0).GetComponent<Text>().text = "A. " + reply2;
                reply2Text.transform.GetChild(0).GetComponent<Text>().text = "B. " + reply3;
                reply3Text.transform.GetChild(0).GetComponent<Text>().text = "Γ. " + reply4;
                reply4Text.transform.GetChild(0).GetComponent<Text>().text = "Δ. " + reply1;

                reply1Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, false, info, path1, path2, path3, points); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { getResults(questionNum, questionName, true, info, path1 ,path2, path3, points); });
                correctPos = 4;
                reply1Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply2Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply3Text.GetComponent<Button>().onClick.AddListener(() => { errorClick.Play(); });
                reply4Text.GetComponent<Button>().onClick.AddListener(() => { correctClick.Play(); });


                if (reply3.Trim().Equals("-"))
                {
                    reply2Text.SetActive(false);
                }
                if (reply4.Trim().Equals("-"))
                {
                    reply3Text.SetActive(false);
                }
            }
            questionContainer.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Records and shows the outcome of a four-choice answer. A right answer is stored with the
    /// question's points and a wrong one with 0, both under the difficulty GameManager holds at the
    /// moment of the click. The results panel gets the info text and up to three images. The header
    /// stays visible until goToQuestions hides it.
    /// </summary>
    public void getResults(string questionNum, string questionName, bool correct,string info, string path1, string path2, string path3, int points)
    {      
        Debug.Log("Reply is :" + correct);
        Selections.SetActive(false);
        questionContainer.SetActive(false);
        if (correct)
        {
            GameObject.Find("GameManager").GetComponent<GameManager>().addAnswer(questionNum, questionName, true, points, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
            resultsContainer.transform.GetChild(0).GetComponent<Text>().text = "ΣΩΣΤΑ !!!";
        }
        else 
        {
            GameObject.Find("GameManager").GetComponent<GameManager>().addAnswer(questionNum, questionName, false, 0, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
            resultsContainer.transform.GetChild(0).GetComponent<Text>().text = "ΛΑΘΟΣ !";
        }
        Debug.Log("Photo paths are: path1:" + path1 + " // path2:" + path2 + " // path3:" + path3);

        resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = info;
        // Sets the world y of the info text to -1 and keeps its x, so the text starts from the
        // same place each time the panel opens.
        resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Transform>().position = new Vector2(resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Transform>().position.x, -1);
        // path1 is loaded without a blank check, while path2 and path3 below show their slots only
        // when they are not -.
        resultsContainer.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(path1);
        if (!path2.Equals("-"))
        {
            Debug.Log("Path 2 exist:" + path2);
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(path2);
        }
        else
        {
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
        }
        if (!path3.Equals("-"))
        {
            Debug.Log("Path 2 exist:" + path3);
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(true);
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(2).GetComponent<Image>().sprite = Resources.Load<Sprite>(path3);
        }
        else
        {
            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(false);
        }
        currentAnswering = questionName;
        resultsContainer.SetActive(true);
    }
    /// <summary>
    /// Handles one click in the matching panel as one half of a two-click pair. The first click
    /// dims goSelected and remembers it together with its counterpart correctObj. The second click
    /// completes the pair if it lands on that counterpart; it cancels the pair if it lands on the
    /// same item or on any other item. Each completed pair hides both items and decrements
    /// antistixiaNum. At 0 the question is stored as right with its points; no wrong outcome is
    /// ever stored for this type.
    /// </summary>
    public void getAntistixiaResults(GameObject goSelected, GameObject correctObj, string questionNum, string questionName,string info, int points)
    {
        Debug.Log("Antistoixia Selections");
        Debug.Log("Clicked the:" + goSelected.name + " with correct be the:" + correctObj.name);
        // selected is null at the start of a question and after every completed or cancelled pair.
        if (selected == null)
        {
            
            Debug.Log("this.selected == null. FIRST TIME");
            var tempColor = goSelected.GetComponent<Image>().color;
            // Half alpha marks the pending item, and every path that clears selected first
            // restores its alpha to 1.
            tempColor.a = 0.5f;
            goSelected.GetComponent<Image>().color = tempColor;

            selected = goSelected;
            correctSelection = correctObj;

        }
        else//second Time
        {
            
            Debug.Log("this.selected Not null. The previous selected is:" + selected.name + " and the correct is:" + correctSelection.name);
            //if the selected are the same, then the user has selected again the older to remove it
            if (selected == goSelected || goSelected != correctSelection)
            {
                Debug.Log("Came in if because:{"+ (selected == goSelected) + "} and { " + (goSelected != correctSelection)+ "}");
                var tempColor = selected.GetComponent<Image>().color;
                tempColor.a = 1f;
                selected.GetComponent<Image>().color = tempColor;

                selected = null;
                correctSelection = null;

                // A miss only cancels the pending pair. Nothing is recorded, and the player can
                // try again.
                errorClick.Play();
            }
            else 
            {
                Debug.Log("Came in else:");
                if (goSelected == correctSelection)//This is correct!
                {
                    Debug.Log("Correct answer! ");
                    correctClick.Play();
                    // Alpha is reset before hiding, so the items look normal when addQuestion
                    // reactivates them for the next question.
                    var tempColor = selected.GetComponent<Image>().color;
                    tempColor.a = 1f;
                    selected.GetComponent<Image>().color = tempColor;

                    selected.SetActive(false);

                    var tempColor1 = correctSelection.GetComponent<Image>().color;
                    tempColor1.a = 1f;
                    correctSelection.GetComponent<Image>().color = tempColor1;

                    correctSelection.SetActive(false);
                 
                    
                    // For example, with four pairs, the fourth correct match takes antistixiaNum
                    // from 1 to 0 and ends the question.
                    antistixiaNum--;
                    Debug.Log("More answer are:" + antistixiaNum);
                    selected = null;
                    correctSelection = null;
                    if (antistixiaNum == 0)
                    {
                        GameObject.Find("GameManager").GetComponent<GameManager>().addAnswer(questionNum, questionName, true, points, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty); 
                        resultsContainer.transform.GetChild(0).GetComponent<Text>().text = "ΣΩΣΤΑ !!!";
                        string[] infoSplit;
                        // For this type, info holds the text and then up to two image paths,
                        // separated by |. For example, text|pathA|pathB fills the text and image
                        // slots 0 and 1, and image slot 2 always stays hidden.
                        infoSplit = info.Split('|');
                        if (infoSplit.Length > 2)
                        {
                            Debug.Log("Spliiter is:" + infoSplit[0]+ "+" + infoSplit[1] + "+" + infoSplit[2]);
                        }
                        // Without a |, the whole info string becomes the text and no image is
                        // shown.
                        resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Text>().text = infoSplit[0];

                        //fix the text positions
                        resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Transform>().position = new Vector2(resultsContainer.transform.GetChild(1).GetChild(0).GetComponent<Transform>().position.x, -1);

                        // All three slots are hidden first and re-enabled only for the parts
                        // present, so images from an earlier result do not stay on screen.
                        resultsContainer.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(false);
                        resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(false);
                        resultsContainer.transform.GetChild(1).GetChild(0).GetChild(2).gameObject.SetActive(false);
                        if (infoSplit.Length > 1)
                        {
                            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(0).gameObject.SetActive(true);
                            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = Resources.Load<Sprite>(infoSplit[1]);
                        }
                        if (infoSplit.Length > 2)
                        {
                            Debug.Log("Will show:" + infoSplit[2]);
                            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).gameObject.SetActive(true);
                            resultsContainer.transform.GetChild(1).GetChild(0).GetChild(1).GetComponent<Image>().sprite = Resources.Load<Sprite>(infoSplit[2]);
                        }
                        currentAnswering = questionName;
                        // Every panel except the results is hidden, because the matching panel was
                        // the one on screen.
                        Selections.SetActive(false);
                        questionContainer.SetActive(false);
                        AntistixiaContainer.SetActive(false);
                        resultsContainer.SetActive(true);
                    }
                }
            }
        }
    }
    
    /// <summary>
    /// Returns from a question or a result to the question pages. It closes the header and all
    /// three question panels, then refreshes the marks so the answer just given shows.
    /// bigImagePanel and resultPanelImage are left as they are.
    /// </summary>
    public void goToQuestions()
    {
        QuestionTitleContainer.SetActive(false);
        resultsContainer.SetActive(false);
        questionContainer.gameObject.SetActive(false);
        Selections.SetActive(true);
        AntistixiaContainer.SetActive(false);
        highlightQuestions();
    }
    /// <summary>
    /// Marks each button on the three pages from GameManager.checkExist, called with the button's
    /// label and a difficulty. A result of 1 shows the lit marker, 0 shows the unlit one, and any
    /// other value leaves the button unchanged. If GameManager reports an empty list, nothing is
    /// marked.
    /// </summary>
    public void highlightQuestions()
    {
        if (GameObject.Find("GameManager").GetComponent<GameManager>().gameListEmpty())
        {
            return;
        }
        // On the easy page each result turns one marker on and the other off, so the button shows
        // exactly one of them.
        foreach (Transform child in Selections.transform.GetChild(2).GetChild(0).transform)
        {
            //change the sprite of every question that is in the 1st GameObject
            Text txt = child.GetChild(0).GetComponent<Text>();
            string number = txt.text;
            if (txt.text.Equals("ΣΤΑΥΡΟΛΕΞΟ"))
            {
                number = "-1";
            }
            // All three pages pass the difficulty GameManager holds now, not the level of the page
            // being walked.
            int exists = GameObject.Find("GameManager").GetComponent<GameManager>().checkExist(number, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
            if (exists == 1)
            {
                //question is scucced
                child.GetChild(2).gameObject.SetActive(false);//unlitQuestionBtn
                child.GetChild(1).gameObject.SetActive(true);//litQuestionBtn
            }
            else if (exists == 0)//question exist but wrong
            {
                child.GetChild(1).gameObject.SetActive(false);//litQuestionBtn
                child.GetChild(2).gameObject.SetActive(true);//unlitQuestionBtn

            }
        }

        // On the medium and hard pages a result only switches its marker on; neither marker is
        // switched off here.
        foreach (Transform child in Selections.transform.GetChild(3).GetChild(0).transform)
        {
            //change the sprite of every question that is in the 2nd GameObject
            Text txt = child.GetChild(0).GetComponent<Text>();
            int exists = GameObject.Find("GameManager").GetComponent<GameManager>().checkExist(txt.text, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
            if (exists == 1)
            {
                //question is scucced
                child.GetChild(1).gameObject.SetActive(true);//litQuestionBtn
            }
            else if (exists == 0)//question exist but wrong
            {
                child.GetChild(2).gameObject.SetActive(true);//unlitQuestionBtn

            }
        }

        foreach (Transform child in Selections.transform.GetChild(4).GetChild(0).transform)
        {
            //change the sprite of every question that is in the 3rd GameObject
            Text txt = child.GetChild(0).GetComponent<Text>();
            int exists = GameObject.Find("GameManager").GetComponent<GameManager>().checkExist(txt.text, GameObject.Find("GameManager").GetComponent<GameManager>().difficulty);
            if (exists == 1)
            {
                //question is scucced
                child.GetChild(1).gameObject.SetActive(true);//litQuestionBtn
            }
            else if (exists == 0)//question exist but wrong
            {
                child.GetChild(2).gameObject.SetActive(true);//unlitQuestionBtn

            }
        }
    }
    /// <summary>
    /// Resets the difficulty to the easy string before loading the CrossWord scene, so GameManager
    /// holds that value when the scene loads.
    /// </summary>
    public void loadCrossWord()
    {
        GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΕΥΚΟΛΟ";
        SceneManager.LoadScene("CrossWord");
    }
    /// <summary>
    /// Moves one step between the three difficulties, chosen by the current GameManager string.
    /// Easy always goes to medium; medium goes to hard when dif is 1 and to easy otherwise; any
    /// other string goes to medium. Each step sets the label text and colours, the header sprite,
    /// the difficulty string, the step buttons and the active page, then re-runs
    /// highlightQuestions. For example, from medium with dif 1, the label takes textColors[2], step
    /// button 0 is hidden, and only page 4 stays active.
    /// </summary>
    public void changeDifficulty(int dif)
    {
        string previousDif = GameObject.Find("GameManager").GetComponent<GameManager>().difficulty;
        if (previousDif.Equals("ΕΥΚΟΛΟ"))
        {

            Debug.Log("Easy to Medium");
            difficultyText.text = "ΜΕΤΡΙΕΣ ΕΡΩΤΗΣΕΙΣ";
            difficultyText.color = textColors[1];
            QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().color = textColors[1];
            QuestionTitleContainer.transform.GetChild(1).GetComponent<Image>().sprite = backDifButtons[1];
            GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΜΕΤΡΙΟ";
            // Medium needs both step buttons, so button 1 is shown here.
            difficultyButtons.transform.GetChild(1).gameObject.SetActive(true);
            difficultyButtons.transform.GetChild(0).GetComponent<Image>().sprite = difBtns[2];

            Selections.transform.GetChild(2).gameObject.SetActive(false);
            Selections.transform.GetChild(3).gameObject.SetActive(true);
            Selections.transform.GetChild(4).gameObject.SetActive(false);
        }
        else if (previousDif.Equals("ΜΕΤΡΙΟ"))
        {
            if(dif == 1)
            {
                Debug.Log("Medium to Hard");
                difficultyText.text = "ΔΥΣΚΟΛΕΣ ΕΡΩΤΗΣΕΙΣ";
                difficultyText.color = textColors[2];
                QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().color = textColors[2];
                QuestionTitleContainer.transform.GetChild(1).GetComponent<Image>().sprite = backDifButtons[2];
                GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΔΥΣΚΟΛΟ";
                // Hard is the last level, so only button 1 remains.
                difficultyButtons.transform.GetChild(0).gameObject.SetActive(false);
                difficultyButtons.transform.GetChild(1).GetComponent<Image>().sprite = difBtns[3];

                Selections.transform.GetChild(2).gameObject.SetActive(false);
                Selections.transform.GetChild(3).gameObject.SetActive(false);
                Selections.transform.GetChild(4).gameObject.SetActive(true);
            }
            else
            {
                Debug.Log("Medium to Easy");
                difficultyText.text = "ΕΥΚΟΛΕΣ ΕΡΩΤΗΣΕΙΣ";
                difficultyText.color = textColors[0];
                QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().color = textColors[0];
                QuestionTitleContainer.transform.GetChild(1).GetComponent<Image>().sprite = backDifButtons[0];
                GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΕΥΚΟΛΟ";
                // Easy is the first level, so button 1 is hidden and button 0 remains alone.
                difficultyButtons.transform.GetChild(1).gameObject.SetActive(false);
                difficultyButtons.transform.GetChild(0).GetComponent<Image>().sprite = difBtns[0];

                Selections.transform.GetChild(2).gameObject.SetActive(true);
                Selections.transform.GetChild(3).gameObject.SetActive(false);
                Selections.transform.GetChild(4).gameObject.SetActive(false);
            }
        }
        else
        {
            // Reached for ΔΥΣΚΟΛΟ and for any unexpected string; both go to medium.
            Debug.Log("Hard to Medium");
            difficultyText.text = "ΜΕΤΡΙΕΣ ΕΡΩΤΗΣΕΙΣ";
            difficultyText.color = textColors[1];
            QuestionTitleContainer.transform.GetChild(0).GetComponent<Text>().color = textColors[1];
            QuestionTitleContainer.transform.GetChild(1).GetComponent<Image>().sprite = backDifButtons[1];
            GameObject.Find("GameManager").GetComponent<GameManager>().difficulty = "ΜΕΤΡΙΟ";
            difficultyButtons.transform.GetChild(1).gameObject.SetActive(true);
            // Coming from hard, button 0 was hidden, so it is shown again.
            difficultyButtons.transform.GetChild(0).gameObject.SetActive(true);
            difficultyButtons.transform.GetChild(0).GetComponent<Image>().sprite = difBtns[2];
            difficultyButtons.transform.GetChild(1).GetComponent<Image>().sprite = difBtns[1];

            Selections.transform.GetChild(2).gameObject.SetActive(false);
            Selections.transform.GetChild(3).gameObject.SetActive(true);
            Selections.transform.GetChild(4).gameObject.SetActive(false);
        }
        highlightQuestions();
    }
    /// <summary>
    /// Has the same effect as goToQuestions: it does not step to a next question, and the player
    /// picks again from the page.
    /// </summary>
    public void displayNextQuestion()
    {
        goToQuestions();
    }
    #region HUMAN,FISH,BIRDS,WATER,ANIMALS,PLANTS
    /// <summary>
    /// Easy level for this theme: page child 2, sprite 0 and 1 point per question. Every theme's
    /// easy generator also adds the crossword button at the last selectionPos with sprite 3, so
    /// that button exists only on the easy page.
    /// </summary>
    private void generateEasyHuman()
    {
        Debug.Log("Generating EasyHumans");
        int points = 1;

        generateQuestions(2, 0, points, "Questions/Human/HumanQuestionsEasy");

        // The crossword button gets number -1, matching the key highlightQuestions uses for it,
        // and it does not advance questionCount.
        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    /// <summary>
    /// Medium level: page child 3, sprite 1 and 2 points per question.
    /// </summary>
    private void generateMediumHuman()
    {
        Debug.Log("Generating Medium");

        int points = 2;
        generateQuestions(3, 1, points, "Questions/Human/HumanQuestionsMedium");
    }
    /// <summary>
    /// Hard level: page child 4, sprite 2 and 3 points per question.
    /// </summary>
    private void generateHardHuman()
    {
        Debug.Log("Generating Hard");

        int points = 3;
        generateQuestions(4, 2, points, "Questions/Human/HumanQuestionsHard");
    }
    /// <summary>
    /// Same page, sprite and points as the Human easy level, reading the Fish easy file, plus the
    /// crossword button.
    /// </summary>
    private void generateEasyFish()
    {
        Debug.Log("Generating EasyFish");
        int points = 1;

        generateQuestions(2, 0, points, "Questions/Fish/FishQuestionsEasy");

        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    private void generateMediumFish()
    {
        Debug.Log("Generating Medium Fish");
        int points = 2;
        generateQuestions(3, 1, points, "Questions/Fish/FishQuestionsMedium");
    }
    private void generateHardFish()
    {
        Debug.Log("Generating Hard Fish");
        int points = 3;
        generateQuestions(4, 2, points, "Questions/Fish/FishQuestionsHard");
    }
    /// <summary>
    /// Easy Birds level: page 2, sprite 0 and 1 point, followed by the crossword button.
    /// </summary>
    private void generateEasyBirds()
    {
        Debug.Log("Generating Easy Birds");
        int points = 1;
        generateQuestions(2, 0, points, "Questions/Birds/BirdsQuestionsEasy");

        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    private void generateMediumBirds()
    {
        Debug.Log("Generating Medium Birds");
        int points = 2;
        generateQuestions(3, 1, points, "Questions/Birds/BirdsQuestionsMedium");
    }
    private void generateHardBirds()
    {
        Debug.Log("Generating Hard Birds");
        int points = 3;
        generateQuestions(4, 2, points, "Questions/Birds/BirdsQuestionsHard");
    }
    /// <summary>
    /// Easy Karla level: page 2, sprite 0 and 1 point, followed by the crossword button.
    /// </summary>
    private void generateEasyKarla()
    {
        Debug.Log("Generating Easy Karla");
        int points = 1;

        generateQuestions(2, 0, points, "Questions/Karla/KarlaQuestionsEasy");

        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    private void generateMediumKarla()
    {
        Debug.Log("Generating Medium Karla");
        int points = 2;
        generateQuestions(3, 1, points, "Questions/Karla/KarlaQuestionsMedium");
    }
    private void generateHardKarla()
    {
        Debug.Log("Generating Hard Karla");
        int points = 3;

        generateQuestions(4, 2, points, "Questions/Karla/KarlaQuestionsHard");
    }
    /// <summary>
    /// Easy Animals level: page 2, sprite 0 and 1 point, followed by the crossword button.
    /// </summary>
    private void generateEasyAnimals()
    {
        Debug.Log("Generating Easy Animals");
        int points = 1;

        generateQuestions(2, 0, points, "Questions/Animals/AnimalsQuestionsEasy");

        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1],string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    private void generateMediumAnimals()
    {
        Debug.Log("Generating Medium Animals");
        int points = 2;
        generateQuestions(3, 1, points, "Questions/Animals/AnimalsQuestionsMedium");
    }
    private void generateHardAnimals()
    {
        Debug.Log("Generating Hard Animals");
        int points = 3;

        generateQuestions(4, 2, points, "Questions/Animals/AnimalsQuestionsHard");
    }
    /// <summary>
    /// Easy Flowers level: page 2, sprite 0 and 1 point, followed by the crossword button.
    /// </summary>
    private void generateEasyFlowers()
    {
        Debug.Log("Generating Easy Flowers");
        int points = 1;

        generateQuestions(2, 0, points, "Questions/Flowers/FlowersQuestionsEasy");

        addSelections(Selections.transform.GetChild(2).GetChild(0).transform, difficultyColorSprite[3], "-1", "ΣΤΑΥΡΟΛΕΞΟ", selectionPos[selectionPos.Count - 1], string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, 1);
    }
    private void generateMediumFlowers()
    {
        Debug.Log("Generating Medium Flowers");
        int points = 2;
        generateQuestions(3, 1, points, "Questions/Flowers/FlowersQuestionsMedium");
    }
    private void generateHardFlowers()
    {
        Debug.Log("Generating Hard Flowers");
        int points = 3;

        generateQuestions(4, 2, points, "Questions/Flowers/FlowersQuestionsHard");

    }
    #endregion
    public void generateQuestions(int child,int difSprite, int points,string path)
    {
        // Resources.Load returns null for a missing path, so the .text access on the next line
        // then throws.
        TextAsset list = (TextAsset)Resources.Load(path);
        string text = list.text;
        // Splitting on '\n' alone leaves any '\r' at the end of each line. That is why the name
        // and the paths are trimmed and the replies are trimmed when compared with -, while the
        // question, replies and info keep the '\r' as read.
        string[] line = text.Split(char.Parse("\n"));
        int questionNumber = int.Parse(line[0]);
        int count = 0;
        // Each pass reads up to line i+10, so the last record must have at least its first eleven
        // lines present.
        for (int i = 1; i < line.Length; i=i+12)
        {  


            string questionName = line[i].Trim();
            // questionCount is a field, so the numbers keep counting across all the calls made
            // from Start.
            questionCount++;
            string questionNum = "" + questionCount;
            string question = line[i + 1];
            string reply1 = line[i + 2];
            string reply2 = line[i + 3];
            string reply3 = line[i + 4];
            string reply4 = line[i + 5];
            string info = line[i + 6];
            string path1 = line[i + 7].Trim();
            string path2 = line[i + 8].Trim();
            string path3 = line[i + 9].Trim();
            string path4 = line[i + 10].Trim();
            addSelections(Selections.transform.GetChild(child).GetChild(0).transform, difficultyColorSprite[difSprite], questionNum, questionName, selectionPos[count], question, reply1, reply2, reply3, reply4,info,path1,path2,path3,path4,points);
            // count restarts at 0 for each file, so every page uses the same positions.
            count++;
        }
    }

    /// <summary>
    /// Toggles the image overlay. If it is open, any call closes it; otherwise the sprite of
    /// target's Image is copied into the overlay and the overlay is shown.
    /// </summary>
    public void openImage(GameObject target)
    {
        if (resultPanelImage.gameObject.activeSelf)
        {
            resultPanelImage.gameObject.SetActive(false);
            return;
        }
        resultPanelImage.transform.GetChild(0).GetComponent<Image>().sprite = target.GetComponent<Image>().sprite;
        resultPanelImage.gameObject.SetActive(true);
    }
    /// <summary>
    /// Shows or hides the enlarged PhotoFind image; its sprite is set in addQuestion, not here.
    /// </summary>
    public void toogleQuestionImage()
    {
        if (bigImagePanel.activeSelf)
        {
            bigImagePanel.SetActive(false);
            return;
        }
        bigImagePanel.SetActive(true);
    }
    #endregion
    #endregion
}
