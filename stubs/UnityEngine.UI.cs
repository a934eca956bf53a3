// Stand-in for the engine's UI, event, scene and serialization namespaces (UnityEngine.UI,
// UnityEngine.Events, UnityEngine.EventSystems, UnityEngine.SceneManagement,
// UnityEngine.Serialization): only what the game's scripts call, with no layout or drawing.
using System;

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        public Sprite sprite;
        /// <summary>Nothing is laid out here, so there is no size to set.</summary>
        public void SetNativeSize() { }
    }

    public class Selectable : MonoBehaviour
    {
        bool pointerDown;
        /// <summary>True while the pointer is held on this active, enabled selectable.</summary>
        protected bool IsPressed(BaseEventData eventData) => pointerDown && isActiveAndEnabled;
        public virtual void OnPointerDown(PointerEventData eventData) => pointerDown = true;
        public virtual void OnPointerUp(PointerEventData eventData) => pointerDown = false;
    }

    public class Button : Selectable
    {
        public UnityEvent onClick { get; } = new UnityEvent();
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction calls;
        public void AddListener(UnityAction call) => calls += call;
        public void Invoke() => calls?.Invoke();
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData { }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex { get; internal set; }
    }

    public static class SceneManager
    {
        /// <summary>Hands the index to the host, which builds that scene at the end of the frame.</summary>
        public static void LoadScene(int sceneBuildIndex) => Engine.pendingScene = sceneBuildIndex;
        public static Scene GetActiveScene() => new Scene { buildIndex = Engine.ActiveScene };
    }
}

namespace UnityEngine.Serialization
{
    [AttributeUsage(AttributeTargets.Field)]
    public class FormerlySerializedAsAttribute : Attribute
    {
        public FormerlySerializedAsAttribute(string oldName) { }
    }
}
