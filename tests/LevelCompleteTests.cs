/*
 * Tests LevelComplete by playing the engine's part: Finish sets the static level name, build index
 * and prefs, builds fresh objects and delivers the car's contact through SendMessage. Tests then
 * move the game clock with Time.Advance to release the results coroutine. They check each object's
 * activeSelf and the PlayerPrefs values. The constructor redirects the console into a StringWriter
 * so tests can look for the interstitial line. Dispose drains the clock and restores the console.
 * PlayerPrefs and Time are static and shared, so Finish sets every pref a test reads.
 */
using System;
using System.IO;
using MadLevelManager;
using UnityEngine;
using Xunit;

/// <summary>
/// Drives the real LevelComplete as the example does: attached with AddComponent, the contact
/// delivered with SendMessage, the game clock moved on. One class, so that the tests share the
/// engine's static state one at a time.
/// </summary>
public class LevelCompleteTests : IDisposable
{
	private static readonly string[] Cars = { "Ferrari", "Lamborghni", "Car3" };

	/// <summary>
	/// Index 3 is left out: the last test expects a finish at index 3 to change no prefs. The
	/// first-clear test pairs these with its bonuses by position.
	/// </summary>
	private static readonly int[] Indices = { 2, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14 };

	private GameObject finish;

	private LevelComplete script;

	private readonly TextWriter console = Console.Out;

	private readonly StringWriter output = new StringWriter();

	/// <summary>
	/// Catches what the script and the ad stand-in print.
	/// </summary>
	public LevelCompleteTests()
	{
		Console.SetOut(this.output);
	}

	/// <summary>
	/// Lets every results coroutine that a test started run out before the next test.
	/// </summary>
	public void Dispose()
	{
		// A test that stops the clock early, such as at 6 s, leaves the results coroutine waiting;
		// seven more seconds passes its due time, so it resumes here and not inside the next test.
		Time.Advance(7f);
		Console.SetOut(this.console);
	}

	/// <summary>
	/// Loads the level at that build index on the given prefs, not yet completed, with a new finish
	/// and new objects as a level load gives, and lets the car touch the finish.
	/// </summary>
	private void Finish(string car, int index, int unlocked, int score)
	{
		Application.loadedLevel = index;
		MadLevel.currentLevelName = "Level" + index;
		// The flag is reset because an earlier test in the same run may already have stored 1 for
		// this level.
		PlayerPrefs.SetInt(MadLevel.currentLevelName + "_completed", 0);
		PlayerPrefs.SetInt("NoOfLevelsUnlocked", unlocked);
		PlayerPrefs.SetInt("TotalScore", score);
		this.finish = new GameObject("Finish");
		this.script = this.finish.AddComponent<LevelComplete>();
		this.script.LevelTime = new GameObject("LevelTime");
		this.script.CanvasBtns = new GameObject("CanvasBtns");
		this.script.Camerarotate1 = new GameObject("Camerarotate1");
		this.script.Camerarotate2 = new GameObject("Camerarotate2");
		this.script.Camerarotate3 = new GameObject("Camerarotate3");
		this.script.levelcompletedpanel = new GameObject("levelcompletedpanel");
		// Only LevelTime and CanvasBtns start on, matching the example's starting state.
		this.script.Camerarotate1.SetActive(false);
		this.script.Camerarotate2.SetActive(false);
		this.script.Camerarotate3.SetActive(false);
		this.script.levelcompletedpanel.SetActive(false);
		this.finish.SendMessage("OnCollisionEnter", new Collision(new GameObject(car)));
	}

	private static void AssertPrefs(int unlocked, int score)
	{
		Assert.Equal(unlocked, PlayerPrefs.GetInt("NoOfLevelsUnlocked"));
		Assert.Equal(score, PlayerPrefs.GetInt("TotalScore"));
	}

