// Stand-in for the Unity engine's UI part: images, buttons, the grid layout and shadows. Nothing is
// drawn; each keeps what it is given, and a button's click runs its listeners, which a copy doesn't share.
namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        public Sprite sprite;
        public Color color = Color.white;

        public override string ToString() { return base.ToString() + " sprite " + (sprite == null ? "-" : sprite.name) + " " + color; }
    }

    public class Button : Behaviour
    {
        public Events.UnityEvent onClick = new Events.UnityEvent();

        internal override void OnCopied() { onClick = new Events.UnityEvent(); }
    }

    public class GridLayoutGroup : Behaviour
    {
        public Vector2 cellSize, spacing;

        public override string ToString() { return base.ToString() + " cellSize " + cellSize + " spacing " + spacing; }
    }

    public class Shadow : Behaviour { }
}
