/*
 * Checks the Splash scene's Play button, sound toggle, quit dialog, store links and share link.
 * Actions such as opening a URL or quitting are checked in the text that Run returns.
 */
using UnityEngine;
using Xunit;
using static Game;

public class SplashTests
{
	[Fact]
	public void Play_opens_Missions()
	{
		Load("Splash");
		Run("tap Play");
		Assert.Equal("Missions", Application.loadedLevelName);
	}

	[Fact]
	public void Sound_buttons_save_the_setting_swap_and_mute_the_music()
	{
		// With Sound at 0 the music plays, and tapping SoundOff stores 1, swaps the buttons and
		// disables the music source.
		Load("Splash", ("Sound", 0));
		Run("tap SoundOff");
		Assert.Equal(1, PlayerPrefs.GetInt("Sound"));
		Assert.True(Shows("SoundOn") && !Shows("SoundOff"));
		Assert.False(Get("Music").GetComponent<AudioSource>().enabled);

		// Reloading without presets still shows SoundOn, so the saved 1 survives the reload.
		Load("Splash");
		Assert.True(Shows("SoundOn") && !Shows("SoundOff"));
		Run("tap SoundOn");
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
		Assert.True(Shows("SoundOff") && !Shows("SoundOn"));
		Assert.True(Get("Music").GetComponent<AudioSource>().enabled);
	}

	[Fact]
	public void Escape_shows_the_quit_dialog_No_comes_back_and_Yes_quits()
	{
		Load("Splash");
		Run("key Escape");
		Assert.True(Shows("Yes") && Shows("No") && !Shows("Play"));
		Run("tap No");
		Assert.True(Shows("Play") && !Shows("QuitUI"));
		Run("key Escape");
		Assert.Contains("Quit", Run("tap Yes"));
		Assert.True(Engine.quit);
		// Engine.quit outlives this test, so it is cleared to keep later tests from seeing it set.
		Engine.quit = false;
	}

	[Fact]
	public void Rate_us_and_More_games_open_the_store_pages()
	{
		Load("Splash");
		Assert.Contains("OpenURL https://store.example/apps/details?id=com.example.huntinggame", Run("tap RateUs"));
		Assert.Contains("OpenURL https://store.example/apps/developer?id=example-studio", Run("tap MoreGames"));
	}

	[Fact]
	public void Share_opens_the_Facebook_share_page_with_the_mission()
	{
		Load("Splash", ("kill", 3));
		string output = Run("tap Share");
		Assert.Contains("OpenURL https://www.facebook.com/sharer/sharer.php?u=https%3A%2F%2Fstore.example%2Fapps%2Fdetails%3Fid%3Dcom.example.huntinggame", output);
		// The kill count of 3 appears in the link as mission 3, with the space URL-encoded.
		Assert.Contains("mission%203", output);
	}
}
