using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Starts the game as the example does, with a saved-settings file of its own, and types commands into it.
public abstract class Play : IDisposable {
  protected readonly StringWriter output = new StringWriter(), errors = new StringWriter();
  /// <summary>
  /// Each test gets its own saved-settings file, deleted in Dispose.
  /// </summary>
  protected readonly string prefs = Path.GetTempFileName();

  protected Play() {
    Console.SetOut(output);
    Console.SetError(errors);
    PlayerPrefs.Load(prefs);
    Host.Start();
  }

  // Types the commands and returns what the game printed meanwhile.
  protected string Do(params string[] commands) {
    // Cleared first, so only the output of these commands is returned.
    output.GetStringBuilder().Clear();
    foreach (var command in commands) Host.Command(command);
    return output.ToString();
  }

  protected static GameObject Find(string name) => GameObject.Find(name);
  protected static string Text(string name) => Find(name).GetComponent<TextMesh>().text;
  protected static GameObject[] All(string name) => Engine.objects.Where(o => o.name == name && o.activeInHierarchy).ToArray();

  public void Dispose() => File.Delete(prefs);
}
