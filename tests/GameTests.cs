/*
 * Plays the game only through Game.Command, as the host's standard input would. The tests check
 * the results through PlayerPrefs, GUIText strings, the loaded scene's name and Game.Shown. The
 * constructor wipes the saved values, sets a 1280x720 screen and loads Menu, so each test starts
 * from a first run. The engine, PlayerPrefs and Screen are static and shared, which is why the
 * assembly attribute turns off parallel runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Xunit;

// The engine is static: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as a player would, through the host's scenes, frames and taps.
/// </summary>
public class GameTests
{
	/// <summary>
	/// Four seconds for the menu to come in, then Play, two seconds for the level page, then
	/// Level1, and three seconds for the train page, whose Select button these tests use.
	/// </summary>
	static readonly string[] ToTrainPage = { "wait 4", "tap Play", "wait 2", "tap Level1", "wait 3" };
	/// <summary>
	/// Select on train 1, which starts unlocked, opens Loading in the same frame. The 0.1 seconds
	/// that follow are three frames: the first runs Loading's Start and opens LEVEL1, and the next
	/// gives LEVEL1's scripts their Awake.
	/// </summary>
	static readonly string[] ToLevel1 = ToTrainPage.Concat(new[] { "tap Select", "wait 0.2" }).ToArray();

	public GameTests()
	{
		PlayerPrefs.DeleteAll();
		Screen.width = 1280;
		Screen.height = 720;
		Game.Start();
	}

	static void Play(params string[] commands)
	{
		foreach (var command in commands) Game.Command(command);
	}

	/// <summary>On screen and not faded out, as the host's screen command lists it.</summary>
	static bool Shown(string name)
	{
		// A faded element can still lie on screen, so its alpha must also be above zero, as in the
		// host's screen command.
		var o = GameObject.Find(name);
		return Game.Shown(o) && o.GetComponent<GUIElement>().color.a > 0;
	}

	static string Text(string name) => GameObject.Find(name).guiText.text;
	static string SelectTexture() => GameObject.Find("Select").guiTexture.texture.name;
	/// <summary>
	/// Raises the store's success event directly, which the billing stub never does on its own.
	/// </summary>
	static void Pay(string sku) => GoogleIABManager.purchaseSucceeded(new GooglePurchase { productId = sku });

	[Fact]
	public void FirstStartWritesDefaultsAndASecondStartKeepsProgress()
	{
		Play("wait 4");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train1unlocked));
		foreach (var key in new[] { gameEnum.Train2unlocked, gameEnum.Train3unlocked, gameEnum.Train4unlocked, gameEnum.Train5unlocked })
			Assert.Equal("false", PlayerPrefs.GetString(key));
		Assert.Equal("0", Text("Cash"));
		Assert.True(Shown("Play") && Shown("Settings") && Shown("Money") && Shown("Cash"));

		// Saved values set before a second Start must survive it, and Cash must show the saved
		// Money.
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 3);
		PlayerPrefs.SetInt(gameEnum.Money, 500);
		Game.Start();
		Play("wait 0.1");
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("500", Text("Cash"));
	}

	[Fact]
	public void SettingsAndTheStoreReturnToThePageTheyCameFrom()
	{
		Play("wait 4", "tap Settings", "wait 2");
		Assert.True(Shown("Sethome"));
		Assert.False(Shown("Play"));
		Play("tap Sethome", "wait 4", "tap Money", "wait 2");
		Assert.True(Shown("Storehome"));
		Assert.False(Shown("Sethome") || Shown("Play"));
		Play("tap Storehome", "wait 4");
		Assert.True(Shown("Play"));
		Assert.False(Shown("Storehome"));

		Play("tap Play", "wait 2", "tap Level1", "wait 3", "tap Money", "wait 2");
		Assert.True(Shown("Storehome"));
		Assert.False(Shown("Select"));
		Play("tap Storehome", "wait 3");
		Assert.True(Shown("Select") && Shown("Money"));
		Assert.False(Shown("Play") || Shown("Storehome"));
	}

	[Fact]
	public void TheLevelPageSlidesItsStripAndOpensOnlyUnlockedLevels()
	{
		Play("wait 4", "tap Play", "wait 2");
		Assert.True(Shown("Level1"));
		Assert.False(Shown("Level6"));
		Play("tap Levelnext", "wait 1");
		Assert.True(Shown("Level6"));
		Assert.False(Shown("Level1"));
		Play("tap Levelprevious", "wait 1", "tap Level2", "wait 3");
		Assert.True(Shown("Level2"));
		Assert.False(Shown("Select"));
		Play("tap Level1", "wait 3");
		Assert.Equal(1, Menu.Levelnumber);
		Assert.True(Shown("Select"));
		Assert.False(Shown("Level1"));
	}

	[Fact]
	public void NextAndPreviousStayWithinTheFiveTrains()
	{
		Play(ToTrainPage);
		Assert.Equal("Unlock", SelectTexture());
		// Five Nexts from train 1 end on train 5 and go no further. Select shows the Lock texture
		// there because only train 1 starts unlocked.
		Play("tap Next", "tap Next", "tap Next", "tap Next", "tap Next");
		Assert.Equal(5, Menu.Trainnumber);
		Assert.True(Shown("Engine5") && Shown("Bogie5"));
		Assert.False(Shown("Engine4") || Shown("Bogie4"));
		Assert.Equal("Lock", SelectTexture());
		Play("tap Previous", "tap Previous", "tap Previous", "tap Previous", "tap Previous");
		Assert.Equal(1, Menu.Trainnumber);
		Assert.True(Shown("Engine1"));
		Assert.Equal("Unlock", SelectTexture());
	}

	[Fact]
	public void ATrainIsBoughtOnlyWithMoreMoneyThanItsPrice()
	{
		PlayerPrefs.SetInt(gameEnum.Money, 25000);
		Play(ToTrainPage);
		// 25000 is refused and 25001 buys, leaving 1, so the money must exceed the price of 25000,
		// not just equal it.
		Play("tap Next", "tap Upgradebuy");
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal(25000, PlayerPrefs.GetInt(gameEnum.Money));

		PlayerPrefs.SetInt(gameEnum.Money, 25001);
		Play("tap Upgradebuy");
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal("1", Text("Cash"));
		Assert.Equal("Unlock", SelectTexture());
	}

	[Fact]
	public void SelectPlaysTheChosenLevelThroughLoadingOnlyForAnUnlockedTrain()
	{
		PlayerPrefs.SetInt(gameEnum.LevelsUnlocked, 2);
		// Train 2 is locked, so Select on it leaves Menu open. Back on train 1, Select opens
		// Loading in that frame and LEVEL2 a frame later.
		Play("wait 4", "tap Play", "wait 2", "tap Level2", "wait 3", "tap Next", "tap Select", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Play("tap Previous", "tap Select");
		Assert.Equal("Loading", Application.loadedLevelName);
		Play("wait 0.1");
		Assert.Equal("LEVEL2", Application.loadedLevelName);
		Assert.Equal(200, Leveltarget.mee.Levelscore);

		// Levelplay with no level tapped yet, in a new process as the game starts: level 1.
		var host = Process.Start(new ProcessStartInfo("dotnet", typeof(Game).Assembly.Location) { RedirectStandardInput = true, RedirectStandardOutput = true });
		// Menu.Levelnumber is static, so only a fresh process has it as the game starts, and
		// Levelplay is tried there. Winning level 1 must reach the achievements check, which is
		// looked for in the child's output.
		host.StandardInput.Write("wait 4\ntap Play\nwait 2\ntap Levelplay\nwait 3\ntap Select\nwait 0.1\narrive\nwait 0.1\n");
		host.StandardInput.Close();
		Assert.Contains("Game services: achievements checked", host.StandardOutput.ReadToEnd());
		host.WaitForExit();
	}

	[Fact]
	public void WinningPaysByTheTimeLeftAndUnlocksOnlyFromTheHighestLevel()
	{
		Play(ToLevel1);
		Play("arrive", "wait 1");
		Assert.Equal("100", Text("Levelscore"));
		// A win with the full minute left is expected to total 250 for level 1, and Money gains
		// that total.
		Assert.Equal("250", Text("Totalscore"));
		Assert.Equal(250, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		// Replaying with 31 of the 60 seconds gone totals 200, and Money rises by that to 450.
		// Level 1 is no longer the highest unlocked, so LevelsUnlocked stays at 2.
		Play("tap Restart", "wait 31", "arrive", "wait 1");
		Assert.Equal("200", Text("Totalscore"));
		Assert.Equal(450, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

		Play("tap Next", "wait 3");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.Equal(2, Menu.Levelnumber);
		Assert.True(Shown("Select"));
		Assert.Equal("450", Text("Cash"));
	}

	[Fact]
	public void RunningOutOfTimeLosesTheLevelOnce()
	{
		Play(ToLevel1);
		// 61 seconds pass the 60 of Timeseconds, so the level is lost. The arrive after that finds
		// finished set and changes nothing.
		Play("wait 61", "arrive", "wait 1");
		Assert.Equal("true", PlayerPrefs.GetString("isLevelFailed"));
		Assert.Equal("false", PlayerPrefs.GetString("isLevelCompleted"));
		// The win screen stayed inactive, and Find skips inactive objects, so its score text is
		// not found.
		Assert.Null(GameObject.Find("Totalscore"));
		foreach (var control in new[] { "Left", "Accel", "Right", "Basetexture" })
			Assert.Equal(10, GameObject.Find(control).transform.position.x);

		Play("tap Restart", "wait 0.1");
		Assert.Equal("false", PlayerPrefs.GetString("isLevelFailed"));
		Assert.True(Shown("Left"));
		Play("wait 61", "tap Home", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}

	[Fact]
	public void PurchasesUnlockOnlyWhenTheStorePays()
	{
		var console = Console.Out;
		var log = new StringWriter();
		// Debug.Log writes to Console, so redirecting Console captures the messages of the billing
		// and ad stubs.
		Console.SetOut(log);
		try
		{
			Play("wait 4", "tap Play", "wait 2", "tap unlock_lvls", "wait 2");
			Assert.Contains("Billing: unlockalllevels was not paid", log.ToString());
			Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));

			Pay("unlockalllevels");
			// Paying for all levels sets LevelsUnlocked to 11, one past level 10.
			Assert.Equal(11, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
			Pay("unlockalltrains");
			Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train5unlocked));
			Assert.Contains("Ad shown: MENU", log.ToString());

			// The menu's scene before this one must have left no handler behind.
			Game.Start();
			Play("wait 0.1");
			log.GetStringBuilder().Clear();
			Pay("noads");
			// Exactly one line is expected: each earlier Menu scene must have dropped its purchase
			// handler, or the message would repeat.
			Assert.Equal("Purchased successfully" + Environment.NewLine, log.ToString());
			Game.Start();
			Play("wait 0.1");
			Assert.DoesNotContain("ad shown", log.ToString(), StringComparison.OrdinalIgnoreCase);
		}
		finally
		{
			Console.SetOut(console);
		}
	}

	[Fact]
	public void TexturesScaleWithTheScreensWidth()
	{
		Screen.width = 640;
		Screen.height = 360;
		Game.Start();
		Play("wait 0.1");
		var inset = GameObject.Find("Play").guiTexture.pixelInset;
		// Play's 224x112 inset on a 1280-wide screen scales with the width: 224 * 640 / 1280 = 112
		// and 112 * 640 / 1280 = 56.
		Assert.Equal(112, inset.width);
		Assert.Equal(56, inset.height);
	}
}
