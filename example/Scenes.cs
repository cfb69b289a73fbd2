// The host's scene builders: what Unity's scenes "MainMenu" and "GamePlay" hold, made from the scripts in src/.
// Textures and sounds are blank placeholders that carry only their names.
using UnityEngine;

public static class Scenes {
  /// <summary>
  /// A positive radius adds a Collider sphere, which Physics.Raycast and the frame's overlap test
  /// both see. With radius 0 the object has no collider.
  /// </summary>
  static GameObject Make(string name, float x = 0, float y = 0, float z = 0, float radius = 0, bool active = true) {
    var made = new GameObject(name);
    made.transform.position = new Vector3(x, y, z);
    if (radius > 0) made.AddComponent<Collider>().radius = radius;
    made.SetActive(active);
    return made;
  }

  /// <summary>
  /// The parent setter keeps world position, so the child stays at the world origin. Every parent
  /// passed here also sits there, so the child starts on its parent and then moves with it.
  /// </summary>
  static GameObject Child(string name, GameObject parent) {
    var child = Make(name);
    child.transform.parent = parent.transform;
    return child;
  }

  /// <summary>
  /// TextMesh.text starts null, so "look" prints only the name and position until a script sets the
  /// text.
  /// </summary>
  static GameObject Text(string name, bool active = true) {
    var text = Make(name, active: active);
    text.AddComponent<TextMesh>();
    return text;
  }

  // Prefabs are kept inactive; Instantiate makes active copies.
  static GameObject Prefab(string name, float radius, string tag = "Untagged") {
    var prefab = Make(name, radius: radius, active: false);
    // Clone copies tag and layer, so every copy of an enemy prefab keeps "Enemy".
    prefab.tag = tag;
    return prefab;
  }

  static GameObject Particles(string name) {
    // Radius 0 means particle prefabs have no collider, so their copies never take part in
    // overlaps or raycasts.
    var particles = Prefab(name, 0);
    particles.AddComponent<ParticleSystem>();
    particles.AddComponent<PlayPauseParticle>();
    return particles;
  }

  /// <summary>
  /// The name is all a clip carries; AudioSource.PlayOneShot prints it as "sound Button".
  /// </summary>
  static AudioClip Clip(string name) => new AudioClip { name = name };

  /// <summary>
  /// Objects join Engine.objects in the order they are made here. That is the order in which each
  /// frame runs their scripts and Find searches them.
  /// </summary>
  public static void MainMenu() {
    var swipe = Make("SwipeObj").AddComponent<SwipeCam>();
    var camera = Make("Main Camera", 0, 1, -10);
    camera.tag = "MainCamera";
    camera.AddComponent<Camera>();
    camera.AddComponent<CamFollow>()._SwipeObj = swipe.transform;
    camera.AddComponent<FadeCameraIn>().fadeTexture = new Texture();

    var speaker = Make("ButtonSound");
    speaker.AddComponent<AudioSource>();
    var sound = speaker.AddComponent<ButtonSound>();
    sound._buttonSound = Clip("Button");

    // This object is inactive, so its scripts get no Awake, Start or Update until something
    // activates it.
    var moveShipSound = Make("MoveShipSound", active: false);
    moveShipSound.AddComponent<AudioSource>();
    moveShipSound.AddComponent<FAdeCameraOut>().fadeTexture = new Texture();
    var ship = Make("SpaceShip", 0, 1, 0, 1);
    ship.AddComponent<Animation>().clip = "fly";
    var shipGo = ship.AddComponent<SpaceShipGo>();
    shipGo._RotateShip = ship.AddComponent<RotateShip>();
    shipGo._MoveShipSound = moveShipSound;

    // Spheres of radius 1 overlap only when their centres are under 2 apart. The bottom row, 2
    // apart, never overlaps. PlayBt and CreditBt are 1 apart, so both get OnTriggerEnter in the
    // first frame.
    var play = Make("PlayBt", 0, -2, 0, 1);
    play.AddComponent<Renderer>();
    play.AddComponent<MoveBtTexture>();
    var playBt = play.AddComponent<PlayBt>();
    playBt._SpaceShipGo = shipGo;
    playBt._ButtonSound = sound;
    Make("HighScoreBt", -2, -3, 0, 1).AddComponent<HighScoreBt>()._ButtonSound = sound;
    Make("CreditBt", 0, -3, 0, 1).AddComponent<CreditBt>()._ButtonSound = sound;
    Make("HowToplayBt", 2, -3, 0, 1).AddComponent<HowToplayBt>()._ButtonSound = sound;
    Make("FaceBookBt", 2, 3, 0, 1).AddComponent<FaceBookBt>()._ButtonSound = sound;
    Make("BackToMain", 40, -3, 0, 1).AddComponent<BackToMain>()._ButtonSound = sound;
    Make("ResetHighScore", 42, -3, 0, 1).AddComponent<ResetHighScore>()._ButtonSound = sound;
    // The component's transform is its object's transform, so this moves the ShowHighScore object
    // itself.
    Text("ShowHighScore").AddComponent<ShowHighScore>().transform.position = new Vector3(40, 1, 0);

    Make("EnemyShip", -3, 1, 0, 1).AddComponent<RotateEnemyShip>();
    Make("ClassicCar", 3, 1, 0, 1).AddComponent<RotateClassicCar>();
    var samurai = Make("Samurai", 0, 1, 3, 1);
    samurai.AddComponent<Animation>().clip = "idle";
    samurai.AddComponent<TouchSamurai>();
    Make("QuitAndroid").AddComponent<QuitAndroid>();
  }

