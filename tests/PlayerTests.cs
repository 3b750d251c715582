/*
 * Drives the game end to end: each test starts it at the menu through Host, feeds text commands
 * such as "click Fire", "aim Tanker", "walk End", "wait 2" or "key Escape" to Host.Run one at a
 * time, then asserts on scene objects, static game flags and the captured error log. Tests share
 * static game state and the console, which is why parallel test runs are disabled for the whole
 * assembly. Level chains the three menu clicks that end in level 1 with the HUD up.
 */
using System;
using System.IO;
using System.Linq;
using Heyzap;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts the game at the menu through the host, as a player does, with the log kept.</summary>
public abstract class HostTest
{
	/// <summary>
	/// Holds everything written to standard error during one test; xUnit builds a new instance per
	/// test, so Count never sees lines from another test.
	/// </summary>
	readonly StringWriter log = new StringWriter();

	protected HostTest()
	{
		// Redirected before Host.Start so lines written while starting are counted too; standard
		// output goes to a throwaway writer.
		Console.SetError(log);
		Console.SetOut(new StringWriter());
		// As at a fresh start of the program: a quit prompt that the last run left open is gone.
		Paused.ispaused = false;
		Host.Start();
	}

	protected static void Run(params string[] lines)
	{
		// Each command runs to completion before the next, so a "wait" placed between two commands
		// separates them in game time.
		foreach (string line in lines) Host.Run(line);
	}

	/// <summary>
	/// Menu, briefing, then the loaded level: Play hides the start panel, Ready loads level 1,
	/// Start shows the HUD.
	/// </summary>
	protected static void Level() => Run("click Play", "click Ready", "click Start");
	/// <summary>
	/// GameObject.Find returns null for an absent name, so this throws there; tests that check an
	/// object is gone call GameObject.Find directly.
	/// </summary>
	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();
	/// <summary>
	/// IsVisible also checks every enclosing dfControl, so a control inside a hidden panel reads as
	/// hidden.
	/// </summary>
	protected static bool Visible(string name) => Find<dfControl>(name).IsVisible;
	protected static string Text(string name) => Find<dfLabel>(name).Text;
	/// <summary>
	/// Matches whole lines after trimming, so "Tanker" is not counted inside a longer line such as
	/// "Gun plays gunshot".
	/// </summary>
	protected int Count(string line) => log.ToString().Split('\n').Count(l => l.Trim() == line);
}

/// <summary>What a player does, run from the host and checked on the game's own state.</summary>
public class PlayerTests : HostTest
{
	/// <summary>
	/// The bar clamps its value to 0..1, so damage past empty reads as exactly 0.
	/// </summary>
	static float Health => Find<dfProgressBar>("Health").Value;
	/// <summary>
	/// Unity appends "(Clone)" to instantiated copies, so this counts only spawned soldiers, not
	/// ones placed in the scene.
	/// </summary>
	static int Soldiers => UnityEngine.Object.FindObjectsOfType<Enemyfacing>().Count(e => e.name == "Soldier(Clone)");

	/// <summary>
	/// The constructor already started the game once; the flags are spoiled and Start is run again
	/// to show it resets them.
	/// </summary>
	[Fact]
	public void MenuStartStartsAdsSoundMusicAndTimeWithTheCheatOff()
	{
		Sound.sound = Music.music = false;
		SecretButton.check = true;
		Time.timeScale = 0;
		HZVideoAd.show();
		Host.Start();
		Assert.True(Sound.sound && Music.music && !SecretButton.check && Time.timeScale == 1);
		Assert.True(HZVideoAd.isAvailable());
	}

	[Fact]
	public void PlayShowsTheBriefing()
	{
		Run("click Play");
		Assert.False(Visible("StartPanel") || Visible("PlayerSprite"));
		Assert.True(Visible("Briefing") && Visible("Mission") && Visible("Controls") && Visible("Ready"));
	}

