/*
 * Checks the menus and screens. Each test loads a scene or adds its script at 960x640 or another
 * size, with saved progress given as prefs. It checks the insets, textures and labels laid out on
 * the first frame, then the scene loads, sounds and static values that clicks, keys and timers
 * cause. Expected sizes are fractions of the screen width or height, and the level-select tests
 * trace how the star total in view gates levels 10 and 19.
 */
using UnityEngine;
using Xunit;

/// <summary>The menus and screens: main menu, level select, not enough stars, chapter, end of round, pause.</summary>
public class ScreenTests : Play
{
	[Fact]
	public void Menu_play_loads_level_select()
	{
		Do( "load Menu", "run 1" );
		// 240 is a quarter of the 960 width.
		Assert.Equal( 240, Inset( "Menu.Play" ).width );
		Assert.Contains( "scene loaded LevelSelect", Do( "click Menu.Play" ) );
	}

	[Fact]
	public void Menu_layout_is_taller_on_a_1136_wide_screen()
	{
		// At 1136x640 the background uses texture "0" and Credits is 128 high, a fifth of 640; at
		// 960 it uses "1" and a seventh of 640, and the background fills the screen.
		Do( "screen 1136 640", "load Menu", "run 1" );
		Assert.Equal( "0", Get<GUITexture>( "Menu.bg" ).texture.name );
		Assert.Equal( 128, Inset( "Menu.Credits" ).height );
		Do( "screen 960 640", "load Menu", "run 1" );
		Assert.Equal( "1", Get<GUITexture>( "Menu.bg" ).texture.name );
		Assert.Equal( 640 / 7f, Inset( "Menu.Credits" ).height );
		Assert.Equal( new Rect( 0, 0, 960, 640 ), Inset( "Menu.bg" ) );
	}

	[Fact]
	public void Menu_credits_clicks_and_level_info_opens_sound_settings_once_per_visit()
	{
		Do( "load Menu", "run 1" );
		Assert.Contains( "sound clickSound", Do( "click Menu.Credits" ) );
		// Two clicks split the output into two parts, so the settings are made once; reloading the
		// menu allows it again.
		var said = Do( "click Menu.LevelInfo", "click Menu.LevelInfo" );
		Assert.Equal( 2, said.Split( "made Menu.SoundSettings(Clone)" ).Length );
		Assert.Contains( "made Menu.SoundSettings(Clone)", Do( "load Menu", "run 1", "click Menu.LevelInfo" ) );
	}

	[Fact]
	public void Menu_escape_quits()
	{
		Do( "load Menu", "run 1" );
		Assert.Contains( "quit", Do( "key Escape" ) );
		Assert.True( Application.quitting );
	}

	[Fact]
	public void Menu_asks_for_an_interstitial_once_after_a_try()
	{
		// A saved TRY of 2 asks for one interstitial and resets TRY to 0, so the next menu load
		// asks for none.
		Do( "pref TRY 2", "load Menu" );
		Assert.Contains( "interstitial asked for", Do( "run 1" ) );
		Assert.Equal( 0, PlayerPrefs.GetInt( "TRY" ) );
		Assert.DoesNotContain( "interstitial", Do( "load Menu", "run 1" ) );
	}

	[Fact]
	public void LevelSelect_shows_progress_and_opens_an_unlocked_level()
	{
		// The star total 5 is r1's 3 plus r2's 2, and level 3, with no L3 pref, shows texture "0".
		Do( "pref L2 3", "pref r1 3", "pref r2 2", "pref Gold 70", "pref GameScore 900", "load LevelSelect", "run 1" );
		Assert.Equal( "7", Get<GUITexture>( "LevelSelect.l2" ).texture.name );
		Assert.Equal( "0", Get<GUITexture>( "LevelSelect.l3" ).texture.name );
		Assert.Equal( "70", Get<GUIText>( "LevelSelect.Gold_ipad" ).text );
		Assert.Equal( "900", Get<GUIText>( "LevelSelect.Score_ipad" ).text );
		Assert.Equal( "5", Get<GUIText>( "LevelSelect.Star_ipad" ).text );
		Assert.Contains( "scene loaded Level2", Do( "click LevelSelect.l2" ) );
		Assert.Equal( 2, _baseClass.Level );
	}

