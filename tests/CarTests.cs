/*
 * Tests for the chasing, opponent and wandering cars, the player's car and the follow camera, each
 * built from the example program's command strings. Each test places scripts and boxes, runs a
 * number of frames and then checks positions, headings, sound lines and the made and destroyed
 * lines. Each frame is 1/60 s at a timeScale of 1, so "run 60" is one second. "load Empty" names
 * no scene that Build knows, so it drops every object and a second setup in the same test starts
 * from nothing.
 */
using UnityEngine;
using Xunit;

/// <summary>The cars and the camera: chasing, opponent and wandering cars, the player's heading, the follow camera.</summary>
public class CarTests : Play
{
	/// <summary>The chasing car at the origin facing +z, with its two spawn points off its rays.</summary>
	static string Chase( params string[] more ) =>
		Do( "add _visiblity_set instpoint1 spawn 20 0 40", "add _visiblity_set instpoint2 spawn -20 0 40", "add _AI_Controll Car aicar 0 0 0 0" )
		+ Do( more );

	[Fact]
	public void ChasingCar_drives_at_the_normal_speed_while_it_sees_walls()
	{
		// At AINormal_Speed 10, one second should carry the car to about z 10. The Play line logs
		// "sound Car", so that line must appear only once in those frames.
		var said = Chase( "box Wall wall 0 0 60 40 2 2", "run 60" );
		Assert.InRange( At( "Car" ).z, 9.9f, 10.1f );
		Assert.Single( said.Split( '\n' ), l => l == "sound Car" );
		Assert.Equal( 0, Heading( "Car" ) );
	}

	[Fact]
	public void ChasingCar_speeds_up_toward_the_player_ahead_and_catching_it_ends_the_game()
	{
		Chase( "add CarControll Player Player 0 0 30", "box Back wall 0 0 -20 40 2 2", "run 60" );
		// One second at AIFast_Speed 15 puts the car at about z 15 once it sees the player 30
		// ahead.
		Assert.InRange( At( "Car" ).z, 14.9f, 15.1f );
		Assert.False( _baseClass.isOver );
		Do( "run 60" );
		Assert.True( _baseClass.isOver );
		Assert.True( _baseClass.isHealth );
		float z = At( "Car" ).z;
		// After the catch, no "sound Car" line and no movement are expected in ten more frames.
		Assert.DoesNotContain( "sound Car", Do( "run 10" ) );
		Assert.Equal( z, At( "Car" ).z );
	}

	[Theory]
	[InlineData( 0, "0 0 -10", 180 )]
	[InlineData( 0, "-10 0 0", 270 )]
	[InlineData( 0, "10 0 0", 90 )]
	[InlineData( 270, "0 0 10", 0 )]
	public void ChasingCar_turns_toward_the_player_it_sees( float heading, string player, float turned )
	{
		// move takes the heading as its fifth word. A heading of 0 faces +z and 90 faces +x, so a
		// player at (-10, 0, 0) lies at atan2(-10, 0) = -90 degrees, which wraps to 270.
		Chase( "move Car 0 0 0 " + heading, "add CarControll Player Player " + player, "run 1" );
		Assert.Equal( turned, Heading( "Car" ) );
	}

	[Fact]
	public void ChasingCar_turns_at_a_wall_and_reverses_at_a_car_ahead()
	{
		Chase( "box Wall wall 0 0 3 2 2 2", "run 1" );
		Assert.Contains( Heading( "Car" ), new[] { 90f, 270f } );
		Do( "load Empty" );
		// The words after the position set a 1-unit scale, and there is no tenth word, so the box
		// at z 2.5 keeps heading 0 and is not a trigger.
		Chase( "box Other aicar 0 0 2.5 1 1 1", "run 1" );
		Assert.Equal( 180, Heading( "Car" ) );
	}

	[Fact]
	public void ChasingCar_is_nudged_off_a_side_wall()
	{
		Chase( "box Side wall -1.5 0 20 1 2 60", "run 30" );
		Assert.InRange( At( "Car" ).x, 0.4f, 0.6f );
		Do( "load Empty" );
		Chase( "box Other aicar 0 0 2.5 1 1 1", "box Side wall 1.5 0 -20 1 2 60", "run 30" );
		Assert.Equal( 180, Heading( "Car" ) );
		Assert.InRange( At( "Car" ).x, -0.6f, -0.4f );
	}

	[Fact]
	public void ChasingCar_near_a_dcoll_is_made_again_at_the_first_spawn_point_out_of_view()
	{
		// AICAR is a GameObject field, so link stores the Car object itself rather than one of its
		// components.
		Chase( "link Car.AICAR Car", "box D dcoll 0 0 20 4 2 2", "send instpoint1 OnBecameVisible", "send instpoint2 OnBecameVisible" );
		Assert.DoesNotContain( "made", Do( "run 1" ) );
		var said = Do( "send instpoint2 OnBecameInvisible", "run 1" );
		// The clone is made at instpoint2 because that is the only point left out of view, and the
		// car is destroyed at the end of the frame.
		Assert.Contains( "made Car(Clone) at (-20, 0, 40)", said );
		Assert.Contains( "destroyed Car", said );
		Assert.Null( GameObject.Find( "Car" ) );
	}

