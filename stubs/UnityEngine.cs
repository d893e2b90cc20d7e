// Stand-in for the Unity engine: only what the behaviours and the example call. Nothing is
// drawn; Time.advance plays the frame loop and set fills a serialized field, as a scene load does.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {
  public class SerializeField : Attribute {}

  public class Object {
    public string name;

    /// <summary>
    /// Unity copies the original along with its components and rotation; this stub makes an empty
    /// object at the position and names it with (Clone).
    /// </summary>
    public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
      var o = new GameObject(original.name + "(Clone)");
      o.transform.position = position;
      return o;
    }
  }

  public class GameObject : Object {
    public static List<GameObject> scene = new();
    public readonly Transform transform = new();
    public bool activeSelf = true;

    public GameObject(string name) { this.name = name; scene.Add(this); }

    public void SetActive(bool value) => activeSelf = value;

    /// <summary>
    /// Unlike Unity, this stub runs no Awake or OnEnable on the new component.
    /// </summary>
    public T AddComponent<T>() where T : Component {
      var c = (T) Activator.CreateInstance(typeof(T), true);
      c.gameObject = this;
      return c;
    }
  }

  public class Component : Object {
    public GameObject gameObject;
    public Transform transform => gameObject.transform;
  }

  public class MonoBehaviour : Component {}
  public class ScriptableObject : Object {}
  public class Sprite : Object {}
  public class Collider2D : Component { public bool enabled = true; }
  public class Renderer : Component { public Material material = new(); }
  public class Material { public Color color; }
  public class Transform { public Vector3 position, localScale = new(1, 1, 1); }
  public struct Quaternion { public static Quaternion identity; }

  public record struct Vector3(float x, float y, float z);

  /// <summary>
  /// Unity's Color also has an alpha channel, which this constructor sets to 1.
  /// </summary>
  public record struct Color(float r, float g, float b) {
    public static Color white => new(1, 1, 1);
    public override string ToString() => $"RGB({r}, {g}, {b})";
  }

  public static class Time {
    public static float time;
    static readonly List<(float at, Action act)> timers = new();

    public static void after(float seconds, Action act) => timers.Add((time + seconds, act));

    // Runs each timer that falls due by then at its own time, earliest first.
    public static void advance(float seconds) {
      var end = time + seconds;
      for (var t = due(end); t.act != null; t = due(end)) {
        timers.Remove(t);
        time = t.at;
        t.act();
      }
      time = end;
    }

    static (float at, Action act) due(float end) =>
      timers.OrderBy(t => t.at).FirstOrDefault(t => t.at <= end);
  }

  public static class SceneLoading {
    public static T set<T>(this T o, string field, object value) {
      o.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
        .SetValue(o, value);
      return o;
    }
  }
}

namespace UnityEngine.UI {
  public class Graphic : MonoBehaviour { public Color color; }
  public class Text : Graphic { public string text; }
  public class Image : Graphic { public Sprite sprite; public bool preserveAspect; }
}

namespace UnityEngine.EventSystems {
  public class PointerEventData {}
  public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
  public interface IPointerClickHandler { void OnPointerClick(PointerEventData eventData); }
}
