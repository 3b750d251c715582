// The console host: it does the engine's part for the scripts in src/. It builds the two levels in code,
// as the editor's scene files would hold them, runs the frames and takes a player's typed commands
// (see README). The stand-in's log, standard error, tells what a player would see and hear.
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Builds each level's objects in code and turns typed commands into frames. Start has to run
/// before any command, because it installs Build as the level builder that the first frame calls.
/// </summary>
public static class Host
{
	/// <summary>
	/// Reads commands until input ends or a frame has set Application.isQuitting. Each line goes
	/// through Run, which always runs at least one frame unless the game has already quit.
	/// </summary>
	static void Main()
	{
		Start();
		string line;
		while (!Application.isQuitting && (line = Console.ReadLine()) != null) Run(line);
	}

	/// <summary>Starts the game at the menu, as the player's device would.</summary>
	public static void Start()
	{
		// Build must be in place before the first frame, because Scene.Frame ends by handing the
		// pending level index to this builder.
		Application.builder = Build;
		// Cleared so that Main's read loop and Run's frame loop can go on if Start is called again
		// after a quit.
		Application.isQuitting = false;
		// This only marks level 0 as pending; nothing is built until the frame below reaches its
		// end.
		Application.LoadLevel(0);
		// This frame has no scripts yet and builds the menu only at its end, so the menu's scripts
		// get Start and their first Update in the frame that the first command runs.
		Application.RunFrame();
	}

	/// <summary>Carries out one command, then runs a frame (or a wait's frames).</summary>
	public static void Run(string line)
	{
		// Splits at the first space only, so names with spaces stay whole: "aim Main Camera" gives
		// "aim" and "Main Camera". A blank line gives a single empty word, which falls to the help
		// text.
		string[] words = line.Trim().Split(' ', 2);
		string name = words.Length > 1 ? words[1] : "";
		// Every command other than wait, even an unknown one, is followed by exactly one frame, in
		// which its effects show.
		int frames = 1;
		switch (words[0])
		{
			case "click":
				// Controls come only from active objects, in the order they were created, and
				// their IsVisible must be set. Of two with the same name the earlier wins, as with
				// Restart and Menu, which are built under both GameOver and PausePanel.
				dfControl control = Visible().FirstOrDefault(c => c.name == name);
				if (control) control.Click();
				else Console.WriteLine("no visible control " + name);
				break;
			case "key":
				// The name must parse as a KeyCode, with matching case, before it is pressed.
				// Input holds it for the next frame only.
				if (Enum.TryParse(name, out KeyCode _)) Input.Press(name);
				else Console.WriteLine("no key " + name);
				break;
			case "button":
				// Button names are not checked, since GetButtonDown accepts any string.
				Input.Press(name);
				break;
			case "aim":
			case "walk":
				// Find only sees active objects, so inactive ones such as the prefabs, or the
				// spawns before they are switched on, give "no object".
				GameObject target = GameObject.Find(name);
				if (!target) Console.WriteLine("no object " + name);
				else if (words[0] == "aim") GameObject.Find("Main Camera").transform.LookAt(target.transform.position);
				else GameObject.FindGameObjectWithTag("player").transform.position = target.transform.position;
				break;
			case "wait":
				// Seconds become frames at 30 per second, rounded: "wait 1.5" runs 45 frames, and
				// "wait 0.01" rounds to 0, so no frame runs at all.
				frames = (int)Math.Round(float.Parse(name) * 30);
				break;
			case "show":
				foreach (dfControl c in Visible())
					Console.WriteLine(c.name + (c is dfLabel label ? ": " + label.Text : c is dfProgressBar bar ? ": " + bar.Value.ToString("0.00") : ""));
				break;
			default:
				Console.WriteLine("commands: click NAME, key NAME, button NAME, aim NAME, walk NAME, wait SECONDS, show");
				break;
		}
		// Stops early once a frame quits, so the rest of a wait does not run after
		// Application.Quit.
		for (int i = 0; i < frames && !Application.isQuitting; i++) Application.RunFrame();
		if (Application.isQuitting) Console.WriteLine("quit");
	}

