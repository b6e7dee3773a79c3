// Stand-in for Unity's Input System: devices that the host connects and whose state it sets.
namespace UnityEngine.InputSystem
{
    public class Mouse
    {
        public static Mouse current;
        public Vector2Control position = new Vector2Control();
    }

    public class Vector2Control
    {
        public Vector2 value;
        public Vector2 ReadValue() => value;
    }

    public class Keyboard
    {
        public static Keyboard current;
        public ButtonControl digit0Key = new ButtonControl();
    }

    public class ButtonControl
    {
        public bool wasPressedThisFrame;
    }
}
