/*
 * Drives the in-game menu's Play Again and Exit buttons and a total-score readout, all sized from
 * the screen resolution. Start lays the GUI out once and lowers both the local score flag and the
 * shared `_Hud.isPause` flag. Update then polls every frame. It copies `HighScore` into the score
 * text whenever `isScoreDisplay` is raised, and turns a left click on a button into a short
 * delayed scene load. Both button paths raise `_Hud.isPause`, play the click sound and zero
 * `Score` before the load happens.
 */
using UnityEngine;
using System.Collections;

public class _Ingame_Menu : _baseClass
{
	public GUITexture PlayAgain;
	public GUITexture Exit;
	public GUITexture bg;
	public AudioClip clickSound;
	float width;
	float height;
	public GUIText TotalScore;
	public GUIText CScore;
	public GUITexture Banner;
	/// <summary>
	/// One-shot request to refresh the total-score text; Update consumes it and lowers it again.
	/// </summary>
	public static bool isScoreDisplay;

	void Start ()
	{
		isScoreDisplay = false;
		_Hud.isPause = false;

		width = Screen.width;
		height = Screen.height;

		// A "LC" tagged menu gets a banner one sixth of the screen high; any other gets half the
		// screen height.
		if ( transform.tag == "LC" ) {
			Banner.pixelInset = new Rect( 0, 0, width / 2, height / 6 );
		} else {
			Banner.pixelInset = new Rect( 0, 0, width / 2, height / 2 );
		}

		// Only an exact 2048 pixel width keeps the score texts unshifted; every other width nudges
		// them left by 60 and 70 pixels.
		if ( width == 2048f ) {
			TotalScore.pixelOffset = new Vector2( 0, 0 );
			CScore.pixelOffset = new Vector2( 0, 0 );
		} else {
			TotalScore.pixelOffset = new Vector2( -60, 0 );
			CScore.pixelOffset = new Vector2( -70, 0 );
		}

		bg.pixelInset = new Rect( 0, 0, width, height );

		// At exactly 1136 wide, for example 1136x640, buttons become 227.2x128; other screens use
		// a seventh of the height instead.
		if ( width == 1136f ) {
			PlayAgain.pixelInset = new Rect( 0, 0, width / 5, height / 5 );
			Exit.pixelInset = new Rect( 0, 0, width / 5, height / 5 );
		} else {
			PlayAgain.pixelInset = new Rect( 0, 0, width / 5, height / 7 );
			Exit.pixelInset = new Rect( 0, 0, width / 5, height / 7 );
		}
	}

	void Update()
	{

		if ( isScoreDisplay ) {
			TotalScore.text = "Total Score : " + HighScore;
			// Clearing here means the text is written once per request rather than every frame.
			isScoreDisplay = false;
		}

		if ( Input.GetMouseButtonDown( 0 ) )
		{
			Vector3 Pos = Input.mousePosition;

			// `HitTest` is checked against the click position in screen pixels, and Play Again
			// wins if both buttons overlap.
			if ( PlayAgain.HitTest( Pos ) )
			{
				_Hud.isPause = true;
				audio.PlayOneShot( clickSound );

				// Levels 1 to 10 reload their own scene; any other value goes straight to "Menu"
				// without a delay.
				switch ( Level )
				{
				case 1:
					StartCoroutine( WaitForLev1( 0.1f ) );
					break;
				case 2:
					StartCoroutine( WaitForLev2( 0.1f ) );
					break;
				case 3:
					StartCoroutine( WaitForLev3( 0.1f ) );
					break;
				case 4:
					StartCoroutine( WaitForLev4( 0.1f ) );
					break;
				case 5:
					StartCoroutine( WaitForLev5( 0.1f ) );
					break;
				case 6:
					StartCoroutine( WaitForLev6( 0.1f ) );
					break;
				case 7:
					StartCoroutine( WaitForLev7( 0.1f ) );
					break;
				case 8:
					StartCoroutine( WaitForLev8( 0.1f ) );
					break;
				case 9:
					StartCoroutine( WaitForLev9( 0.1f ) );
					break;
				case 10:
					StartCoroutine( WaitForLev10( 0.1f ) );
					break;
				default:
					Application.LoadLevel( "Menu" );
					break;
				}
				// This runs before the started coroutine loads anything, so the score is already
				// zero when the scene changes.
				Score = 0;
			}

			else if ( Exit.HitTest( Pos ) )
			{
				_Hud.isPause = true;
				audio.PlayOneShot( clickSound );
				Score = 0;

				StartCoroutine( ExitToMenu( 0.1f ) );
			}
		}
	}

	/// <summary>
	/// Each WaitForLev coroutine waits rtime seconds, 0.1 here, so the click sound starts before
	/// the named scene replaces this one.
	/// </summary>
	IEnumerator WaitForLev1( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level1" );
	}

	IEnumerator WaitForLev2( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level2" );
	}

	IEnumerator WaitForLev3( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level3" );
	}

	IEnumerator WaitForLev4( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level4" );
	}

	IEnumerator WaitForLev5( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level5" );
	}

	IEnumerator WaitForLev6( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level6" );
	}

	IEnumerator WaitForLev7( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level7" );
	}

	IEnumerator WaitForLev8( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level8" );
	}

	IEnumerator WaitForLev9( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level9" );
	}

	IEnumerator WaitForLev10( float rtime )
	{
		yield return new WaitForSeconds ( rtime );
		Application.LoadLevel( "Level10" );
	}

	/// <summary>
	/// Same delay pattern as the level loaders, but always returns to the "Menu" scene.
	/// </summary>
	IEnumerator ExitToMenu( float mtime )
	{
		yield return new WaitForSeconds ( mtime );
		Application.LoadLevel( "Menu" );
	}
}