	[Fact]
	public void FinishHidesTimerAndButtonsTurnsTheCameraAndRecordsTheFirstClear()
	{
		this.Finish("Ferrari", 2, 0, 0);

		Assert.False(this.script.LevelTime.activeSelf);
		Assert.False(this.script.CanvasBtns.activeSelf);
		Assert.True(this.script.Camerarotate1.activeSelf);
		Assert.False(this.script.levelcompletedpanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2_completed"));
		// From 0 unlocked and 0 score, a first clear of index 2 is expected to store the index, 2,
		// as the count and add the 500 bonus.
		AssertPrefs(2, 500);
	}

	[Fact]
	public void ResultsComeSevenSecondsLaterWithAnInterstitial()
	{
		this.Finish("Ferrari", 2, 0, 0);
		// Advance resumes only routines due at or before its end, so nothing due at 7 s can run
		// yet; the next call reaches 7 s.
		Time.Advance(6f);
		Assert.True(this.script.Camerarotate1.activeSelf);
		Assert.False(this.script.levelcompletedpanel.activeSelf);
		Assert.False(this.script.CanvasBtns.activeSelf);
		Assert.DoesNotContain("Interstitial", this.output.ToString());

		Time.Advance(1f);
		Assert.False(this.script.Camerarotate1.activeSelf);
		Assert.False(this.script.Camerarotate2.activeSelf);
		Assert.False(this.script.Camerarotate3.activeSelf);
		Assert.True(this.script.levelcompletedpanel.activeSelf);
		Assert.True(this.script.CanvasBtns.activeSelf);
		Assert.Contains("Interstitial ad shown", this.output.ToString());
	}

	[Theory]
	[InlineData("Ferrari")]
	[InlineData("Lamborghni")]
	[InlineData("Car3")]
	public void ASecondContactInTheSameRaceAddsNoScoreAndNoSecondResults(string car)
	{
		this.Finish(car, 2, 2, 100);
		Time.Advance(3f);
		this.finish.SendMessage("OnCollisionEnter", new Collision(new GameObject(car)));
		// With the count already at 2, this is a replay: 100 + 250 = 350, and the second contact
		// adds nothing more.
		AssertPrefs(2, 350);

		Time.Advance(7f);
		// Splitting on the message gives two parts when it appears exactly once.
		Assert.Equal(2, this.output.ToString().Split("Interstitial ad shown").Length);
	}

	[Theory]
	[InlineData("Ferrari", 0)]
	[InlineData("Lamborghni", 1)]
	[InlineData("Car3", 2)]
	public void EachCarTurnsOnItsOwnCamera(string car, int camera)
	{
		this.Finish(car, 2, 0, 0);

		GameObject[] cameras = { this.script.Camerarotate1, this.script.Camerarotate2, this.script.Camerarotate3 };
		for (int i = 0; i < cameras.Length; i++)
		{
			Assert.Equal(i == camera, cameras[i].activeSelf);
		}
		Assert.False(this.script.LevelTime.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2_completed"));
	}

	[Fact]
	public void FirstClearWritesTheIndexAsTheCountAndAddsItsBonus()
	{
		int[] bonuses = { 500, 500, 1000, 1000, 1500, 1500, 2000, 2000, 2500, 2500, 3000, 3000 };
		foreach (string car in Cars)
		{
			for (int i = 0; i < Indices.Length; i++)
			{
				// For example, i = 2 is index 5 with the count at 4 and score 100, expecting count
				// 5 and 100 + 1000 = 1100.
				this.Finish(car, Indices[i], i == 0 ? 0 : Indices[i - 1], 100);
				AssertPrefs(Indices[i], 100 + bonuses[i]);
			}
		}
	}

	[Fact]
	public void ReplayOrOutOfOrderFinishAdds250AndKeepsTheCount()
	{
		foreach (string car in Cars)
		{
			foreach (int index in Indices)
			{
				this.Finish(car, index, index, 100);
				AssertPrefs(index, 350);
			}
		}
		// Index 9 while only 4 are unlocked is out of order: it is expected to add 250 and leave
		// the count at 4.
		this.Finish("Ferrari", 9, 4, 100);
		AssertPrefs(4, 350);
	}

	[Fact]
	public void AnotherCarOrIndexThreeChangesNoPrefs()
	{
		// Truck is none of the three cars, so even after seven seconds every object should keep
		// its starting state.
		this.Finish("Truck", 4, 2, 100);
		Time.Advance(7f);
		AssertPrefs(2, 100);
		Assert.Equal(0, PlayerPrefs.GetInt("Level4_completed"));
		Assert.True(this.script.LevelTime.activeSelf);
		Assert.True(this.script.CanvasBtns.activeSelf);
		Assert.False(this.script.Camerarotate1.activeSelf);
		Assert.False(this.script.levelcompletedpanel.activeSelf);

		this.Finish("Ferrari", 3, 2, 100);
		AssertPrefs(2, 100);
	}
}
