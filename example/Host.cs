// The host's part, which Unity plays on a phone: loads "MainMenu", then plays the scenes from typed commands.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host {
  /// <summary>
  /// Object found by the last Press. It is kept across commands so that a later "release" sends
  /// OnMouseUp to it, and Release and Start clear it.
  /// </summary>
  static GameObject pressed;

  public static void Main() {
    // Settings must be loaded before the first frame, because GetInt reads the dictionary that
    // Load fills.
    PlayerPrefs.Load("playerprefs.txt");
    Start();
    // Commands run until input ends or a script calls Application.Quit.
    string line;
    while (!Engine.quit && (line = Console.ReadLine()) != null) Command(line);
  }

  public static void Start() {
    Engine.scenes["MainMenu"] = Scenes.MainMenu;
    Engine.scenes["GamePlay"] = Scenes.GamePlay;
    pressed = null;
    Engine.Start("MainMenu");
  }

  public static void Command(string line) {
    // Repeated spaces give no empty words. A blank line gives no words at all, so FirstOrDefault
    // is null and the default case answers.
    var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    // Each of these only prints "cannot do": a missing word (IndexOutOfRangeException), a bad
    // number (FormatException), or an unknown key or absent finger (ArgumentException).
    try {
      switch (words.FirstOrDefault()) {
        case "wait": Engine.Run(Number(words[1])); break;
        // OnMouseUp follows only when the object was found, and each half takes one frame.
        case "click": if (Press(words[1])) Release(); break;
        case "press": Press(words[1]); break;
        case "release": Release(); break;
        case "touch":
          var position = new Vector2(Number(words[1]), Number(words[2]));
          Input.touches.Clear();
          Input.touches.Add(new Touch { phase = TouchPhase.Began, position = position });
          Rest();
          break;
        case "drag":
          var finger = Input.touches[0];
          // Example: with a finger at (100, 200), "drag 10 -5" gives deltaPosition (10, -5) and
          // position (110, 195).
          finger.deltaPosition = new Vector2(Number(words[1]), Number(words[2]));
          finger.position += finger.deltaPosition;
          finger.phase = TouchPhase.Moved;
          Rest();
          break;
        case "lift":
          Input.touches[0].phase = TouchPhase.Ended;
          Engine.Frame();
          // Scripts see Ended for exactly one frame; after that the finger is gone and touchCount
          // is 0.
          Input.touches.Clear();
          break;
        case "tilt": Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0); break;
        case "key":
          // For example, "key Space" makes GetKeyDown true for one frame, then GetKeyUp true for
          // the next.
          var key = Enum.Parse<KeyCode>(words[1]);
          Input.keyDown = key;
          Engine.Frame();
          Input.keyDown = null;
          Input.keyUp = key;
          Engine.Frame();
          Input.keyUp = null;
          break;
        case "look":
          foreach (var o in Engine.objects.Where(o => o.activeInHierarchy))
            Console.WriteLine((o.name + " " + o.transform.position + " " + o.GetComponent<TextMesh>()?.text).TrimEnd());
          break;
        default: Console.WriteLine("unknown command: " + line); break;
      }
    } catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException) {
      Console.WriteLine("cannot do: " + line);
    }
  }

  /// <summary>
  /// The invariant culture makes "0.5" parse the same way under every system locale.
  /// </summary>
  static float Number(string word) => float.Parse(word, CultureInfo.InvariantCulture);

  // A finger's Began or Moved lasts one frame, then it rests.
  static void Rest() {
    Engine.Frame();
    Input.touches[0].phase = TouchPhase.Stationary;
  }

  static bool Press(string name) {
    // Find skips inactive objects, so a hidden button cannot be pressed.
    pressed = GameObject.Find(name);
    if (pressed == null) {
      Console.WriteLine("no active object " + name);
      return false;
    }
    Engine.Send(pressed, "OnMouseDown");
    Engine.Frame();
    return true;
  }

  static void Release() {
    if (pressed != null) Engine.Send(pressed, "OnMouseUp");
    pressed = null;
    Engine.Frame();
  }
}
