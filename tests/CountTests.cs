/*
 * Checks the in-round counters, bonus popup and level-complete screen. Each test adds a script
 * under a short object name, sets the static fields and flags it reads, and runs a set number of
 * frames. It then checks the text, sounds, scale, position and textures that result, with the
 * frame counts chosen to bracket when each effect is due.
 */
using UnityEngine;
using Xunit;

/// <summary>The round's counters and rewards: live score and gold, bonus popup, level complete.</summary>
public class CountTests : Play
{
	[Fact]
	public void LiveScore_counts_up_with_rising_ticks_and_ends_on_the_score_with_a_pop()
	{
		Do( "add _LiveScore S", "run 1", "set _baseClass.Score 120", "set _LiveScore.Tcounter 120", "set _LiveScore.isCount true" );
		// After 60 frames of counting to 120, the shown value is between 50 and 70 and the pitch
		// has passed 2; within 65 more frames it lands on 120 with BonusSound.
		Assert.Contains( "sound scoreSound", Do( "run 60" ) );
		Assert.InRange( int.Parse( Get<TextMesh>( "S.GameScore" ).text ), 50, 70 );
		Assert.True( Get<AudioSource>( "S" ).pitch > 2 );
		Assert.Contains( "sound BonusSound", Do( "run 65" ) );
		Assert.Equal( "120", Get<TextMesh>( "S.GameScore" ).text );
		// The final value pops to scale 0.7 and shrinks to 0.59 fifteen frames later.
		Assert.Equal( 0.7f, Obj( "S.GameScore" ).transform.localScale.x );
		Do( "run 15" );
		Assert.Equal( 0.59f, Obj( "S.GameScore" ).transform.localScale.x );
		// A new counter told to count stops on its first frame, playing BonusSound and clearing
		// isCount, which is static since it is read through the type name.
		Do( "load Empty", "add _LiveScore Z", "run 1", "set _LiveScore.isCount true" );
		Assert.Contains( "sound BonusSound", Do( "run 1" ) );
		Assert.False( _LiveScore.isCount );
	}

	[Fact]
	public void LiveGold_counts_to_the_gold_but_not_while_the_game_is_over()
	{
		Do( "add _LiveGold G", "run 1", "set _baseClass.TempGold 30", "set _LiveGold.Tcounter 30", "set _LiveGold.isCount true" );
		Assert.Contains( "sound BonusSound", Do( "run 130" ) );
		Assert.Equal( "30", Get<TextMesh>( "G.GameScore" ).text );
		// While isOver is set, counting to 99 makes no sound and leaves the text on 30.
		Do( "set _baseClass.isOver true", "set _baseClass.TempGold 99", "set _LiveGold.Tcounter 99", "set _LiveGold.isCount true" );
		Assert.DoesNotContain( "sound", Do( "run 130" ) );
		Assert.Equal( "30", Get<TextMesh>( "G.GameScore" ).text );
		Do( "load Empty", "set _baseClass.isOver false", "add _LiveGold Z", "run 1", "set _LiveGold.isCount true" );
		Assert.Contains( "sound BonusSound", Do( "run 1" ) );
		Assert.False( _LiveGold.isCount );
	}

	[Fact]
	public void BonusPopup_slides_right_until_it_passes_its_bound()
	{
		// From x = -1 the image moves about 0.5 in 30 frames, then stops just past its bound,
		// between 0 and 0.02, clears IsBonus and no longer moves.
		Do( "add _BonusScorePopup B", "move B.BonusImg -1 0 0", "set B.IsBonus true", "run 30" );
		Assert.InRange( At( "B.BonusImg" ).x, -0.51f, -0.49f );
		Do( "run 40" );
		Assert.False( Get<_BonusScorePopup>( "B" ).IsBonus );
		float x = At( "B.BonusImg" ).x;
		Assert.InRange( x, 0, 0.02f );
		Do( "run 10" );
		Assert.Equal( x, At( "B.BonusImg" ).x );
		Do( "set B.xBound 0.5", "set B.IsBonus true", "run 40" );
		Assert.InRange( At( "B.BonusImg" ).x, 0.5f, 0.52f );
		Assert.False( Get<_BonusScorePopup>( "B" ).IsBonus );
	}

	[Fact]
	public void LevelComplete_shows_the_round_then_fireworks_star_sound_and_star_image()
	{
		Do( "set _baseClass.Score 340", "set _baseClass.TempGold 25", "set _baseClass.LevelRate 3", "add _LevelComplete LC", "run 1" );
		Assert.Equal( "340", Get<TextMesh>( "LC.LevelScore" ).text );
		Assert.Equal( "25", Get<TextMesh>( "LC.LevelGold" ).text );
		Do( "set _baseClass.isLevelClear true", "set _LevelComplete.isLCParticle true" );
		// Once the level is clear, the particle clone and StarSound1 for a rating of 3 come
		// between frames 85 and 95, and the star texture follows within 10 more.
		Assert.DoesNotContain( "made", Do( "run 85" ) );
		var said = Do( "run 10" );
		Assert.Contains( "made LC.StartParticle(Clone)", said );
		Assert.Contains( "sound StarSound1", said );
		Do( "run 10" );
		Assert.Equal( "2", Get<Renderer>( "LC.StarPoint" ).material.mainTexture.name );
	}

	[Fact]
	public void LevelComplete_waits_for_the_level_clear_and_rates_low_or_unknown_ratings_apart()
	{
		// Nothing is made until isLevelClear is set; after that a rating of 2 gives StarSound2 and
		// texture "1", and a rating of 7 gives texture "0".
		Do( "set _baseClass.LevelRate 2", "add _LevelComplete LC", "set _LevelComplete.isLCParticle true" );
		Assert.DoesNotContain( "made", Do( "run 120" ) );
		Do( "set _baseClass.isLevelClear true" );
		Assert.Contains( "sound StarSound2", Do( "run 120" ) );
		Assert.Equal( "1", Get<Renderer>( "LC.StarPoint" ).material.mainTexture.name );
		Do( "set _baseClass.LevelRate 7", "set _LevelComplete.isLCParticle true", "run 120" );
		Assert.Equal( "0", Get<Renderer>( "LC.StarPoint" ).material.mainTexture.name );
	}
}
