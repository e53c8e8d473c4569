using UnityEngine;

/// <summary>
/// Marks whether this answer option is correct through correct1.
/// </summary>
public class QuestionReplyHolder : MonoBehaviour
{

    public bool correct1;

    // Start is called before the first frame update
    void Start()
    {



    }

    // Update is called once per frame
    void Update()
    {

    }
}
