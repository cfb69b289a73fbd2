// Stand-in for the Unity engine (UnityEngine): objects, components and the built-in components that the scripts use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

  public class Object {
    public virtual string name { get; set; }

    // An active copy with copies of the components and children; references inside it point at the copy's own parts.
    public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
      var copies = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
      var copy = Clone((GameObject)original, copies);
      foreach (var component in copies.Values.OfType<Component>())
        for (var type = component.GetType(); type != typeof(object); type = type.BaseType)
          foreach (var field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
            if (field.GetValue(component) is object value && copies.TryGetValue(value, out var own)) field.SetValue(component, own);
      copy.name = original.name + "(Clone)";
      // Unity gives a copy its original's active state, but this always activates it, so copies of
      // inactive prefabs start active.
      copy.SetActive(true);
      copy.transform.up = null;
      copy.transform.position = position;
      copy.transform.rotation = rotation;
      return copy;
    }

    static GameObject Clone(GameObject original, Dictionary<object, object> copies) {
      var copy = new GameObject(original.name) { tag = original.tag, layer = original.layer };
      copy.SetActive(original.activeSelf);
      copy.components.Clear();
      copies[original] = copy;
      foreach (var component in original.components) copy.components.Add((Component)(copies[component] = component.Copy()));
      foreach (var child in original.Children()) Clone(child, copies);
      return copy;
    }

    /// <summary>
    /// Only whole objects can be destroyed here: a component fails the cast, whereas Unity's
    /// Destroy also removes single components.
    /// </summary>
    public static void Destroy(Object obj) => Engine.Destroy((GameObject)obj);
  }

  public class GameObject : Object {
    internal readonly List<Component> components = new List<Component>();
    public string tag = "Untagged";
    public int layer;
    public bool activeSelf { get; private set; } = true;

    public GameObject(string name) {
      this.name = name;
      AddComponent<Transform>();
      Engine.objects.Add(this);
    }

    public GameObject gameObject => this;
    public Transform transform => GetComponent<Transform>();
    public bool activeInHierarchy => activeSelf && (transform.up == null || transform.up.gameObject.activeInHierarchy);
    /// <summary>
    /// Only a flag changes here; no OnEnable or OnDisable is sent, as Unity would send.
    /// </summary>
    public void SetActive(bool value) => activeSelf = value;
    public T GetComponent<T>() where T : Component => components.OfType<T>().FirstOrDefault();
    public T AddComponent<T>() where T : Component, new() {
      // Awake waits for the next Frame here, while Unity calls it during AddComponent on an active
      // object.
      var component = new T { gameObject = this };
      components.Add(component);
      return component;
    }
    /// <summary>
    /// This matches the exact name only, whereas Unity's Find also takes paths such as
    /// parent/child.
    /// </summary>
    public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
    internal List<GameObject> Children() => Engine.objects.Where(o => o.transform.up == transform).ToList();

    public Animation animation => GetComponent<Animation>();
    public ParticleSystem particleSystem => GetComponent<ParticleSystem>();
    public GUITexture guiTexture => GetComponent<GUITexture>();
    public Collider collider => GetComponent<Collider>();
  }

  public class Component : Object {
    public GameObject gameObject { get; internal set; }
    public Transform transform => gameObject.transform;
    public override string name { get => gameObject.name; set => gameObject.name = value; }
    public string tag { get => gameObject.tag; set => gameObject.tag = value; }
    public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
    public Collider collider => GetComponent<Collider>();
    public AudioSource audio => GetComponent<AudioSource>();
    public Animation animation => GetComponent<Animation>();
    public GUITexture guiTexture => GetComponent<GUITexture>();
    public Renderer renderer => GetComponent<Renderer>();
    internal virtual Component Copy() => (Component)MemberwiseClone();
  }

  // Place and turn are kept relative to the parent, which the host sets.
  public class Transform : Component {
    internal Transform up;
    Vector3 place;
    Quaternion turn = Quaternion.identity;
    public Vector3 localScale = new Vector3(1, 1, 1);

    public Transform parent {
      get => up;
      set { var p = position; var r = rotation; up = value; position = p; rotation = r; }
    }
    public Vector3 position {
      get => up == null ? place : up.position + up.rotation * place;
      set => place = up == null ? value : Quaternion.Inverse(up.rotation) * (value - up.position);
    }
    public Quaternion rotation {
      get => up == null ? turn : up.rotation * turn;
      set => turn = up == null ? value : Quaternion.Inverse(up.rotation) * value;
    }
    public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
    public void Translate(float x, float y, float z) => Translate(new Vector3(x, y, z));
    public void Translate(Vector3 translation) => position += rotation * translation;
    public void Rotate(float x, float y, float z) => rotation *= Quaternion.Euler(x, y, z);
  }

  public class Behaviour : Component {
    public bool enabled = true;
  }

  public class MonoBehaviour : Behaviour {
    internal bool started;
    public void StartCoroutine(IEnumerator routine) => Engine.Resume(this, routine);
    public static void print(object message) => Console.Error.WriteLine(message);
    internal override Component Copy() {
      var copy = (MonoBehaviour)base.Copy();
      copy.started = false;
      return copy;
    }
  }

  // A sphere around the object's position.
  public class Collider : Component {
    public float radius = 1;
  }

  public class AudioClip : Object { }

  public class Texture : Object { }

  public class AudioSource : Component {
    public void PlayOneShot(AudioClip clip) => Console.WriteLine("sound " + clip.name);
  }

  public class AnimationState {
    public float speed = 1;
  }

  public class Animation : Component {
    public string clip;
    Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
    public AnimationState this[string name] => states.TryGetValue(name, out var state) ? state : states[name] = new AnimationState();
    public void Play() => Play(clip);
    public void Play(string animation) => Console.WriteLine("animation " + name + " " + animation);
    internal override Component Copy() {
      var copy = (Animation)base.Copy();
      copy.states = new Dictionary<string, AnimationState>();
      return copy;
    }
  }

  public class ParticleSystem : Component {
    public bool isPlaying, isPaused;
    public void Play() { isPlaying = true; isPaused = false; }
    public void Pause() { isPlaying = false; isPaused = true; }
  }

  public class GUITexture : Behaviour {
    public Rect pixelInset;
    public bool HitTest(Vector3 point) {
      float left = transform.position.x * Screen.width + pixelInset.x, bottom = transform.position.y * Screen.height + pixelInset.y;
      return point.x >= left && point.x < left + pixelInset.width && point.y >= bottom && point.y < bottom + pixelInset.height;
    }
  }

  public class Material {
    readonly Dictionary<string, Vector2> offsets = new Dictionary<string, Vector2>();
    public void SetTextureOffset(string propertyName, Vector2 offset) => offsets[propertyName] = offset;
    public Vector2 GetTextureOffset(string propertyName) => offsets[propertyName];
  }

  public class Renderer : Component {
    public Material material = new Material();
  }

  public class TextMesh : Component {
    public string text;
  }

  // A pinhole camera with a 60 degree vertical view.
  public class Camera : Behaviour {
    public float nearClipPlane = 0.3f;
    public static Camera main => Engine.objects.Where(o => o.tag == "MainCamera" && o.activeInHierarchy).Select(o => o.GetComponent<Camera>()).FirstOrDefault(c => c != null);
    public Ray ScreenPointToRay(Vector3 point) {
      float tan = (float)Math.Tan(30 * Mathf.Deg2Rad);
      var direction = new Vector3((point.x * 2 / Screen.width - 1) * tan * Screen.width / Screen.height, (point.y * 2 / Screen.height - 1) * tan, 1);
      // The ray starts at the camera's position, whereas Unity starts it on the near clip plane.
      return new Ray(transform.position, transform.rotation * direction);
    }
  }
}
