/*
 * Lets a single touch drag this 2D physics object. A touch that starts on its collider records the
 * finger-to-object offset and switches off gravity, rotation and motion. Later moves then
 * reposition the body by that offset. The drag ends when the touch ends or is canceled.
 */
using UnityEngine;

public class DragScript : MonoBehaviour
{
    /// <summary>
    /// Offset from the object's position to the touch point, kept so the object does not jump to
    /// center under the finger.
    /// </summary>
    float deltaX;
    float deltaY;
    Rigidbody2D rb;
    /// <summary>
    /// Set only by a touch that begins on this collider, so a drag that starts elsewhere and slides
    /// over the object does not move it.
    /// </summary>
    bool moveAllowed = false;
    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        if(Input.touchCount > 0)
        {
            Touch touch = Input.GetTouch(0);
            Vector2 touchPosition = Camera.main.ScreenToWorldPoint(touch.position);

            switch (touch.phase)
            {
                case TouchPhase.Began:
                    // OverlapPoint returns a single collider at the touch point, so the drag
                    // starts only when that collider is this object's.
                    if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosition))
                    {
                        deltaX = touchPosition.x - transform.position.x;
                        deltaY = touchPosition.y - transform.position.y;
                        moveAllowed = true;
                        rb.freezeRotation = true;
                        rb.velocity = new Vector2(0, 0);
                        rb.gravityScale = 0;
                        GetComponent<BoxCollider2D>().sharedMaterial = null;
                    }
                    break;


                case TouchPhase.Moved:
                    if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosition) && moveAllowed)
                    {
                        // Moving also requires the finger to stay over the collider, so a fast
                        // swipe that leaves it stops the motion.
                        rb.MovePosition(new Vector2(touchPosition.x - deltaX, touchPosition.y - deltaY));
                    } 
                    break;

                case TouchPhase.Canceled:
                case TouchPhase.Ended:
                    // Gravity, rotation and material are not restored here and stay as they were
                    // set when the touch began.
                    moveAllowed = false;
                    break;
            }
        }

    }
}
