/*
 * Stand-in for Unity UI and the EventSystem (part of the plain engine stand-in, see README): the widgets keep
 * their state; a click is the host calling the handler that a scene would wire to the button. Whether the
 * pointer is over the UI, and which object is selected, is what the host says.
 */
namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour
    {
    }

    public class EventSystem : UIBehaviour
    {
        internal GameObject m_Selected;

        // The enabled EventSystem of the scene.
        public static EventSystem current
        {
            get
            {
                foreach (GameObject go in Engine.SceneObjects())
                {
                    EventSystem system = go.GetComponent<EventSystem>();
                    if (system != null && system.isActiveAndEnabled)
                    {
                        return system;
                    }
                }
                return null;
            }
        }

        public GameObject currentSelectedGameObject { get { return m_Selected == null ? null : m_Selected; } }

        public bool IsPointerOverGameObject()
        {
            return Input.pointerOverUI;
        }

        public bool IsPointerOverGameObject(int pointerId)
        {
            return Input.pointerOverUI;
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public class Graphic : UIBehaviour
    {
    }

    public class MaskableGraphic : Graphic
    {
    }

    public class Text : MaskableGraphic
    {
        public string text { get; set; } = "";
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        public bool IsInteractable()
        {
            return interactable;
        }
    }

    public class Button : Selectable
    {
    }

    public class Slider : Selectable
    {
        public float value { get; set; }
    }
}