	[Fact]
	public void LevelSelect_swipes_between_three_sheets_and_recounts_stars()
	{
		// Swiping right shows the next sheet at x = -7.36 and moves the old one to -40. The total
		// counts the sheets up to the one in view: 3, then 3 + 2 = 5, then 5 + 1 = 6. Swiping past
		// either end plays no click.
		Do( "pref r1 3", "pref r10 2", "pref r19 1", "load LevelSelect", "run 1" );
		Assert.DoesNotContain( "ClickSound", Do( "click LevelSelect.SwpLeft" ) );
		Do( "click LevelSelect.SwpRight" );
		Assert.Equal( -7.36f, At( "LevelSelect.Sheet_2" ).x );
		Assert.Equal( -40, At( "LevelSelect.Sheet_1" ).x );
		Assert.Equal( "5", Get<GUIText>( "LevelSelect.Star_ipad" ).text );
		Do( "click LevelSelect.SwpRight" );
		Assert.Equal( "6", Get<GUIText>( "LevelSelect.Star_ipad" ).text );
		Assert.DoesNotContain( "ClickSound", Do( "click LevelSelect.SwpRight" ) );
		Assert.Equal( -7.36f, At( "LevelSelect.Sheet_3" ).x );
		Do( "click LevelSelect.SwpLeft", "click LevelSelect.SwpLeft" );
		Assert.Equal( -7.36f, At( "LevelSelect.Sheet_1" ).x );
		Assert.Equal( -40, At( "LevelSelect.Sheet_3" ).x );
		Assert.Equal( "3", Get<GUIText>( "LevelSelect.Star_ipad" ).text );
	}

	[Fact]
	public void LevelSelect_level_4_stays_locked_without_the_purchase_key()
	{
		// Neither level 4 with L4 set nor level 3 without L3 opens; setting FullGame to 2 lets the
		// same level 4 click load it.
		Do( "pref L4 1", "load LevelSelect", "run 1" );
		Assert.DoesNotContain( "scene loaded", Do( "click LevelSelect.l4" ) );
		Assert.DoesNotContain( "scene loaded", Do( "click LevelSelect.l3" ) );
		PlayerPrefs.SetInt( "FullGame", 2 );
		Assert.Contains( "scene loaded Level4", Do( "click LevelSelect.l4" ) );
	}

	[Fact]
	public void LevelSelect_levels_10_and_19_need_24_and_48_stars_in_view_else_not_enough_stars()
	{
		// Sheet 1 holds r1 to r9: seven 3s, a 2 and a 0 make 23, short of the 24 that level 10
		// needs; raising r8 to 3 makes 24.
		for ( int i = 1; i <= 16; i++ )
			PlayerPrefs.SetInt( "r" + i, i == 8 ? 2 : 3 );
		PlayerPrefs.SetInt( "r9", 0 );
		Do( "load LevelSelect", "run 1" );
		Assert.Contains( "scene loaded NoEnoughStar", Do( "click LevelSelect.l10" ) );
		Do( "pref r8 3", "load LevelSelect", "run 1" );
		Assert.Contains( "scene loaded Level10", Do( "click LevelSelect.l10" ) );
		Assert.Equal( 10, _baseClass.Level );
		// With r9 at 3, sheet 1 shows 27, short of the 48 for level 19; two swipes right bring r1
		// to r16 into the total, 16 × 3 = 48.
		Do( "pref r9 3", "load LevelSelect", "run 1" );
		Assert.Contains( "scene loaded NoEnoughStar", Do( "click LevelSelect.l19" ) );
		Do( "load LevelSelect", "run 1", "click LevelSelect.SwpRight", "click LevelSelect.SwpRight" );
		Assert.Contains( "scene loaded Level19", Do( "click LevelSelect.l19" ) );
	}

	[Fact]
	public void LevelSelect_layout_follows_the_screen_and_back_returns_to_the_menu()
	{
		// Back is 142 wide, an eighth of 1136, and SwpLeft has no width; at 480x320 SwpLeft is 80,
		// a sixth of 480, and the 3gs gold label replaces the ipad one.
		Do( "screen 1136 640", "load LevelSelect", "run 1" );
		Assert.Equal( 142, Inset( "LevelSelect.Back" ).width );
		Assert.Equal( 0, Inset( "LevelSelect.SwpLeft" ).width );
		Do( "screen 480 320", "load LevelSelect", "run 1" );
		Assert.Equal( 80, Inset( "LevelSelect.SwpLeft" ).width );
		Assert.False( Obj( "LevelSelect.Gold_ipad" ).active );
		Assert.True( Obj( "LevelSelect.Gold_3gs" ).active );
		Assert.Contains( "scene loaded Menu", Do( "click LevelSelect.Back" ) );
	}

