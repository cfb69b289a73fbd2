/*
 * Drives the gameplay scene through the Play base class's text commands, then checks score, lives,
 * enemies, bullets, waves, pause, camera view and game over through scene objects and static
 * fields. Each test first clicks the play button and waits four seconds. Spawn copies an enemy
 * prefab out of a public field on the spawn point's spawnEnemy5 component, found by reflection, so
 * the enemy name must match a field name exactly. Count tallies whole printed lines, such as sound
 * events. Tests run one at a time, each with a fresh host and its own settings file, because the
 * game keeps static state.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class GamePlayTests : Play {
  /// <summary>
  /// Clicking play and waiting four seconds gives the menu's fly-off time to finish loading the
  /// gameplay level before any test body runs.
  /// </summary>
  public GamePlayTests() => Do("click PlayBt", "wait 4");

  static GameObject Spawn(string enemy, float x, float y) {
    // A name that is not a field of spawnEnemy5 makes GetField return null, so GetValue throws.
    var prefab = typeof(spawnEnemy5).GetField(enemy).GetValue(Find("EnemySpawnPoint").GetComponent<spawnEnemy5>());
    // A z of 30 matches the depth asserted below for the ship and for enemies the waves drop.
    return (GameObject)UnityEngine.Object.Instantiate((GameObject)prefab, new Vector3(x, y, 30), Quaternion.identity);
  }

  static GameObject BulletPrefab => Find("SpaceShip").GetComponent<Gun>()._BulletPrefab;
  /// <summary>
  /// Only active objects tagged Enemy count, so destroyed or hidden enemies drop out.
  /// </summary>
  static GameObject[] Enemies() => Engine.objects.Where(o => o.tag == "Enemy" && o.activeInHierarchy).ToArray();
  /// <summary>
  /// Names with no active object are skipped, leaving the shown ones in argument order.
  /// </summary>
  static GameObject[] Shown(params string[] names) => names.Select(Find).Where(o => o != null).ToArray();
  /// <summary>
  /// The line is a regular expression anchored to each line, so "sound ShootBullet" matches whole
  /// lines only; three such lines give 3.
  /// </summary>
  static int Count(string printed, string line) => Regex.Matches(printed, "^" + line + "$", RegexOptions.Multiline).Count;

  [Fact]
  public void TheGameStartsWithScoreLivesABackgroundMusicAndTheThirdPersonView() {
    Assert.Equal("0", Text("Score"));
    Assert.Equal("5", Text("Lives"));
    // Exactly one of the four backgrounds is active at the start.
    var background = Assert.Single(Shown("BG1", "BG2", "BG3", "BG4")).transform;
    float y = background.position.y;
    Do("wait 1");
    // The background scrolls down 100 units per second, checked to one decimal place.
    Assert.Equal(y - 100, background.position.y, 1);
    // Setting y to 901 and stepping briefly is expected to send it back up to y 2100, so the
    // scroll wraps.
    background.position = new Vector3(0, 901, 100);
    Do("wait 0.02");
    Assert.Equal(new Vector3(0, 2100, 100), background.position);
    Assert.Single(Shown("MS1", "MS2", "MS3"));
    Assert.Equal(new[] { "MSGamePlay" }, Shown("MSGamePlay", "MSGameOver").Select(o => o.name));
    // True means the third-person view, which goes with a background x scale of 50.
    Assert.True(camGPControl._changeView);
    Assert.Equal(new Vector3(50, 10, 10), background.localScale);
  }

  [Fact]
  public void TiltFliesAndBanksTheShipWithinItsBounds() {
    var ship = Find("SpaceShip").transform;
    // Tilting right for 0.2 s moves the ship right and banks it between 1 and 50 degrees.
    Do("tilt 1 0", "wait 0.2");
    Assert.True(ship.position.x > 0);
    Assert.InRange(ship.eulerAngles.y, 1, 50);
    Do("wait 2");
    // Two more seconds pin it at the right and top bounds, x 27 and y 8.
    Assert.Equal(new Vector3(27, 8, 30), ship.position);
    Do("tilt -1 -2", "wait 3");
    // Tilting left and down pins it at x -27 and y -20, banked to 310 degrees.
    Assert.Equal(new Vector3(-27, -20, 30), ship.position);
    Assert.Equal(310, ship.eulerAngles.y, 0);
  }

  [Fact]
  public void AFingerOnTheLowerHalfFiresBulletsThatFlyUpToTheirRange() {
    // A touch at screen y 100 is in the lower half and fires five shots in one second.
    Assert.Equal(5, Count(Do("touch 240 100", "wait 1"), "sound ShootBullet"));
    // The lowest bullet is the most recently fired one.
    var newest = All("Bullet(Clone)").OrderBy(b => b.transform.position.y).First().transform;
    float y = newest.position.y;
    Do("wait 0.1");
    // A rise of 3.5 units in 0.1 s means bullets climb 35 units per second.
    Assert.Equal(y + 3.5f, newest.position.y, 2);
    Do("wait 1");
    // Every live bullet lies between y 8 and 40, so bullets past their range are gone.
    Assert.All(All("Bullet(Clone)"), b => Assert.InRange(b.transform.position.y, 8, 40));
    Do("lift", "wait 1.2");
    Assert.Empty(All("Bullet(Clone)"));
    // A touch at y 500 is in the upper half and fires nothing.
    Assert.Equal(0, Count(Do("touch 240 500", "wait 1"), "sound ShootBullet"));
  }

  [Fact]
  public void ShootingAnEnemyScoresAndRammingTheShipCostsALife() {
    // The rock sits straight above the ship at x 0, in the line of fire, and dies from one hit.
    var rock = Spawn("_SpaceRock", 0, 30);
    Assert.Equal(1, Count(Do("touch 240 100", "wait 1", "lift"), "sound Explosion"));
    Assert.Equal(1, Score._Score);
    Assert.DoesNotContain(rock, Engine.objects);
    Assert.NotEmpty(All("Explosion(Clone)"));
    Assert.NotEmpty(All("BulletPar(Clone)"));
    // An enemy at y 9 hits the ship, explodes and takes one life, from 5 to 4.
    Spawn("_ClassCar", 0, 9);
    Assert.Equal(1, Count(Do("wait 0.1"), "sound Explosion"));
    Assert.Equal(4, Lives._Lives);
    // Touching a _Guitar gives the life back, from 4 to 5.
    Spawn("_Guitar", 0, 9);
    Do("wait 0.1");
    Assert.Equal(5, Lives._Lives);
    // An enemy placed at y -29 is expected to be removed within 0.2 s.
    var low = Spawn("_Samurai", 20, -29);
    Do("wait 0.2");
    Assert.DoesNotContain(low, Engine.objects);
  }

  [Theory]
  [InlineData("_SpaceRock", 1, 1, 0)]
  [InlineData("_Alien", 4, 2, 0)]
  [InlineData("_ClassCar", 5, 3, 0)]
  [InlineData("_Samurai", 5, 4, 0)]
  [InlineData("_EnemyShootAble", 4, 5, 0)]
  [InlineData("_Guitar", 4, 0, 1)]
  public void EachEnemyTakesItsHitsAndGivesItsReward(string enemy, int hits, int points, int lives) {
    // The track is read first because a _Guitar kill steps it with track % 3 + 1, mapping 1 to 2,
    // 2 to 3 and 3 to 1.
    int track = ChooseMSGamePlay._chooseMS;
    var target = Spawn(enemy, 20, 20);
    for (int hit = 0; hit < hits; hit++) {
      Assert.Contains(target, Engine.objects);
      // Each bullet is created on the target so it hits at once, and the 0.04 s wait lets the hit
      // count before the next one.
      UnityEngine.Object.Instantiate(BulletPrefab, target.transform.position, Quaternion.identity);
      Do("wait 0.04");
    }
    // The data give hits needed, points gained and lives gained; for example _Alien takes 4 hits
    // and gives 2 points.
    Assert.DoesNotContain(target, Engine.objects);
    Assert.Equal(points, Score._Score);
    Assert.Equal(5 + lives, Lives._Lives);
    Assert.Equal(lives == 0 ? track : track % 3 + 1, ChooseMSGamePlay._chooseMS);
  }

  [Fact]
  public void AShootingEnemyFiresThreeBulletsThatCostLives() {
    // A shooter at y 25 fires a middle, a left and a right bullet within 0.1 s.
    Spawn("_EnemyShootAble", 0, 25);
    Do("wait 0.1");
    foreach (var bullet in new[] { "EnemyBulletM(Clone)", "EnemyBulletL(Clone)", "EnemyBulletR(Clone)" })
      Assert.Single(All(bullet));
    Assert.Contains("sound ShootBullet", Do("wait 0.5"));
    // At least one enemy bullet reaches the ship within half a second.
    Assert.True(Lives._Lives < 5);
  }

  [Fact]
  public void TheFirstWaveDropsAnEnemyEveryTwoSeconds() {
    // At score 0 the first wave is enabled and drops its first enemy by 0.6 s.
    Do("wait 0.6");
    Assert.True(Find("EnemySpawnPoint").GetComponent<spawnEnemy1>().enabled);
    var first = Assert.Single(Enemies()).transform.position;
    Assert.InRange(first.x, -30, 29);
    Assert.InRange(first.y, 58, 60);
    Assert.Equal(30, first.z);
    // One enemy at 2.5 s and two at 2.7 s put the second drop about two seconds after the first.
    Do("wait 1.9");
    Assert.Single(Enemies());
    Do("wait 0.2");
    Assert.Equal(2, Enemies().Length);
  }

  [Theory]
  [InlineData(4, 1)]
  [InlineData(5, 2)]
  [InlineData(14, 2)]
  [InlineData(15, 3)]
  [InlineData(29, 3)]
  [InlineData(30, 4)]
  [InlineData(39, 4)]
  [InlineData(40, 5)]
  public void TheScorePicksTheWave(int score, int wave) {
    // After the static score is set, 1.1 s is enough to switch waves; 14 gives wave 2 and 15 gives
    // wave 3, so the steps fall at 5, 15, 30 and 40.
    Score._Score = score;
    Do("wait 1.1");
    var spawnPoint = Find("EnemySpawnPoint");
    Behaviour[] waves = { spawnPoint.GetComponent<spawnEnemy1>(), spawnPoint.GetComponent<spawnEnemy2>(),
      spawnPoint.GetComponent<spawnEnemy3>(), spawnPoint.GetComponent<spawnEnemy4>(), spawnPoint.GetComponent<spawnEnemy5>() };
    // Wave numbers are 1-based indexes into waves, and only that one component may be enabled.
    Assert.Equal(new[] { wave }, Enumerable.Range(1, 5).Where(n => waves[n - 1].enabled));
  }

  [Fact]
  public void TheSpaceKeyAddsAPoint() {
    Do("key Space");
    Assert.Equal(1, Score._Score);
    Assert.Equal("1", Text("Score"));
  }

  [Fact]
  public void PauseHoldsEverythingStillUntilResumed() {
    // A spark copied from the bullet prefab's _bulletPar lets the test check that particles pause.
    var spark = BulletPrefab.GetComponent<Bullet>()._bulletPar;
    UnityEngine.Object.Instantiate(spark, Vector3.zero, Quaternion.identity);
    var samurai = Spawn("_Samurai", -20, 40);
    // Tilting and firing keep things moving, so the pause has motion to stop.
    Do("tilt 1 0", "touch 240 100", "wait 0.5");
    Assert.Equal("sound Button\n", Do("click PauseBt"));
    Assert.Equal(new[] { "ResumeText", "MainMenu" }, Shown("PauseText", "ResumeText", "MainMenu", "MSGamePlay").Select(o => o.name));
    Assert.True(Assert.Single(All("BulletPar(Clone)")).GetComponent<ParticleSystem>().isPaused);
    // The samurai's run animation is held by a speed of 0.
    Assert.Equal(0, samurai.GetComponent<Samurai>()._dokebimusai.animation["run"].speed);
    Vector3[] Places() => Engine.objects.Where(o => o.name != "EnemySpawnPoint").Select(o => o.transform.position).ToArray();
    var still = Places();
    // While paused, two seconds print nothing and move nothing.
    Assert.Equal("", Do("wait 2"));
    Assert.Equal(still, Places());
    // Only the start is checked because resuming may print more in the same step.
    Assert.StartsWith("sound Button\n", Do("click PauseBt"));
    Assert.Equal(new[] { "PauseText", "MSGamePlay" }, Shown("PauseText", "ResumeText", "MainMenu", "MSGamePlay").Select(o => o.name));
    Do("wait 0.1");
    Assert.NotEqual(still, Places());
  }

  [Fact]
  public void TappingTheShipSwitchesTheView() {
    var camera = Camera.main.transform;
    var background = Shown("BG1", "BG2", "BG3", "BG4")[0].transform;
    // A tap at y 400 lands on the ship and switches to the overhead camera within 3 s, with a
    // background x scale of 10.
    Do("touch 240 400", "lift", "wait 3");
    Assert.False(camGPControl._changeView);
    Assert.InRange((camera.position - Find("CamAbove").transform.position).magnitude, 0, 0.5f);
    Assert.Equal(new Vector3(10, 10, 10), background.localScale);
    Do("touch 240 100", "wait 2");
    // In the overhead view bullets stay between y 8 and 30, a shorter range than the 40 of the
    // third-person view.
    Assert.All(All("Bullet(Clone)"), b => Assert.InRange(b.transform.position.y, 8, 30));
    Do("lift", "touch 240 400", "lift", "wait 3");
    Assert.True(camGPControl._changeView);
    Assert.InRange((camera.position - Find("Cam3rd").transform.position).magnitude, 0, 0.5f);
    Assert.Equal(new Vector3(50, 10, 10), background.localScale);
  }

  [Fact]
  public void LosingTheLastLifeEndsTheGameAndSavesTheBestScore() {
    var ship = Find("SpaceShip");
    var place = ship.transform.position;
    var alien = Spawn("_Alien", 20, 40);
    // With score 7 and one life, the car spawned just above the ship rams it and ends the game.
    Score._Score = 7;
    Lives._Lives = 1;
    Spawn("_ClassCar", place.x, place.y + 1);
    Do("wait 0.1");
    Assert.False(ship.activeSelf);
    var blast = Find("SpaceShipExplosion");
    Assert.Equal((place, 9), (blast.transform.position, blast.layer));
    // Game over also destroys the alien, which makes two explosions.
    Assert.DoesNotContain(alien, Engine.objects);
    Assert.Equal(2, All("Explosion(Clone)").Length);
    Assert.Equal(new[] { "MainMenu", "PlayAgain", "GameOver", "HighScore", "MSGameOver" },
      Shown("EnemySpawnPoint", "GunBt", "PauseBt", "MSGamePlay", "MainMenu", "PlayAgain", "GameOver", "HighScore", "MSGameOver").Select(o => o.name));
    Assert.Equal("7", Text("HighScore"));
    // Reloading the settings file shows the best score was written to it, not only held in memory.
    PlayerPrefs.Load(prefs);
    Assert.Equal(7, PlayerPrefs.GetInt("_highScore"));
    // A negative lives value is shown as 0.
    Lives._Lives = -1;
    Do("wait 0.02");
    Assert.Equal("0", Text("Lives"));
  }

  [Fact]
  public void PlayAgainRestartsTheGameAndMainMenuLeavesIt() {
    Score._Score = 3;
    // Zero lives ends the game within 0.1 s and shows PlayAgain.
    Lives._Lives = 0;
    Do("wait 0.1");
    // PlayAgain reloads GamePlay, which resets the score to 0 and lives to 5.
    Assert.Equal("sound Button\nlevel GamePlay\n", Do("click PlayAgain"));
    Do("wait 0.1");
    Assert.Equal(("0", "5"), (Text("Score"), Text("Lives")));
    // Pausing first brings up the MainMenu button, which the pause test shows.
    Do("click PauseBt");
    Assert.Equal("sound Button\nlevel MainMenu\n", Do("click MainMenu"));
    Assert.NotNull(Find("PlayBt"));
  }
}