	[Fact]
	public void ReadyLoadsTheLevelAfterAnInterstitial()
	{
		dfControl loading = Find<dfControl>("LoadingSprite");
		AudioSource music = Find<AudioSource>("Main Camera");
		Run("click Play", "click Ready");
		Assert.True(loading.IsVisible);
		Assert.Equal(1, Count("Heyzap interstitial ad shown"));
		Assert.Equal(1, Application.loadedLevel);
		Assert.False(music.isPlaying);
	}

	/// <summary>
	/// Two clicks restore sound; the third mutes it, and a shot in the level still spends three
	/// bullets while logging no gunshot.
	/// </summary>
	[Fact]
	public void SoundMutesOnOddClicks()
	{
		Run("click Sound", "click Sound");
		Assert.True(Sound.sound);
		Assert.Equal("sound on", Find<dfTextureSprite>("SoundIcon").Texture.name);
		Run("click Sound");
		Assert.Equal("sound off", Find<dfTextureSprite>("SoundIcon").Texture.name);
		Level();
		Run("aim Tanker", "click Fire");
		Assert.Equal("27 X", Text("Bullets"));
		Assert.Equal(0, Count("Gun plays gunshot"));
	}

	[Fact]
	public void MusicStopsOnOddClicksAndTheLevelFollows()
	{
		Run("click Music");
		Assert.False(Find<AudioSource>("Main Camera").isPlaying);
		Run("click Music");
		Assert.True(Find<AudioSource>("Main Camera").isPlaying && Music.music);
		Run("click Music", "click Play", "click Ready", "wait 0.1");
		Assert.False(Find<AudioSource>("Main Camera").isPlaying);
	}

	/// <summary>
	/// Six clicks do nothing; the seventh turns the cheat on and an eighth leaves it on, so 13
	/// seconds beside Enemy2 empties health without a game over.
	/// </summary>
	[Fact]
	public void TheSeventhSecretClickTurnsTheCheatOnAndDeathOff()
	{
		for (int i = 0; i < 6; i++) Run("click Secret");
		Assert.False(SecretButton.check || Visible("CheatLabel"));
		Run("click Secret", "click Secret");
		Assert.True(SecretButton.check && Visible("CheatLabel"));
		Level();
		// The same 13 seconds next to Enemy2 end the game in GameOverRestartsTheLevelOrExits,
		// which makes this a fair check of the cheat.
		Run("walk Enemy2", "wait 13");
		Assert.Equal(0, Health);
		Assert.False(Visible("GameOver") || PlayerHit.over);
	}

