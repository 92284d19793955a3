// Stand-in for Unity's engine (a host, not rebuilt): the UI components, pointer events and scene
// loading that the project uses.
using System;
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public class Graphic : Behaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public class Image : Graphic
    {
        public Sprite sprite { get; set; }
    }

    public class Text : Graphic
    {
        public string text { get; set; } = "";
    }

    public class Slider : Behaviour
    {
        public float value { get; set; }
    }

    // A drag moves the content with the pointer.
    public class ScrollRect : Behaviour, IBeginDragHandler, IDragHandler, IEndDragHandler
    {
        private Vector2 pointerStart;
        private Vector2 contentStart;

        public RectTransform content { get; set; }
        public Vector2 normalizedPosition { get; set; }
        private bool dragging;

        public void OnBeginDrag(PointerEventData eventData)
        {
            dragging = true;
            pointerStart = eventData.position;
            contentStart = content != null ? content.anchoredPosition : Vector2.zero;
        }

        public void OnDrag(PointerEventData eventData)
        {
            if (dragging && content != null) { content.anchoredPosition = contentStart + (eventData.position - pointerStart); }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            dragging = false;
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
    }

    public interface IBeginDragHandler { void OnBeginDrag(PointerEventData eventData); }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }

    public interface IEndDragHandler { void OnEndDrag(PointerEventData eventData); }
}

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        private static int pending = -1;

        // The host registers how each scene index is built.
        public static readonly Dictionary<int, Action> builders = new Dictionary<int, Action>();

        // As in Unity, the load completes at the end of the frame: every object not kept by
        // DontDestroyOnLoad is destroyed, then the scene is built again.
        public static void LoadScene(int sceneBuildIndex)
        {
            pending = sceneBuildIndex;
        }

        internal static void LoadPending()
        {
            if (pending < 0) { return; }
            int index = pending;
            pending = -1;
            foreach (GameObject go in PlayerLoop.objects.ToArray())
            {
                if (go.transform.parent == null && !go.keepOnLoad) { go.DestroyNow(); }
            }
            builders[index]();
        }
    }
}

// HeroheadItem names this namespace, which exists only while it holds a type.
namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