  public static void GamePlay() {
    var music = Make("MSGamePlay");
    var tracks = music.AddComponent<ChooseMSGamePlay>();
    // These are three track children of MSGamePlay. Activating or hiding the parent covers all
    // three, because activeInHierarchy checks parents.
    tracks._MS1 = Child("MS1", music);
    tracks._MS2 = Child("MS2", music);
    tracks._MS3 = Child("MS3", music);
    var speaker = Make("SoundManager");
    speaker.AddComponent<AudioSource>();
    var sound = speaker.AddComponent<SoundManager>();
    sound._MSGamePlay = music;
    sound._MSGameOver = Make("MSGameOver");
    sound._ShootBullet = Clip("ShootBullet");
    sound._Explosion = Clip("Explosion");
    sound._Button = Clip("Button");

    // One spark prefab and one explosion prefab are shared by every bullet and enemy below.
    var spark = Particles("BulletPar");
    var explosion = Particles("Explosion");
    var bullet = Prefab("Bullet", 0.5f);
    bullet.AddComponent<Bullet>()._bulletPar = spark;
    var rock = Prefab("SpaceRock", 2, "Enemy");
    rock.AddComponent<SpaceRockMom>()._explosion = explosion;
    // Instantiate clones children too and repoints their parent at the copy, so each rock copy
    // brings its own Rock.
    Child("Rock", rock).AddComponent<SpaceRockChild>();
    var alien = Prefab("Alien", 2, "Enemy");
    alien.AddComponent<Alien>()._explosion = explosion;
    var car = Prefab("ClassCar", 2, "Enemy");
    car.AddComponent<ClassicsCar>()._explosion = explosion;
    var samurai = Prefab("Samurai", 2, "Enemy");
    var samuraiScript = samurai.AddComponent<Samurai>();
    samuraiScript._explosion = explosion;
    // The child is cloned in the same Instantiate call, so each Samurai copy's _dokebimusai is
    // repointed to that copy's own child, not to this prefab's child.
    samuraiScript._dokebimusai = Child("Dokebimusai", samurai);
    samuraiScript._dokebimusai.AddComponent<Animation>().clip = "run";
    var guitar = Prefab("Guitar", 2, "Enemy");
    guitar.AddComponent<Guitar>()._explosion = explosion;
    var shooter = Prefab("EnemyShootAble", 2, "Enemy");
    shooter.AddComponent<EnemyShootableMovement>()._explosion = explosion;
    // The three bullet prefabs are separate objects, not children. Shooter copies therefore keep
    // pointing at these shared prefabs, just as the enemies do with _explosion.
    var fire = shooter.AddComponent<autoShoot>();
    fire._bulletM = Prefab("EnemyBulletM", 0.5f);
    fire._bulletM.AddComponent<EnemyBulletM>()._bulletPar = spark;
    fire._bulletL = Prefab("EnemyBulletL", 0.5f);
    fire._bulletL.AddComponent<EnemyBulletL>()._bulletPar = spark;
    fire._bulletR = Prefab("EnemyBulletR", 0.5f);
    fire._bulletR.AddComponent<EnemyBulletR>()._bulletPar = spark;

    // Enemies fall from y 60 onto the plane z 30 where the ship flies.
    var spawnPoint = Make("EnemySpawnPoint", 0, 60, 30);
    spawnPoint.AddComponent<EnemySpawnPointManager>();
    var wave1 = spawnPoint.AddComponent<spawnEnemy1>();
    wave1._SpaceRock = rock; wave1._Alien = alien;
    var wave2 = spawnPoint.AddComponent<spawnEnemy2>();
    wave2._SpaceRock = rock; wave2._Alien = alien; wave2._ClassCar = car;
    var wave3 = spawnPoint.AddComponent<spawnEnemy3>();
    wave3._SpaceRock = rock; wave3._Alien = alien; wave3._ClassCar = car; wave3._Samurai = samurai;
    var wave4 = spawnPoint.AddComponent<spawnEnemy4>();
    wave4._SpaceRock = rock; wave4._Alien = alien; wave4._ClassCar = car; wave4._Samurai = samurai; wave4._Guitar = guitar;
    var wave5 = spawnPoint.AddComponent<spawnEnemy5>();
    wave5._SpaceRock = rock; wave5._Alien = alien; wave5._ClassCar = car; wave5._Samurai = samurai; wave5._Guitar = guitar;
    wave5._EnemyShootAble = shooter;
    // All five wave scripts start disabled. A frame skips disabled behaviours, so none of them
    // starts or updates until it is enabled.
    wave1.enabled = wave2.enabled = wave3.enabled = wave4.enabled = wave5.enabled = false;

    var gunBt = Make("GunBt", 0.5f, 0.5f);
    // HitTest reads the position as screen fractions, so the left edge is 0.5 × 480 + pixelInset.x
    // = 240 + inset. pixelInset starts all zero, so the hit rectangle is empty until it is set.
    gunBt.AddComponent<GUITexture>();
    gunBt.AddComponent<GunBT>();
    var ship = Make("SpaceShip", 0, 0, 30, 2);
    ship.tag = "SpaceShip";
    var control = ship.AddComponent<PlayerControl>();
    var gun = ship.AddComponent<Gun>();
    gun._BulletPrefab = bullet;
    gun._GunBt = gunBt;

    // Both views look at the ship's resting place (0, 8, 30); the game starts in the third-person view.
    var camAbove = Make("CamAbove", 0, 8, -40);
    // Euler(-45, 0, 0) turns forward (0, 0, 1) into (0, 0.71, 0.71). From (0, -22, 0), 30 units
    // along z reaches y 8, giving (0, 8, 30). CamAbove is unturned and looks straight down z at
    // that same point.
    var cam3rd = Make("Cam3rd", 0, -22, 0);
    cam3rd.transform.rotation = Quaternion.Euler(-45, 0, 0);
    var camera = Make("Main Camera", 0, -22, 0);
    // The rotation is a struct copy, not a reference, so later turns of Cam3rd do not turn the
    // camera.
    camera.transform.rotation = cam3rd.transform.rotation;
    camera.tag = "MainCamera";
    camera.AddComponent<Camera>();
    var cameraMove = camera.AddComponent<camGPMove>();
    cameraMove._CamAbove = camAbove.transform;
    cameraMove._Cam3rd = cam3rd.transform;
    var view = camera.AddComponent<camGPControl>();

    var backgrounds = new GameObject[4];
    for (int i = 0; i < 4; i++) {
      backgrounds[i] = Make("BG" + (i + 1), 0, 1500, 100, active: false);
      backgrounds[i].AddComponent<MoveBG>();
      backgrounds[i].AddComponent<scaleBG>();
    }
    var backgroundManager = Make("BGManager").AddComponent<BGManager>();
    backgroundManager._BG1 = backgrounds[0];
    backgroundManager._BG2 = backgrounds[1];
    backgroundManager._BG3 = backgrounds[2];
    backgroundManager._BG4 = backgrounds[3];

    Text("Score").AddComponent<Score>();
    Text("Lives").AddComponent<Lives>();
    var highScore = Text("HighScore", false);
    highScore.AddComponent<HighScore>();
    // Inactive objects cannot be found by name, so "press MainMenu" or "press PlayAgain" answers
    // "no active object" until the game shows them.
    var mainMenu = Make("MainMenu", active: false);
    mainMenu.AddComponent<MainMenuBt>();
    var playAgain = Make("PlayAgain", active: false);
    playAgain.AddComponent<PlayAgain>();
    var pause = Make("PauseBt").AddComponent<PausePlay>();
    pause._PlayerControl = control;
    pause._camGPControl = view;
    pause._PauseText = Make("PauseText");
    pause._ResumeText = Make("ResumeText", active: false);
    pause._MainMenu = mainMenu;

    // GameManager is made last among the objects with scripts, so its GameOver script runs after
    // every other script made here in each pass of a frame.
    var gameOver = Make("GameManager").AddComponent<GameOver>();
    gameOver._spaceShip = ship;
    gameOver._spaceShipExplosion = Make("SpaceShipExplosion");
    gameOver._enemySpawnPoint = spawnPoint;
    gameOver._GunBt = gunBt;
    gameOver._PauseBt = pause.gameObject;
    gameOver._MainMenu = mainMenu;
    gameOver._PlayAgain = playAgain;
    gameOver._GameOver = Make("GameOver", active: false);
    gameOver._HighScore = highScore;
  }
}