	/// <summary>
	/// FindObjectsOfType skips objects that are inactive or under an inactive parent, and the
	/// filter then drops controls whose IsVisible is off.
	/// </summary>
	static dfControl[] Visible() => UnityEngine.Object.FindObjectsOfType<dfControl>().Where(c => c.IsVisible).ToArray();

	/// <summary>
	/// Level 0 is the menu and any other index builds the one playable level, so LoadLevel(1) and
	/// LoadLevel(2) give the same scene.
	/// </summary>
	static void Build(int level)
	{
		if (level == 0) Menu();
		else Level();
		// This goes to standard output with the host's replies, while Load's own line goes to the
		// log on standard error.
		Console.WriteLine("level " + level + " loaded");
	}

	/// <summary>
	/// Creating the GameObject adds it to the scene at once. The position is set before the parent,
	/// and setting a parent does not move an object, so it keeps the world position given here.
	/// </summary>
	static GameObject Make(string name, float x, float y, float z, GameObject parent = null, string tag = "Untagged")
	{
		GameObject g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		if (parent) g.transform.parent = parent.transform;
		return g;
	}

	/// <summary>
	/// Any enabled box, trigger or not, can be hit by Physics.Raycast. A trigger box also sends
	/// OnTriggerEnter to its own scripts when another enabled box's position enters it.
	/// </summary>
	static GameObject Box(string name, float x, float y, float z, string tag = "Untagged", bool trigger = false, GameObject parent = null)
	{
		GameObject g = Make(name, x, y, z, parent, tag);
		g.AddComponent<BoxCollider>().isTrigger = trigger;
		return g;
	}

	/// <summary>
	/// Each control gets its own object at the origin. IsVisible decides whether show and click see
	/// it, and a parent given here hangs the control's object under that one.
	/// </summary>
	static T Ui<T>(string name, GameObject parent = null, bool visible = true, string tag = "Untagged") where T : dfControl, new()
	{
		T control = Make(name, 0, 0, 0, parent, tag).AddComponent<T>();
		control.IsVisible = visible;
		return control;
	}

	/// <summary>
	/// Puts the script on the control's own object, so messages sent to that object reach the
	/// script.
	/// </summary>
	static T Script<T>(Component control) where T : MonoBehaviour, new() => control.gameObject.AddComponent<T>();

	/// <summary>
	/// Index 0 is the "on" texture and index 1 the "off" one; Menu shows index 0 first.
	/// </summary>
	static Texture2D[] Icons(string name) => new[] { new Texture2D(name + " on"), new Texture2D(name + " off") };

	static void Menu()
	{
		GameObject camera = Make("Main Camera", 0, 1, -10);
		AudioSource music = camera.AddComponent<AudioSource>();
		music.clip = new AudioClip("menu music");
		// Playing starts, and is logged, as soon as Menu builds it, before any frame runs the
		// menu's scripts.
		music.Play();
		GameObject main = Make("Menu", 0, 0, 0);
		main.AddComponent<MainScript>();
		main.AddComponent<StartAppBackPlugin>();

		Play play = Script<Play>(Ui<dfButton>("Play"));
		play.panel = Ui<dfTextureSprite>("StartPanel");
		play.player = Ui<dfTextureSprite>("PlayerSprite");
		play.briefing = Ui<dfTextureSprite>("Briefing", null, false);
		play.label1 = Ui<dfLabel>("Mission", play.briefing.gameObject, false);
		play.label1.Text = "Blow up the tanker, then reach the portal.";
		play.label2 = Ui<dfLabel>("Controls", play.briefing.gameObject, false);
		play.label2.Text = "Fire to shoot, Relod to reload, Pause to pause.";
		// The camera is the object that holds the menu music's AudioSource.
		ReadyButton ready = Script<ReadyButton>(Ui<dfButton>("Ready", play.briefing.gameObject));
		ready.loading = Ui<dfTextureSprite>("LoadingSprite", null, false);
		ready.briefing = play.briefing;
		ready.sound = camera;

		Sound sound = Script<Sound>(Ui<dfButton>("Sound"));
		sound.text = Icons("sound");
		sound.texture = Ui<dfTextureSprite>("SoundIcon", sound.gameObject);
		sound.texture.Texture = sound.text[0];
		Music musicButton = Script<Music>(Ui<dfButton>("Music"));
		musicButton.text = Icons("music");
		musicButton.texture = Ui<dfTextureSprite>("MusicIcon", musicButton.gameObject);
		musicButton.texture.Texture = musicButton.text[0];
		musicButton.camera = camera;
		SecretButton secret = Script<SecretButton>(Ui<dfButton>("Secret"));
		secret.lbl = Ui<dfLabel>("CheatLabel", null, false);
		secret.lbl.Text = "Cheat on";
	}

