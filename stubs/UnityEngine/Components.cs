// Stand-in for the Unity engine: the built-in components the game calls. They hold their state;
// rendering, audio, animation and particles do nothing (a particle system is never alive).
// RectTransformUtility maps screen points one to one onto world positions.
namespace UnityEngine {
    public class Camera : Behaviour { }

    public class Canvas : Behaviour {
        public Camera worldCamera { get; set; }
        public bool overrideSorting { get; set; }
        public int sortingOrder { get; set; }
    }

    public class CanvasGroup : Behaviour {
        public float alpha { get; set; } = 1f;
    }

    public class Renderer : Component {
        public int sortingOrder { get; set; }
    }

    public class ParticleSystemRenderer : Renderer {
        public float lengthScale { get; set; } = 2f;
        public float velocityScale { get; set; }
    }

    public class ParticleSystem : Component {
        public float startSize { get; set; } = 1f;
        public bool enableEmission { get; set; } = true;
        public void Play(bool withChildren = true) { }
        public void Stop(bool withChildren = true) { }
        public bool IsAlive(bool withChildren = true) => false;
    }

    public class AudioSource : Behaviour {
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public bool loop { get; set; }
        public bool mute { get; set; }
        public int priority { get; set; } = 128;
        public void Play() { }
        public void Stop() { }
    }

    public class Animator : Behaviour {
        public void SetTrigger(string name) { }
        public void SetInteger(string name, int value) { }
    }

    public static class RectTransformUtility {
        public static bool ScreenPointToLocalPointInRectangle(RectTransform rect, Vector2 screenPoint, Camera cam, out Vector2 localPoint) {
            localPoint = screenPoint - (Vector2)rect.position;
            return true;
        }

        public static Vector2 WorldToScreenPoint(Camera cam, Vector3 worldPoint) => worldPoint;
    }
}