	[Fact]
	public void NoEnoughStar_returns_to_level_select_after_three_seconds()
	{
		Do( "load NoEnoughStar", "run 1" );
		// The message is the width over 2.4 here and over 2.5 at 1136; with no tap, nothing loads
		// in 170 frames and LevelSelect loads within the next 15.
		Assert.Equal( 960 / 2.4f, Inset( "NoEnoughStar.Message" ).width );
		Assert.DoesNotContain( "scene loaded", Do( "run 170" ) );
		Assert.Contains( "scene loaded LevelSelect", Do( "run 15" ) );
	}

	[Fact]
	public void NoEnoughStar_returns_at_once_on_a_tap_of_the_message()
	{
		Do( "screen 1136 640", "load NoEnoughStar", "run 1" );
		Assert.Equal( 1136 / 2.5f, Inset( "NoEnoughStar.Message" ).width );
		Assert.Contains( "scene loaded LevelSelect", Do( "click NoEnoughStar.Message" ) );
	}

	[Fact]
	public void Chapter_title_takes_a_quarter_of_the_screen_or_a_third_at_1136()
	{
		Do( "add _Chapter C", "run 1" );
		// 240x160 is a quarter of 960x640 each way; at 1136 the title is a third of the width.
		Assert.Equal( new Rect( 0, 0, 240, 160 ), Inset( "C.Chapter" ) );
		Assert.Equal( new Rect( 0, 0, 960, 640 ), Inset( "C.bg" ) );
		Do( "screen 1136 640", "add _Chapter D", "run 1" );
		Assert.Equal( 1136 / 3f, Inset( "D.Chapter" ).width );
	}

	[Fact]
	public void IngameMenu_play_again_reloads_the_current_level_and_clears_the_score()
	{
		// With the extra LC argument the banner is 640/6 high; PlayAgain zeroes Score at once and
		// Level3 loads within 10 frames.
		Do( "set _baseClass.Level 3", "set _baseClass.Score 50", "add _Ingame_Menu IM LC", "run 1" );
		Assert.Equal( 640 / 6f, Inset( "IM.Banner" ).height );
		Assert.Contains( "sound clickSound", Do( "click IM.PlayAgain" ) );
		Assert.Equal( 0, _baseClass.Score );
		Assert.Contains( "scene loaded Level3", Do( "run 10" ) );
	}

	[Fact]
	public void IngameMenu_sizes_to_the_screen_and_shows_the_total_score_when_told()
	{
		// Without it the banner is 320, half of 640, and the total label shows HighScore only once
		// isScoreDisplay is set.
		Do( "set _baseClass.HighScore 700", "add _Ingame_Menu IM", "run 1" );
		Assert.Equal( 320, Inset( "IM.Banner" ).height );
		Assert.Equal( -60, Get<GUIText>( "IM.TotalScore" ).pixelOffset.x );
		Assert.Equal( 640 / 7f, Inset( "IM.PlayAgain" ).height );
		Do( "set _Ingame_Menu.isScoreDisplay true", "run 1" );
		Assert.Equal( "Total Score : 700", Get<GUIText>( "IM.TotalScore" ).text );
		Do( "screen 1136 640", "add _Ingame_Menu IN", "run 1" );
		Assert.Equal( 128, Inset( "IN.Exit" ).height );
	}

	[Fact]
	public void IngameMenu_goes_to_the_menu_for_exit_and_for_a_level_past_10()
	{
		// Past level 10, PlayAgain loads Menu instead of the level; Exit zeroes Score and loads
		// Menu within 10 frames.
		Do( "set _baseClass.Level 12", "add _Ingame_Menu IM", "run 1" );
		Assert.Contains( "scene loaded Menu", Do( "click IM.PlayAgain" ) );
		Do( "load Empty", "set _baseClass.Score 50", "add _Ingame_Menu IM", "run 1", "click IM.Exit" );
		Assert.Equal( 0, _baseClass.Score );
		Assert.Contains( "scene loaded Menu", Do( "run 10" ) );
	}

	[Fact]
	public void PauseMenu_menu_sets_time_back_and_loads_the_menu()
	{
		Do( "add _PauseMenu P", "run 1" );
		Assert.Equal( 960 / 9f, Inset( "P.Menu" ).width );
		// Time is stopped by hand so that the click's reset to 1 shows.
		Time.timeScale = 0;
		Assert.Contains( "scene loaded Menu", Do( "click P.Menu" ) );
		Assert.Equal( 1, Time.timeScale );
	}

	[Fact]
	public void PauseMenu_resume_sets_time_back_and_closes_the_overlay()
	{
		Do( "add _PauseMenu P", "run 1" );
		Time.timeScale = 0;
		Assert.Contains( "destroyed P", Do( "click P.resume" ) );
		Assert.Equal( 1, Time.timeScale );
		Assert.Null( GameObject.Find( "P" ) );
	}
}
