// A stand-in for the Unity engine: touches, the camera and 2D physics as far as a box test goes.
using System.Linq;

namespace UnityEngine
{
    public enum TouchPhase
    {
        Began,
        Moved,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        /// <summary>
        /// The touches of this frame, which the engine's part sets.
        /// </summary>
        public static Touch[] touches = new Touch[0];

        public static int touchCount => touches.Length;

        public static Touch GetTouch(int index)
        {
            return touches[index];
        }
    }

    /// <summary>
    /// Screen and world are the same here.
    /// </summary>
    public class Camera : Behaviour
    {
        public static Camera main { get; } = new Camera();

        public Vector3 ScreenToWorldPoint(Vector3 position)
        {
            return position;
        }
    }

    public class Rigidbody2D : Component
    {
        public bool freezeRotation;
        public Vector2 velocity;
        public float gravityScale = 1;

        public void MovePosition(Vector2 position)
        {
            transform.position = position;
        }
    }

    public class PhysicsMaterial2D : Object
    {
    }

    public class Collider2D : Behaviour
    {
    }

    public class BoxCollider2D : Collider2D
    {
        public Vector2 size = new Vector2(1, 1);
        public PhysicsMaterial2D sharedMaterial;
    }

    public static class Physics2D
    {
        /// <summary>
        /// The first active box collider whose box, centred on its object, holds the point.
        /// </summary>
        public static Collider2D OverlapPoint(Vector2 point)
        {
            return Object.FindObjectsOfType<BoxCollider2D>().FirstOrDefault(box =>
                System.Math.Abs(point.x - box.transform.position.x) <= box.size.x / 2 &&
                System.Math.Abs(point.y - box.transform.position.y) <= box.size.y / 2);
        }
    }
}
