// Stand-in for the Unity engine's EventSystems part: the pointer event that a UI handler is given.
namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public GameObject selectedObject;
    }
}