	[Fact]
	public void ChasingCar_stops_when_the_level_is_clear_and_its_engine_quietens_after_3_5_seconds()
	{
		Chase( "box Wall wall 0 0 60 40 2 2", "run 200" );
		// 200 frames are 3.33 s, under 3.5 s, and the next 16 frames bring the total to 3.6 s.
		Assert.Equal( 1, Get<AudioSource>( "Car" ).volume );
		// The set command finds _baseClass as a type, so isLevelClear is written as a static
		// field, with "true" converted to bool.
		Do( "run 15", "set _baseClass.isLevelClear true", "run 1" );
		Assert.Equal( 0.3f, Get<AudioSource>( "Car" ).volume );
		float z = At( "Car" ).z;
		Do( "run 10" );
		Assert.Equal( z, At( "Car" ).z );
	}

	[Fact]
	public void OpponentCar_drives_along_its_facing_at_its_speed()
	{
		Do( "add CarControll Player Player 50 0 50", "add _AI_Controll_RB Opp aicar 0 0 0 90", "set Opp.speed 6", "run 60" );
		Assert.InRange( At( "Opp" ).x, 5.9f, 6.1f );
		Assert.InRange( At( "Opp" ).z, -0.01f, 0.01f );
	}

	[Fact]
	public void OpponentCar_takes_a_path_heading_reverses_at_a_car_and_faces_the_player_beside_it()
	{
		Do( "add CarControll Player Player 50 0 50", "add _AI_Controll_RB Opp aicar 0 0 0 90", "set Opp.speed 6" );
		// The ninth word is the marker's heading, and "trigger" as the last word makes the box a
		// trigger.
		Do( "box M path 3 0 0 2 2 2 0 trigger", "run 30" );
		Assert.Equal( 0, Heading( "Opp" ) );
		// A marker at 89.99 degrees is expected to read back as a heading of 90.
		Do( "box N path 3 0 3 2 2 2 89.99 trigger", "run 30" );
		Assert.Equal( 90, Heading( "Opp" ) );
		Do( "load Empty", "add CarControll Player Player 50 0 50", "add _AI_Controll_RB Opp aicar 0 0 0 90", "box O aicar 8 0 0 1 1 1", "run 1" );
		Assert.Equal( 270, Heading( "Opp" ) );
		Do( "load Empty", "add CarControll Player Player 0 0 20", "add _AI_Controll_RB Opp aicar 0 0 0 90", "run 5" );
		Assert.Equal( 0, Heading( "Opp" ) );
	}

	[Fact]
	public void WanderingCar_turns_on_the_spot_until_the_way_is_clear_then_drives()
	{
		// AI_Activity is tagged Untagged so that its position and heading fall at the fifth word
		// onward.
		Do( "add AI_Activity W Untagged 0 0 0 0", "box Wall wall 0 0 5 4 2 2", "run 2" );
		Assert.InRange( Heading( "W" ), 29, 31 );
		Assert.Equal( 0, At( "W" ).z );
		Do( "run 6" );
		Assert.InRange( Heading( "W" ), 29, 31 );
		Assert.InRange( At( "W" ).z, 1.6f, 1.8f );
		// In a corner it turns away from the blocked side until the way is clear, not back and forth.
		Do( "load Empty", "add AI_Activity W Untagged 0 0 0 0", "box Wall wall 0 0 6 20 2 1", "box LeftWall wall -3 0 0 1 2 6", "run 60" );
		Assert.InRange( Heading( "W" ), 74, 76 );
		Assert.True( At( "W" ).x > 10 );
	}

	[Fact]
	public void PlayerCar_snaps_to_the_heading_of_a_path_marker()
	{
		Do( "add CarControll Player Player 0 0 0 0", "box M path 0 0 5 2 2 2 90 trigger", "box N path 0 0 10 2 2 2 45 trigger", "run 1" );
		Do( "move Player 0 0 5", "run 1" );
		Assert.Equal( 90, Heading( "Player" ) );
		Do( "move Player 0 0 10", "run 1" );
		Assert.Equal( 90, Heading( "Player" ) );
		// The marker at z 10 with heading 45 must leave the heading at 90, while a new marker at
		// 269.99 degrees must turn it to 270.
		Do( "box P path 0 0 15 2 2 2 269.99 trigger", "move Player 0 0 15", "run 1" );
		Assert.Equal( 270, Heading( "Player" ) );
	}

	[Fact]
	public void FollowCamera_eases_its_target_to_the_centre_of_the_view()
	{
		Do( "add CameFollow Cam Untagged 0 0 -10", "box T Untagged 3 2 10 1 1 1", "link Cam.target T", "run 1" );
		Assert.InRange( At( "Cam" ).x, 0.01f, 2.9f );
		// 120 frames are 2 s, long enough for SmoothDamp to settle the camera on the target's x
		// and y.
		Do( "run 120" );
		Assert.InRange( At( "Cam" ).x, 2.99f, 3.01f );
		Assert.InRange( At( "Cam" ).y, 1.99f, 2.01f );
		Assert.Equal( -10, At( "Cam" ).z, 3 );
	}
}