	[Fact]
	public void BackShowsTheLoadedAdThenQuits()
	{
		Run("key Escape");
		Assert.Equal(1, Count("StartApp back ad shown"));
		Assert.False(Application.isQuitting);
		Run("key Escape");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void StartShowsTheHudAndPutsTheCameraInPlay()
	{
		Level();
		// Exactly one of the two skyboxes is chosen per level start.
		Assert.Equal(1, Count("skybox day sky") + Count("skybox night sky"));
		Assert.False(Visible("Start") || Visible("StartSprite"));
		Assert.True(Visible("Left") && Visible("Right") && Visible("Move") && Visible("Look") && Visible("Fire") && Visible("Target"));
		Transform camera = GameObject.Find("Main Camera").transform;
		Assert.Equal(0, Vector3.Distance(camera.position, GameObject.Find("PlayPose").transform.position));
		Assert.Equal("Player", camera.parent.name);
		Assert.True(GameObject.Find("PlayerModel") && GameObject.Find("MapCamera"));
		Assert.True(Find<Animator>("PlayerModel").GetBool("active"));
	}

	/// <summary>
	/// Each press spends three bullets: two presses take 30 to 24; Enemy survives its first hit
	/// with its AI child active and is removed about four seconds after the second.
	/// </summary>
	[Fact]
	public void FireShootsOncePerPressAndAnEnemyDiesOnTheSecondHit()
	{
		Level();
		Run("aim Enemy17", "click Fire", "aim Enemy", "click Fire");
		Assert.Equal("24 X", Text("Bullets"));
		Assert.True(GameObject.Find("BulletHole(Clone)") && GameObject.Find("MuzzleFlash(Clone)"));
		Assert.True(Find<Transform>("Enemy").FindChild("AI").gameObject.activeSelf);
		Run("click Fire");
		Assert.True(Find<Animation>("Enemy").IsPlaying("Daying_on_back"));
		Assert.False(Find<Transform>("Enemy").FindChild("AI").gameObject.activeSelf);
		Run("wait 4.1");
		Assert.False(GameObject.Find("Enemy"));
	}

	/// <summary>
	/// Shots at EndView hit nothing but still spend bullets, so ten presses empty the magazine; the
	/// reload takes three seconds, with Fire doing nothing at one second and the count back to 30
	/// at 3.1.
	/// </summary>
	[Fact]
	public void ReloadRefillsAfterThreeSeconds()
	{
		Level();
		for (int i = 0; i < 10; i++) Run("aim EndView", "click Fire");
		Run("click Relod", "wait 1", "click Fire");
		Assert.Equal("0 X", Text("Bullets"));
		Run("wait 2.1");
		Assert.Equal("30 X", Text("Bullets"));
		Run("click Fire");
		Assert.Equal("27 X", Text("Bullets"));
	}

	[Fact]
	public void TheTankerBlowsUpOnItsThirdHitAndTheAlertTypesItself()
	{
		Level();
		Run("aim Tanker", "click Fire", "click Fire");
		Assert.True(GameObject.Find("Tanker"));
		Run("click Fire", "wait 1.5");
		Assert.False(GameObject.Find("Tanker"));
		Assert.True(Find<BoxCollider>("End").enabled && GameObject.Find("GreenPortal(Clone)"));
		// The Tanker's death spawns four soldiers, one more than Enemy17 wakes.
		Assert.Equal(4, Soldiers);
		Assert.Equal("     Enemy Alert", Text("Message"));
		Run("wait 5");
		Assert.False(Visible("Message"));
	}

	[Fact]
	public void Enemy17WakesTheThreeSpawnersOnce()
	{
		Level();
		// The first hit on Enemy17 wakes three soldiers; the second hit adds none.
		Run("aim Enemy17", "click Fire", "wait 0.1");
		Assert.Equal(3, Soldiers);
		Run("click Fire", "wait 0.1");
		Assert.Equal(3, Soldiers);
	}

	[Fact]
	public void EnemiesChargeWhenShotAtAndShootInRange()
	{
		Level();
		Run("aim Enemy", "click Fire", "wait 1");
		Assert.True(Find<Animation>("Enemy1").IsPlaying("Fire_Runing") && Find<Animation>("Enemy2").IsPlaying("Fire_Runing"));
		Assert.True(Find<Transform>("Enemy1").position.x > -19);
		Run("walk ExplosionPoint1");
		// One hit at ExplosionPoint1 costs 0.05 health, compared to three decimal places; standing
		// at Enemy2 for half a second brings it to 0.85.
		Assert.Equal(0.95f, Health, 3);
		Assert.True(Visible("BloodSplash"));
		Run("wait 0.6");
		Assert.False(Visible("BloodSplash"));
		Run("walk Enemy2", "wait 0.5");
		Assert.Equal(0.85f, Health, 3);
		Run("walk Spwan", "wait 0.5");
		Assert.True(Find<Animation>("Enemy1").IsPlaying("Fire_Runing"));
	}

	[Fact]
	public void TheMedikitRefillsHealthAndGoes()
	{
		Level();
		Run("walk ExplosionPoint1", "walk Medikit");
		Assert.Equal(1, Health);
		Run("wait 0.1");
		Assert.False(GameObject.Find("Medikit"));
	}

	[Fact]
	public void ZeroHealthEndsTheGameWithTheKillCountAndOneVideoAd()
	{
		Level();
		Run("aim Enemy1", "click Fire", "walk Enemy2");
		while (Health > 0) Run("wait 0.1");
		// One more step after health reaches zero, the loading panel is up; it is gone two seconds
		// later, when the end screen, the hint for one kill and a single video ad are checked.
		Run("wait 0.1");
		Assert.True(LevelComplete.LoadingPanel.activeSelf);
		Run("wait 2");
		Assert.False(LevelComplete.LoadingPanel.activeSelf);
		Assert.True(Visible("GameOver") && Visible("BloodEnd") && PlayerHit.over);
		Assert.Equal("1", Text("Kills"));
		Assert.Equal("Foucs more on your Enemies", Text("EndText"));
		Assert.Equal(1, Count("Heyzap video ad shown"));
		Run("click Menu");
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void TheEndOpensOnlyAfterTheTankerAndCompletesTheLevelWithOneAd()
	{
		Level();
		// The End trigger does nothing until the Tanker's death enables its collider.
		Run("walk End", "wait 0.5");
		Assert.False(Visible("LevelComplete"));
		Run("aim Tanker", "click Fire", "click Fire", "click Fire", "walk PortalPoint", "walk End");
		Assert.True(Visible("LevelComplete") && LevelComplete.LoadingPanel.activeSelf);
		Assert.False(Visible("Fire") || Visible("Target") || Visible("TopLeft") || Visible("TopRight") || Visible("Joystick"));
		Run("wait 2");
		Assert.False(LevelComplete.LoadingPanel.activeSelf);
		Assert.Equal(1, Count("Unity ad shown"));
	}

	[Fact]
	public void PauseStopsTimeAndResumeRestartsIt()
	{
		Level();
		Run("click Pause");
		Assert.True(Time.timeScale == 0 && Paused.ispaused && Visible("PausePanel"));
		Assert.False(Visible("Target") || Visible("Pause") || Find<AudioSource>("Main Camera").enabled);
		// Pausing shows one Unity ad as well as stopping time and hiding the HUD.
		Assert.Equal(1, Count("Unity ad shown"));
		Run("click Resume");
		Assert.True(Time.timeScale == 1 && Visible("Target") && Visible("Pause") && Find<AudioSource>("Main Camera").enabled);
		Assert.False(Visible("PausePanel") || Paused.ispaused);
	}

	[Fact]
	public void EscapeInTheLevelAsksBeforeQuitting()
	{
		Level();
		Run("key Escape");
		Assert.True(Time.timeScale == 0 && Visible("QuitPrompt"));
		Run("click No");
		Assert.True(Time.timeScale == 1 && Visible("Target"));
		Assert.False(Visible("QuitPrompt") || Paused.ispaused);
		Run("key Escape", "click Yes");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void Fire1LogsWhatItHitsAndLeavesAShortLivedHole()
	{
		Level();
		// Fire1 writes the hit object's name as its own log line; the hole it leaves is gone
		// within 0.4 seconds.
		Run("aim Tanker", "button Fire1");
		Assert.Equal(1, Count("Tanker"));
		Assert.True(GameObject.Find("BulletHole(Clone)"));
		Run("wait 0.4");
		Assert.False(GameObject.Find("BulletHole(Clone)"));
	}

	[Fact]
	public void GameOverRestartsTheLevelOrExits()
	{
		Level();
		Run("walk Enemy2", "wait 13", "click Restart");
		// The log covers the whole test, so the first Level and the restart give two loads; after
		// a restart only Start is needed.
		Assert.Equal(2, Count("level 1 loaded"));
		Run("click Start", "walk Enemy2", "wait 13", "click Exit");
		Assert.True(Application.isQuitting);
	}

	[Fact]
	public void ThePauseMenuShowsTheNextPageRestartsGoesToTheMenuAndQuits()
	{
		Level();
		Run("click Pause", "click Next");
		Assert.True(Visible("NextPage"));
		Run("click Restart");
		Assert.True(Time.timeScale == 1 && !Paused.ispaused);
		Assert.Equal(2, Count("level 1 loaded"));
		Run("click Start", "click Pause", "click Menu", "wait 0.1");
		Assert.True(Application.loadedLevel == 0 && Time.timeScale == 1);
		Level();
		Run("click Pause", "click Quit");
		Assert.True(Application.isQuitting);
	}
}
