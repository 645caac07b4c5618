// Stand-in for the Unity engine's UI (UnityEngine.UI, UnityEngine.EventSystems, UnityEngine.Events):
// the components hold their state (Text.text, Image.sprite, InputField.text, Toggle.isOn,
// Button.onClick, ScrollRect positions...); drawing, layout and raycasting do nothing. The host
// calls the pointer and drag handler interfaces itself with a PointerEventData.
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.Events {
    public delegate void UnityAction();

    public class UnityEvent {
        readonly List<UnityAction> mCalls = new List<UnityAction>();
        public void AddListener(UnityAction call) => mCalls.Add(call);
        public void Invoke() {
            foreach (var call in mCalls.ToArray()) call();
        }
    }
}

namespace UnityEngine.EventSystems {
    public class UIBehaviour : MonoBehaviour { }

    public class EventSystem : UIBehaviour { }

    public class PointerEventData {
        /// <summary>
        /// The event system passed in is not kept here, unlike Unity, whose event data stays tied
        /// to it.
        /// </summary>
        public PointerEventData(EventSystem eventSystem) { }
        public Vector2 position { get; set; }
        public Vector2 delta { get; set; }
        public Vector2 pressPosition { get; set; }
        public int pointerId { get; set; }
        public GameObject pointerDrag { get; set; }
        public Camera pressEventCamera { get; set; }
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
    public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
    public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
    public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }
    public interface IEndDragHandler : IEventSystemHandler { void OnEndDrag(PointerEventData eventData); }
    public interface IDropHandler : IEventSystemHandler { void OnDrop(PointerEventData eventData); }
}

namespace UnityEngine.UI {
    public abstract class Graphic : UIBehaviour {
        public Color color { get; set; } = Color.white;
        public bool raycastTarget { get; set; } = true;
        public virtual Material material { get; set; }
        public RectTransform rectTransform => transform as RectTransform;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic {
        public virtual string text { get; set; } = "";
    }

    public class Image : MaskableGraphic {
        public Sprite sprite { get; set; }
        public float fillAmount { get; set; } = 1f;
    }

    public class Selectable : UIBehaviour {
        public bool interactable { get; set; } = true;
    }

    public class Button : Selectable {
        public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class InputField : Selectable {
        public string text { get; set; } = "";
    }

    public class Toggle : Selectable {
        /// <summary>
        /// Setting isOn only stores the value here; in Unity it also fires onValueChanged and
        /// updates the toggle group.
        /// </summary>
        public bool isOn { get; set; }
    }

    public class ScrollRect : UIBehaviour {
        public enum MovementType { Unrestricted, Elastic, Clamped }
        public MovementType movementType { get; set; } = MovementType.Elastic;
        public bool horizontal { get; set; } = true;
        public bool vertical { get; set; } = true;
        public bool inertia { get; set; } = true;
        public float horizontalNormalizedPosition { get; set; }
        public float verticalNormalizedPosition { get; set; }
    }

    public class GridLayoutGroup : UIBehaviour { }

    public class GraphicRaycaster : UIBehaviour { }

    public static class LayoutRebuilder {
        public static void ForceRebuildLayoutImmediate(RectTransform layoutRoot) { }
    }
}
