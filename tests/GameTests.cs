/*
 * Tests the game end to end through the host's text commands: the constructor starts the program
 * from an empty prefs file while capturing console output, then each test sends commands such as
 * "wait", "click", "drag" and "move". It checks the resulting scene objects, the game's static
 * fields, the PlayerPrefs values and the lines the program printed. Some tests write the prefs
 * file themselves to stand for saved money or unlocked levels. Others call Program.Start again to
 * check what carries over from one run to the next.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// One test for each part of the game, driven through the example host's scenes and commands. The
// tests share the engine's static state and prefs file, so they run one at a time, each from a
// clean prefs file.
public class GameTests
{
	/// <summary>
	/// Holds everything printed since the constructor, across every scene loaded in the test, so
	/// Count totals lines from all of them; after one restart "== scene LEVEL1 ==" counts 2.
	/// </summary>
	readonly StringWriter output = new StringWriter();

	/// <summary>
	/// The order matters: the prefs file is deleted and output redirected before Program.Start, so
	/// the start sees no saved values and its printed lines are captured.
	/// </summary>
	public GameTests()
	{
		File.Delete(PlayerPrefs.file);
		Console.SetOut(output);
		Program.Start();
	}

	/// <summary>
	/// Commands are passed one by one in the given order, so a click only sees what earlier waits
	/// have let happen.
	/// </summary>
	static void Run(params string[] commands)
	{
		foreach (string command in commands) Program.Command(command);
	}

	static GameObject Find(string name) => GameObject.Find(name);
	/// <summary>
	/// Both helpers need the object to exist with a GUITexture, or the test fails with a null
	/// reference; Texture gives null when no texture is set, which the Upgradebuy check relies on.
	/// </summary>
	static float Alpha(string name) => Find(name).guiTexture.color.a;
	static string Texture(string name) => Find(name).guiTexture.texture?.name;
	/// <summary>
	/// Lines are trimmed before comparing, so a trailing carriage return or spaces still match;
	/// only whole equal lines count.
	/// </summary>
	int Count(string line) => output.ToString().Split('\n').Count(l => l.Trim() == line);

	/// <summary>
	/// Four seconds is past the three-second opening, so the menu is up; Select starts level 1 with
	/// the first locomotive.
	/// </summary>
	static void PlayLevel1() => Run("wait 4", "click Level1", "click Select", "wait 0.5");

	[Fact]
	public void Opening_fades_the_plane_in_and_opens_the_menu_after_three_seconds()
	{
		Run("wait 1");
		float alpha = Find("Plane").GetComponent<Renderer>().material.color.a;
		// A range rather than an exact value, because one second in the fade is still under way.
		Assert.InRange(alpha, 0.1f, 0.9f);
		Run("wait 2.1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.NotNull(Find("Menubg"));
		Assert.Null(Find("Splash"));
	}

	[Fact]
	public void Menu_writes_first_run_prefs_once_slides_buttons_in_and_asks_for_ads()
	{
		Run("wait 7");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train1unlocked));
		Assert.Equal("false", PlayerPrefs.GetString(gameEnum.Train5unlocked));
		Assert.Equal("0", Find("Cash").guiText.text);
		Assert.Equal(0.065f, Find("Play").transform.position.y, 3);
		Assert.Equal(new Rect(0, 0, 256, 80), Find("Play").guiTexture.pixelInset);
		Assert.Equal(1, Count("Ads: popup ad for MENU"));
		Assert.Equal(1, Count("Ads: ad for MENU"));
		Assert.Equal(50, Find("Wheels").rigidbody.angularVelocity.magnitude, 3);
		Vector3 camera = Find("Camera").transform.position - Find("Intro").transform.position;
		Assert.True(camera.magnitude < 2);

		// Restarting with a prefs file that already holds values checks that the first-run
		// defaults do not overwrite them: Cash shows 500 and LevelsUnlocked stays 3.
		File.WriteAllText(PlayerPrefs.file, "Money int 500\nLevelsUnlocked int 3\n");
		Program.Start();
		Run("wait 4");
		Assert.Equal("500", Find("Cash").guiText.text);
		Assert.Equal(3, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
	}

	[Fact]
	public void Level_page_opens_pages_the_strip_and_takes_only_unlocked_levels()
	{
		Run("wait 7");
		float far = (Find("Camera").transform.position - Find("camviewtop").transform.position).magnitude;
		Run("click Play", "wait 1");
		Assert.True(Menu.inlevel);
		Assert.True((Find("Camera").transform.position - Find("camviewtop").transform.position).magnitude < far / 2);
		Assert.Equal(0.5f, Alpha("Level1"), 3);
		Run("click Level2");
		Assert.False(Menu.isupgrade);
		Run("click Levelnext", "wait 1");
		Assert.Equal(-1, Find("LevelsDrag").transform.position.x, 3);
		Run("click Levelprevious", "wait 1");
		Assert.Equal(0, Find("LevelsDrag").transform.position.x, 3);
		Run("drag Levelbg 200", "wait 0.1");
		Assert.True(Find("LevelsDrag").transform.position.x > 0.01f);
		Run("drag Levelbg -400", "wait 0.1");
		Assert.True(Find("LevelsDrag").transform.position.x < -0.01f);
		Run("click Levelhome");
		Assert.False(Menu.inlevel);
		Run("click Level1");
		Assert.Equal(1, Menu.Levelnumber);
		Assert.True(Menu.isupgrade);
	}

	[Fact]
	public void Locomotives_change_within_one_to_five_and_buy_only_above_the_price()
	{
		// With 25000 the second locomotive is refused, and with 25001 it is bought, leaving 1. So
		// its price is 25000, and the purchase needs strictly more than that.
		File.WriteAllText(PlayerPrefs.file, "Money int 25000\n");
		// Previous on locomotive 1 leaves it at 1.
		Run("wait 4", "click Level1", "click Previous");
		Assert.Equal(1, Menu.Trainnumber);
		Run("click Next");
		Assert.Equal(2, Menu.Trainnumber);
		Assert.Null(Find("Engine1"));
		Assert.NotNull(Find("Engine2"));
		Assert.NotNull(Find("Bogie2"));
		Assert.Equal("Locked", Texture("Select"));
		Run("click Upgradebuy");
		Assert.Equal(25000, PlayerPrefs.GetInt(gameEnum.Money));
		PlayerPrefs.SetInt(gameEnum.Money, 25001);
		Run("click Upgradebuy");
		Assert.Equal(1, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal("true", PlayerPrefs.GetString(gameEnum.Train2unlocked));
		Assert.Equal("Unlock", Texture("Select"));
		Assert.Null(Texture("Upgradebuy"));
		Assert.Equal("1", Find("Cash").guiText.text);
		// Four Next clicks from 2 stop at 5: 2+3 is already 5, so the fourth click does not go
		// past it.
		Run("click Next", "click Next", "click Next", "click Next");
		Assert.Equal(5, Menu.Trainnumber);
		Assert.NotNull(Find("Bogie5"));
		Run("click Upgradehome");
		Assert.False(Menu.isupgrade);
		Assert.True(Menu.inlevel);
	}

	[Fact]
	public void Select_starts_the_level_through_loading_only_for_an_owned_locomotive()
	{
		// Locomotive 2 is not owned here, so Select keeps the menu; after Previous, locomotive 1
		// goes through the Loading scene once.
		Run("wait 4", "click Level1", "click Next", "click Select", "wait 0.5");
		Assert.Equal("Menu", Application.loadedLevelName);
		Run("click Previous", "click Select", "wait 0.5");
		Assert.Equal(1, Count("== scene Loading =="));
		Assert.Equal("LEVEL1", Application.loadedLevelName);
	}

	[Fact]
	public void Sound_button_switches_sound_and_keeps_it_between_runs()
	{
		Run("wait 4", "click Sound");
		Assert.Equal("Off", Texture("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Program.Start();
		Run("wait 4");
		Assert.Equal("Off", Texture("Sound"));
		Assert.Equal(0, AudioListener.volume);
		Run("click Sound");
		Assert.Equal("On", PlayerPrefs.GetString("Sound"));
		Assert.Equal(1, AudioListener.volume);
		Run("click Sethome", "wait 1");
		Assert.Equal(1.5f, Find("Sound").transform.position.y);
	}

	[Fact]
	public void Store_button_asks_for_a_purchase_whose_unpaid_answer_frees_the_buttons()
	{
		// Each click prints both lines, so the unpaid answer to the first click leaves the button
		// working for the second.
		Run("wait 4", "click btn1", "click btn1");
		Assert.Equal(2, Count("Btn Click1"));
		Assert.Equal(2, Count("Billing: noads was not paid"));
	}

	[Fact]
	public void Level_runs_the_camera_intro_triggers_rocks_and_arrows()
	{
		PlayLevel1();
		Assert.Equal(Find("Campoint1").transform.position, Find("Camera").transform.position);
		Run("wait 3");
		Assert.True(Find("Camera").GetComponent<camfollow>().enabled);
		Assert.False(Find("Camera").GetComponent<Intro>().enabled);
		Assert.Equal(Find("Campoint3").transform.position, Find("Camera").transform.position);

		// Moving the train sets it into trigger zones by position: z 20 is inside Backcheck1 and z
		// 30 is outside it.
		Run("move Train 0 0 20", "wait 0.1");
		Assert.True(Move.isbackcheck);
		Assert.Equal("Backcheck1", Backcheck.Backname);
		Run("move Train 0 0 30", "wait 0.1");
		Assert.False(Move.isbackcheck);

		// Camview is set to 1 first, so the z 40 trigger is seen changing it to 4 or 5.
		camfollow.camview = 1;
		Run("move Train 0 0 40", "wait 0.1");
		Assert.InRange(camfollow.camview, 4, 5);
		Assert.True(Camcheck.iscamcheck);
		// After leaving and entering the trigger again, six seconds bring camview back to 1 and
		// clear iscamcheck.
		Run("move Train 0 0 30", "wait 0.1", "move Train 0 0 40", "wait 0.1");
		Run("wait 6");
		Assert.Equal(1, camfollow.camview);
		Assert.False(Camcheck.iscamcheck);

		Run("move Train 0 0 60", "wait 0.1");
		Assert.True(Camcheck.issubway);
		Run("move Train 0 0 80", "wait 0.1");
		Assert.False(Camcheck.issubway);
		Run("move Train 0 0 100", "wait 0.1");
		Assert.True(Camcheck.isnearfinish);

		Run("move Train 0 0 120", "wait 1");
		Assert.True(Find("Rock1").transform.position.y < 10);
		Run("wait 3");
		// The same height one second later shows the second rock has come to rest.
		float y = Find("Rock2").transform.position.y;
		Run("wait 1");
		Assert.Equal(y, Find("Rock2").transform.position.y);
		Assert.True(Find("Arrows").GetComponent<Renderer>().material.mainTextureOffset.x > 0);
	}

	[Fact]
	public void Level_complete_in_good_time_scores_two_and_a_half_and_unlocks_the_next_level()
	{
		PlayLevel1();
		Run("move Train 0 0 150", "wait 0.5");
		// The total is the level score times 2.5: 105 × 2.5 = 262.5. Money keeps 262, without the
		// fraction.
		Assert.Equal("105", Find("Levelscore").guiText.text);
		Assert.Equal("262.5", Find("Totalscore").guiText.text);
		Assert.Equal(262, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal("262", Find("Cash").guiText.text);
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Run("click runrun3d2Gui");
		Assert.Equal(1, Count("Ads: share"));
		Run("click Next", "wait 1");
		Assert.Equal("Menu", Application.loadedLevelName);
		Assert.True(Menu.isupgrade);
		Assert.Equal(2, Menu.Levelnumber);
		Assert.Equal(0.5f, Alpha("Select"), 3);
	}

	[Fact]
	public void Level_complete_late_replay_scores_double_and_unlocks_nothing_then_restarts()
	{
		File.WriteAllText(PlayerPrefs.file, "LevelsUnlocked int 2\n");
		PlayLevel1();
		// Waiting 31 seconds first makes the finish late, so the factor is 2: 105 × 2 = 210.
		// LevelsUnlocked stays 2.
		Run("wait 31", "move Train 0 0 150", "wait 0.5");
		Assert.Equal("210", Find("Totalscore").guiText.text);
		Assert.Equal(210, PlayerPrefs.GetInt(gameEnum.Money));
		Assert.Equal(2, PlayerPrefs.GetInt(gameEnum.LevelsUnlocked));
		Run("click Restart", "wait 0.1");
		Assert.Equal(2, Count("== scene LEVEL1 =="));
		Assert.Null(Find("Totalscore"));
	}

	[Fact]
	public void Level_fail_moves_the_controls_away_and_restarts_or_goes_home()
	{
		PlayLevel1();
		// Sixty-one seconds without moving fails the level. The Left control is moved to (10, 0,
		// 0) and the failure is saved in prefs.
		Run("wait 61");
		Assert.Equal(new Vector3(10, 0, 0), Find("Left").transform.position);
		Assert.Equal("true", PlayerPrefs.GetString("isLevelFailed"));
		Run("click Restart", "wait 0.1");
		Assert.Equal(2, Count("== scene LEVEL1 =="));
		Assert.Null(Find("Home"));
		// After the restart no Home button exists until the level fails again.
		Run("wait 61", "click Home", "wait 0.1");
		Assert.Equal("Menu", Application.loadedLevelName);
	}
}
