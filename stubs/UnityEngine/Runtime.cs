// Stand-in for the Unity engine (UnityEngine): time, screen, input, application, saved settings, physics and the
// player loop (Engine) through which the host loads a scene and steps frames.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine {

  public static class Time {
    /// <summary>
    /// Each frame is a fixed 0.02 s step, so "wait 1" runs 50 frames; Unity's deltaTime varies with
    /// real frame time.
    /// </summary>
    public static float deltaTime = 0.02f, time;
  }

  // A 480 x 800 phone.
  public static class Screen {
    public static int width = 480, height = 800;
  }

  public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

  /// <summary>
  /// Touch is a class here, unlike Unity's struct, so a Touch taken from GetTouch changes when the
  /// host moves the finger.
  /// </summary>
  public class Touch {
    public TouchPhase phase;
    public Vector2 position, deltaPosition;
  }

  public enum KeyCode { Space, Escape }

  // The host sets the fingers, the accelerometer and the key that goes down or up in a frame.
  public static class Input {
    public static readonly List<Touch> touches = new List<Touch>();
    public static Vector3 acceleration;
    public static KeyCode? keyDown, keyUp;
    public static int touchCount => touches.Count;
    public static Touch GetTouch(int index) => touches[index];
    public static bool GetKeyDown(KeyCode key) => keyDown == key;
    public static bool GetKeyUp(KeyCode key) => keyUp == key;
  }

  public enum RuntimePlatform { Android }

  public static class Application {
    public static RuntimePlatform platform => RuntimePlatform.Android;
    public static void Quit() { Console.WriteLine("quit"); Engine.quit = true; }
    public static void OpenURL(string url) => Console.WriteLine("open " + url);
    public static void LoadLevel(string name) { Console.WriteLine("level " + name); Engine.level = name; }
  }

  // Keys and values in a small text file that the host names, so they outlive the program.
  public static class PlayerPrefs {
    static string file;
    static Dictionary<string, int> keys;
    public static void Load(string path) {
      file = path;
      keys = File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();
    }
    public static int GetInt(string key) => keys.TryGetValue(key, out var value) ? value : 0;
    /// <summary>
    /// The whole file is rewritten on every SetInt, while Unity holds changes until
    /// PlayerPrefs.Save or quit.
    /// </summary>
    public static void SetInt(string key, int value) {
      keys[key] = value;
      File.WriteAllLines(file, keys.Select(k => k.Key + "=" + k.Value));
    }
  }

  public static class Physics {
    // The nearest collider sphere on the ray.
    public static bool Raycast(Ray ray, out RaycastHit hit, float distance) {
      hit = default;
      foreach (var collider in Engine.Colliders()) {
        var toCentre = collider.transform.position - ray.origin;
        float along = Vector3.Dot(toCentre, ray.direction), inside = collider.radius * collider.radius - Vector3.Dot(toCentre, toCentre) + along * along;
        if (inside < 0 || along + Math.Sqrt(inside) < 0) continue;
        // A ray starting inside a sphere hits it at distance 0 here, whereas Unity's Raycast
        // ignores colliders that contain its origin.
        float at = Math.Max(along - (float)Math.Sqrt(inside), 0);
        if (at <= distance) { distance = at; hit.collider = collider; }
      }
      return hit.collider != null;
    }
  }

  public static class Debug {
    public static void DrawRay(Vector3 start, Vector3 direction, Color color) { }
  }

  public static class GUI {
    public static Color color;
    public static void DrawTexture(Rect position, Texture image) { }
  }

  public class WaitForSeconds {
    internal readonly float seconds;
    public WaitForSeconds(float seconds) { this.seconds = seconds; }
  }

  // The player loop: the host names its scene builders, loads one and steps frames.
  public static class Engine {
    public static readonly List<GameObject> objects = new List<GameObject>();
    public static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
    public static bool quit;
    internal static string level;
    static int frames;
    static readonly List<(MonoBehaviour owner, IEnumerator routine, float until)> routines = new List<(MonoBehaviour, IEnumerator, float)>();
    static readonly HashSet<GameObject> destroyed = new HashSet<GameObject>();
    static HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
    static readonly Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();

    public static void Start(string scene) {
      Time.time = frames = 0;
      quit = false;
      Input.touches.Clear();
      Input.acceleration = Vector3.zero;
      Input.keyDown = Input.keyUp = null;
      Load(scene);
    }

    static void Load(string scene) {
      level = null;
      objects.Clear();
      routines.Clear();
      destroyed.Clear();
      contacts.Clear();
      scenes[scene]();
    }

    public static void Run(float seconds) {
      for (int left = (int)Math.Round(seconds / Time.deltaTime); left > 0 && !quit; left--) Frame();
    }

    public static void Frame() {
      Time.time = ++frames * Time.deltaTime;
      var now = objects.ToArray();
      // Each script's Start follows its own Awake at once, so a Start can run before another new
      // script's Awake; Unity runs all Awakes first.
      foreach (var behaviour in Behaviours(now).Where(b => !b.started)) {
        behaviour.started = true;
        Call(behaviour, "Awake");
        Call(behaviour, "Start");
      }
      // FixedUpdate runs exactly once per frame, after Update, whereas Unity runs it on its own
      // fixed step before Update, zero or more times a frame.
      foreach (var message in new[] { "Update", "FixedUpdate", "LateUpdate", "OnGUI" })
        foreach (var behaviour in Behaviours(now).Where(b => b.started)) Call(behaviour, message);

      foreach (var routine in routines.ToArray()) {
        var owner = routine.owner.gameObject;
        if (destroyed.Contains(owner) || !objects.Contains(owner) || !owner.activeInHierarchy) routines.Remove(routine);
        else if (Time.time + 1e-4f >= routine.until) {
          routines.Remove(routine);
          Resume(routine.owner, routine.routine);
        }
      }

      var colliders = Colliders().ToArray();
      var touching = new HashSet<(Collider, Collider)>();
      for (int i = 0; i < colliders.Length; i++)
        for (int j = i + 1; j < colliders.Length; j++) {
          Collider a = colliders[i], b = colliders[j];
          if ((a.transform.position - b.transform.position).magnitude >= a.radius + b.radius) continue;
          // Any two overlapping colliders trigger here, whereas Unity needs a trigger collider and
          // a Rigidbody.
          touching.Add((a, b));
          if (contacts.Contains((a, b)) || destroyed.Contains(a.gameObject) || destroyed.Contains(b.gameObject)) continue;
          Send(a.gameObject, "OnTriggerEnter", b);
          Send(b.gameObject, "OnTriggerEnter", a);
        }
      contacts = touching;

      objects.RemoveAll(destroyed.Contains);
      destroyed.Clear();
      if (level != null) Load(level);
    }

    // Sends a message (OnMouseDown, OnTriggerEnter, ...) to the object's behaviours.
    public static void Send(GameObject target, string message, params object[] args) {
      foreach (var behaviour in target.components.OfType<MonoBehaviour>().ToArray()) Call(behaviour, message, args);
    }

    static IEnumerable<MonoBehaviour> Behaviours(GameObject[] list) =>
      list.SelectMany(o => o.components.OfType<MonoBehaviour>()).Where(b => b.enabled && b.gameObject.activeInHierarchy);

    // As in Unity, a script's exception is logged and the frame goes on.
    static void Call(MonoBehaviour behaviour, string name, params object[] args) {
      var key = (behaviour.GetType(), name);
      if (!methods.TryGetValue(key, out var method))
        methods[key] = method = key.Item1.GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
      try { method?.Invoke(behaviour, args); }
      catch (TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    // Runs the routine up to its next yield; WaitForSeconds resumes it after that much game time, anything else next frame.
    internal static void Resume(MonoBehaviour owner, IEnumerator routine) {
      if (routine.MoveNext())
        routines.Add((owner, routine, Time.time + ((routine.Current as WaitForSeconds)?.seconds ?? Time.deltaTime / 2)));
    }

    internal static void Destroy(GameObject target) {
      destroyed.Add(target);
      foreach (var child in target.Children()) Destroy(child);
    }

    internal static IEnumerable<Collider> Colliders() =>
      objects.Where(o => o.activeInHierarchy && !destroyed.Contains(o)).Select(o => o.collider).Where(c => c != null);
  }
}
