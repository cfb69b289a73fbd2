/*
 * Checks the main-menu scene that the Play base class starts before each test. Some tests feed
 * console lines to Host.Main through a StringReader and read its replies back from the output
 * writer. Others compare the events printed by single commands. The errors writer holds the fade
 * colours the game logs. The tests cover the play button's fly-off, the camera pages, storing and
 * resetting the best score, spinning models, swiping, the fade and the quit key.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class MainMenuTests : Play {
  [Fact]
  public void TheGameStartsInTheMenuAndAnswersAWrongCommandInOneLine() {
    // Each bad line, whether an unknown verb, an absent object or an unreadable wait, gets exactly
    // one line of reply.
    Console.SetIn(new StringReader("look\nfly\nclick Nothing\nwait soon\n"));
    Host.Main();
    // look lists active objects with their positions.
    Assert.Contains("\nPlayBt (0.0, -2.0, 0.0)\n", output.ToString());
    Assert.EndsWith("\nunknown command: fly\nno active object Nothing\ncannot do: wait soon\n", output.ToString());
  }

  [Fact]
  public void PlayTurnsTheShipFliesOffAndStartsTheGame() {
    Do("wait 9");
    Assert.Equal("sound Button\n", Do("click PlayBt"));
    var ship = Find("SpaceShip");
    // Clicking stops the RotateShip spin and turns the ship to about (355, 200, 218) degrees.
    Assert.False(ship.GetComponent<RotateShip>().enabled);
    var angles = ship.transform.eulerAngles;
    Assert.Equal((355f, 200f, 218f), (MathF.Round(angles.x), MathF.Round(angles.y), MathF.Round(angles.z)));
    Assert.Equal("animation SpaceShip fly\n", Do("wait 0.6"));
    // The fade's alpha has only just started to rise, between 0.001 and 0.1.
    Assert.InRange(Find("MoveShipSound").GetComponent<FAdeCameraOut>().currentColor.a, 0.001f, 0.1f);
    Assert.Equal("level GamePlay\n", Do("wait 3"));
    Assert.NotNull(Find("Score"));
  }

  [Fact]
  public void MenuButtonsMoveTheCameraToTheirPage() {
    // Each button moves the camera to its page's x at y 1 and z -10, and BackToMain returns it to
    // x 0.
    foreach (var (button, x) in new[] { ("HighScoreBt", 40), ("BackToMain", 0), ("CreditBt", 60), ("HowToplayBt", 100) }) {
      Assert.Equal("sound Button\n", Do("click " + button));
      Assert.Equal(new Vector3(x, 1, -10), Camera.main.transform.position);
    }
  }

  [Fact]
  public void TheSavedBestScoreIsShownAfterARestartAndCanBeReset() {
    // The score is written and reloaded before the restart, so the menu has to read it from the
    // settings file.
    PlayerPrefs.SetInt("_highScore", 12);
    PlayerPrefs.Load(prefs);
    Host.Start();
    Do("wait 0.1");
    Assert.Equal("12", Text("ShowHighScore"));
    // Resetting writes 0 back to the file too, as the reload below shows.
    Assert.Equal("sound Button\n", Do("press ResetHighScore"));
    Assert.Equal("0", Text("ShowHighScore"));
    PlayerPrefs.Load(prefs);
    Assert.Equal(0, PlayerPrefs.GetInt("_highScore"));
  }

  [Fact]
  public void FacebookOpensTheStudioPage() =>
    Assert.Equal("sound Button\nopen http://facebook.com/ExampleGameStudio/\n", Do("click FaceBookBt"));

  [Fact]
  public void ModelsSpinAndStopWhilePressed() {
    Do("wait 1");
    // After one second the idle spin has turned the ship and the car to 310 degrees about y.
    Assert.Equal(310, Find("SpaceShip").transform.eulerAngles.y, 1);
    Assert.Equal(310, Find("ClassicCar").transform.eulerAngles.y, 1);
    foreach (var model in new[] { "SpaceShip", "EnemyShip", "ClassicCar" }) {
      // Pressing a model holds its rotation, and after release it turns again within 0.1 s.
      Do("press " + model);
      var turn = Find(model).transform.rotation;
      Do("wait 1");
      Assert.Equal(turn, Find(model).transform.rotation);
      Do("release", "wait 0.1");
      Assert.NotEqual(turn, Find(model).transform.rotation);
    }
    Assert.Equal("animation Samurai idle\n", Do("press Samurai"));
    Assert.Equal("animation Samurai run\n", Do("release"));
  }

  [Fact]
  public void SwipingTurnsTheViewAndTheCameraFollows() {
    // Dragging 10 right and 5 down turns SwipeObj to 359 about x and 358 about y, and the camera
    // follows within 3 s.
    Do("touch 100 100", "drag 10 -5");
    var turned = Find("SwipeObj").transform.eulerAngles;
    Assert.Equal(359, turned.x, 2);
    Assert.Equal(358, turned.y, 2);
    Do("lift", "wait 3");
    Assert.Equal(358, Camera.main.transform.eulerAngles.y, 1);
  }

  [Fact]
  public void TheMenuFadesInAndThePlayTextureMoves() {
    Do("wait 1.5");
    // At 1.5 s the logged fade alpha is about half, and by 3.02 s it reaches zero.
    Assert.EndsWith("RGBA(0.000, 0.000, 0.000, 0.507)\n", errors.ToString());
    // The play button's texture has scrolled 0.3 in x after 1.5 s.
    Assert.Equal(0.3f, Find("PlayBt").GetComponent<Renderer>().material.GetTextureOffset("_MainTex").x, 3);
    Do("wait 1.52");
    Assert.EndsWith("RGBA(0.000, 0.000, 0.000, 0.000)\n", errors.ToString());
    // Reloading the menu starts the fade again from full black.
    Application.LoadLevel("MainMenu");
    Do("wait 0.04");
    Assert.EndsWith("RGBA(0.000, 0.000, 0.000, 1.000)\n", errors.ToString());
  }

  [Fact]
  public void TheBackKeyQuitsTheProgram() {
    // Escape quits at once, so the look after it is never answered.
    Console.SetIn(new StringReader("key Escape\nlook\n"));
    Host.Main();
    Assert.Equal("quit\n", output.ToString());
  }
}
