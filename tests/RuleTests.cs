/*
 * Checks the game's numeric rules from inside level 1: three bullets per Fire press, a reload
 * flash that starts when three bullets remain, how many hits each target takes, and which hint the
 * end screen shows for a kill count.
 */
using UnityEngine;
using Xunit;

/// <summary>The rules that play rests on: the magazine, the hits each target takes, the end-screen hint.</summary>
public class RuleTests : HostTest
{
	/// <summary>
	/// The base constructor runs first, so the game is already started when Level runs.
	/// </summary>
	public RuleTests() => Level();

	static string Bullets => Text("Bullets");
	/// <summary>
	/// An enemy's AI child goes inactive when it dies; this must be read before the body is
	/// removed, or Find throws.
	/// </summary>
	static bool Dead(string enemy) => !Find<Transform>(enemy).FindChild("AI").gameObject.activeSelf;

	[Fact]
	public void TenShotsAMagazineHitOrMissThenOnlyEmptyClicks()
	{
		dfTweenFloat flash = Find<dfTweenFloat>("Relod");
		for (int i = 0; i < 8; i++) Run("aim EndView", "click Fire");
		Assert.Equal("6 X", Bullets);
		Assert.False(flash.IsPlaying);
		Run("click Fire");
		Assert.True(flash.IsPlaying);
		// The tenth press empties the magazine; the eleventh only plays an empty click, giving ten
		// gunshots in all.
		Run("aim Tanker", "click Fire", "wait 0.5", "click Fire");
		Assert.Equal("0 X", Bullets);
		Assert.Equal(10, Count("Gun plays gunshot"));
		Assert.Equal(1, Count("Gun plays empty click"));
		Assert.Equal(1, Count("Gun plays reload voice"));
		Run("click Relod", "wait 3.5");
		Assert.Equal("30 X", Bullets);
	}

	[Fact]
	public void EachTargetTakesItsNumberOfHits()
	{
		Run("aim Enemy1", "click Fire");
		Assert.True(Dead("Enemy1"));
		Run("aim Enemy2", "click Fire");
		Assert.True(Dead("Enemy2"));
		Run("aim Enemy", "click Fire");
		Assert.False(Dead("Enemy"));
		Run("click Fire");
		Assert.True(Dead("Enemy"));
		Run("aim Barrels", "click Fire");
		Assert.True(GameObject.Find("Barrels"));
		Run("click Fire");
		Assert.False(GameObject.Find("Barrels"));
		// Barrels dies on its second hit and leaves Spawn0, but unlike the Tanker it does not
		// enable the End collider.
		Assert.True(GameObject.Find("Spawn0") && !Find<BoxCollider>("End").enabled);
	}

	[Fact]
	public void TheHintFollowsTheKillCount()
	{
		string[] hints = { "Foucs more on your Enemies", "You are almost there", "Inches close to Victoy" };
		// Boundaries at 5/6 and 10/11 kills: up to 5 gives the first hint, 6 to 10 the second, 11
		// and above the third.
		foreach ((int kills, string hint) in new[] { (0, hints[0]), (5, hints[0]), (6, hints[1]), (10, hints[1]), (11, hints[2]), (16, hints[2]), (17, hints[2]) })
		{
			Enemyfacing.killed_enemies = kills;
			Run("wait 0.1");
			Assert.Equal(hint, Text("EndText"));
		}
	}
}