	static void Level()
	{
		GameObject camera = Make("Main Camera", 0, 5, -10);
		camera.AddComponent<AudioSource>().clip = new AudioClip("level music");
		camera.AddComponent<Animation>().Play("intro");
		camera.AddComponent<Rigidbody>().isKinematic = true;

		// Prefabs sit under an inactive parent: they never run, their copies do.
		GameObject prefabs = Make("Prefabs", 0, -100, 0);
		// Only this parent is inactive; its children keep their own active flag. Instantiate
		// copies that flag and gives the copy no parent, so copies of these children run.
		prefabs.SetActive(false);
		GameObject hole = Make("BulletHole", 0, -100, 0, prefabs), flash = Make("MuzzleFlash", 0, -100, 0, prefabs);
		GameObject blood = Make("Blood", 0, -100, 0, prefabs), explosion = Make("Explosion", 0, -100, 0, prefabs);
		GameObject portal = Make("GreenPortal", 0, -100, 0, prefabs);

		// The player walks (MFPS); the model, inactive until Start, moves with it.
		GameObject mfps = Box("Player", 0, 1, 0, "player");
		GameObject model = Make("PlayerModel", 0, 1, 0, mfps);
		// PlayerHit gets no Start or Update, and messages sent to the model are dropped, until
		// something activates it.
		model.SetActive(false);
		model.AddComponent<Animator>();
		model.AddComponent<AudioSource>();
		PlayerHit hit = model.AddComponent<PlayerHit>();
		// Built under Prefabs, so this enemy stays dormant and only serves as what the spawners
		// copy. Copies keep its script fields, so each one's Enemyfacing still points at the
		// model.
		GameObject soldier = Enemy("Soldier", "enemy1", 0, -100, model, prefabs);
		soldier.AddComponent<RunTowardsPlayer>().player = model;

		Level1 level = Make("Level", 0, 0, 0).AddComponent<Level1>();
		level.camera = camera;
		level.skybox1 = new Material("day sky");
		level.skybox2 = new Material("night sky");

		// The HUD.
		dfTextureSprite target = Ui<dfTextureSprite>("Target", null, false);
		dfButton fire = Ui<dfButton>("Fire", null, false);
		Script<Fire>(fire);
		dfButton pause = Ui<dfButton>("Pause");
		// The tags given here and on the labels below are what FindGameObjectWithTag matches. That
		// call returns the first active object with the tag.
		dfButton relod = Ui<dfButton>("Relod", null, true, "relod");
		Script<dfTweenFloat>(relod);
		Script<Relod>(relod);
		Ui<dfLabel>("Bullets", null, true, "bulletl").Text = "30 X";
		Ui<dfLabel>("Time", null, true, "timelbl");
		Ui<dfLabel>("Life", null, true, "lifelbl").Text = "Life";
		hit.healthbar = Ui<dfProgressBar>("Health");
		// The health bar starts full, at 1.
		hit.healthbar.Value = 1;
		dfLabel message = Ui<dfLabel>("Message");
		Ui<dfTextureSprite>("Loading");
		dfTextureSprite complete = Ui<dfTextureSprite>("LevelComplete", null, false);
		hit.blood = Ui<dfTextureSprite>("BloodSplash", null, false);
		Script<dfTweenFloat>(hit.blood);
		hit.bloodEnd = Ui<dfTextureSprite>("BloodEnd", null, false);
		hit.gameOver = Ui<dfTextureSprite>("GameOver", null, false);
		Script<dfTweenFloat>(hit.gameOver);
		// All three buttons get the same script type; only their object names differ.
		foreach (string name in new[] { "Restart", "Menu", "Exit" })
			Script<gameOver>(Ui<dfButton>(name, hit.gameOver.gameObject));
		Ui<dfLabel>("Kills", hit.gameOver.gameObject, true, "kill");
		Ui<dfLabel>("EndText", hit.gameOver.gameObject, true, "endText");
		hit.levelcompl = complete;
		hit.target = target;
		hit.camera = camera;
		hit.audio = model.GetComponent<AudioSource>();
		hit.enemyShot = new AudioClip("enemy shot");
		hit.hitsound = new AudioClip("player hit");

		dfTextureSprite pausePanel = Ui<dfTextureSprite>("PausePanel", null, false);
		dfTextureSprite nextPage = Ui<dfTextureSprite>("NextPage", pausePanel.gameObject, false);
		// "Pause" reuses the HUD button built above instead of making a new one, so every Paused
		// script shares one panel, page, target and pause button.
		foreach (string name in new[] { "Resume", "Restart", "Menu", "Next", "Quit", "Pause" })
		{
			Paused paused = Script<Paused>(name == "Pause" ? pause : Ui<dfButton>(name, pausePanel.gameObject));
			paused.pause = pausePanel;
			paused.target = target;
			paused.text = nextPage;
			paused.paused = pause;
		}
		dfTextureSprite quit = Ui<dfTextureSprite>("QuitPrompt", null, false);
		foreach (string name in new[] { "Yes", "No" })
		{
			QuitEvemt prompt = Script<QuitEvemt>(Ui<dfButton>(name, quit.gameObject));
			prompt.panel = quit;
			prompt.traget = target;
			prompt.pause = pause;
		}

		Startlevel start = Script<Startlevel>(Ui<dfButton>("Start"));
		start.start = Ui<dfTextureSprite>("StartSprite");
		start.camera = camera;
		start.pos = Make("PlayPose", 0, 1, 0);
		start.MFPS = mfps;
		start.map_cam = Make("MapCamera", 0, 30, 0);
		// Inactive, so FindGameObjectWithTag and Find skip it until something activates it.
		start.map_cam.SetActive(false);
		start.player = model;
		start.left = Ui<dfPanel>("Left", null, false);
		start.right = Ui<dfPanel>("Right", null, false);
		start.move = Ui<dfPanel>("Move", null, false);
		start.look = Ui<dfPanel>("Look", null, false);
		start.fire = fire;
		start.target = target;

		// The level's end opens when the Tanker blows up; End comes before FireRay, which finds its portal.
		GameObject end = Box("End", 20, 1, -20, "Untagged", true);
		LevelComplete levelComplete = end.AddComponent<LevelComplete>();
		levelComplete.lvl_complete = complete;
		levelComplete.target = target;
		levelComplete.topleft = Ui<dfPanel>("TopLeft");
		levelComplete.topTight = Ui<dfPanel>("TopRight");
		levelComplete.move = Ui<dfPanel>("Joystick");
		levelComplete.fire = fire;
		levelComplete.camera = camera;
		levelComplete.pointle = Make("EndView", 20, 6, -30);
		levelComplete.partcle = portal;
		levelComplete.point = Make("PortalPoint", 20, 1, -21);

		// What is shot: enemies of each kind, the Tanker and the Barrels, each in its own line of fire.
		Enemy("Enemy", "enemy", 0, 20, model);
		Enemy("Enemy1", "enemy1", -20, 0, model).AddComponent<RunTowardsPlayer>().player = model;
		Enemy("Enemy2", "enemy2", 15, 15, model).AddComponent<RunTowardsPlayer1>().player = model;
		Enemy("Enemy17", "enemy", 0, -20, model);
		// Its position matches ExplosionPoint below. The Barrels, at (15, 1, 9), sit next to
		// ExplosionPoint1 at (15, 1, 10).
		Box("Tanker", -10, 1, 10);
		Box("Barrels", 15, 1, 9);
		// It has no BoxCollider, so Physics.Raycast never hits it; it is reached only through
		// FireRay's blast_enemy field.
		GameObject blastEnemy = Make("BlastEnemy", -11, 1, 12);
		blastEnemy.AddComponent<Rigidbody>();
		blastEnemy.AddComponent<Animation>();
		Make("AI", -11, 1, 12, blastEnemy);
		Box("Medikit", -5, 1, -5, "Untagged", true).AddComponent<Medikit>();
		Make("SpawnAmount", 0, 0, 0).AddComponent<spawnamount>();
		foreach ((string name, float x) in new[] { ("Spwan", -30f), ("Spwan1", 0f), ("Spwan2", 30f) })
			Make(name, x, 1, 50).AddComponent<spawner1>().objecttospwn = soldier;
		GameObject[] spawns = new GameObject[4];
		// i % 2 picks x and i < 2 picks z: Spawn0 is at (-40, 1, 40), Spawn1 at (40, 1, 40),
		// Spawn2 at (-40, 1, -40) and Spawn3 at (40, 1, -40).
		for (int i = 0; i < 4; i++)
		{
			spawns[i] = Make("Spawn" + i, i % 2 == 0 ? -40 : 40, 1, i < 2 ? 40 : -40);
			spawns[i].AddComponent<spawner>().objecttospwn = soldier;
			// Inactive, so spawner gets no Start or Update until one of FireRay's spawn references
			// is switched on.
			spawns[i].SetActive(false);
		}

		GameObject gun = Make("Gun", 0, 1, 0);
		FireRay ray = gun.AddComponent<FireRay>();
		ray.audio = gun.AddComponent<AudioSource>();
		ray.messagelbl = message;
		ray.player = model;
		ray.camera = camera;
		ray.expolsionPoint = Make("ExplosionPoint", -10, 1, 10);
		ray.explP = Make("ExplosionPoint1", 15, 1, 10);
		ray.explosion = explosion;
		ray.spawn = spawns[0];
		ray.spawn1 = spawns[1];
		ray.spwn2 = spawns[2];
		ray.spwn3 = spawns[3];
		ray.gunShot = new AudioClip("gunshot");
		ray.enemydie = new AudioClip("enemy dies");
		ray.relod = new AudioClip("reload");
		ray.emptyFire = new AudioClip("empty click");
		ray.reloadVoice = new AudioClip("reload voice");
		ray.muzzleflash = flash;
		ray.f_position = Make("GunPoint", 0.3f, 0.8f, 0.5f, model);
		ray.bulletHole = hole;
		ray.blood = blood;
		ray.blast_enemy = blastEnemy;
		ray.quit = quit;
		ray.target = target;
		ray.pause = pause;

		newfiringscript firing = camera.AddComponent<newfiringscript>();
		firing.camera = camera;
		firing.bulletHole = hole;
	}

	/// <summary>
	/// Every enemy is a solid box with an AI child at its own position, which Enemyfacing looks up
	/// by name in Start. Within 8 units it faces the player and shoots once a second. A player 5
	/// units away gets onFarHit, and one within 3 units gets onHit.
	/// </summary>
	static GameObject Enemy(string name, string tag, float x, float z, GameObject player, GameObject parent = null)
	{
		GameObject enemy = Box(name, x, 1, z, tag, false, parent);
		enemy.AddComponent<Animation>();
		Make("AI", x, 1, z, enemy);
		Enemyfacing facing = enemy.AddComponent<Enemyfacing>();
		facing.player = player;
		facing.near = 3;
		facing.far = 8;
		facing.rate = 1;
		return enemy;
	}
}
