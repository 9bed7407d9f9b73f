/*
 * Shows the level-complete results by rewriting the score and gold text meshes every frame. When
 * the level is cleared and `isLCParticle` is set, it runs a timed chain once. After 1.5 s it
 * spawns fireworks at the star point and plays a sound chosen by `LevelRate`. A further 0.1 s
 * later it swaps the star texture to match that rate.
 */
using UnityEngine;
using System.Collections;

public class _LevelComplete : _baseClass
{
	public GameObject LevelScore;
	public GameObject LevelGold;
	public GameObject StartParticle;
	public GameObject StarPoint;
	public AudioClip StarSound1;
	public AudioClip StarSound2;
	public static bool isLCParticle;
	public Texture2D[] starImg;

	void Start ()
	{
	}

	void Update ()
	{
		// Score Text
		LevelScore.GetComponent< TextMesh >().text = string.Empty + Score;
		LevelGold.GetComponent< TextMesh >().text = string.Empty + TempGold;

		// Particle show
		if ( isLevelClear && isLCParticle ) {
			// Lowering the flag before the coroutine starts keeps later frames from launching the
			// fireworks again.
			isLCParticle = false;
			StartCoroutine ( FireWorksStart (1.5f) );
		}
	}

	IEnumerator FireWorksStart( float FWtime )
	{
		yield return new WaitForSeconds( FWtime );
		Instantiate( StartParticle, StarPoint.transform.position, StarPoint.transform.rotation );

		// Rates above 2 play the first star sound; 2 or less, including 0 or negatives, play the
		// second.
		if ( LevelRate > 2 )
			audio.PlayOneShot( StarSound1 );
		else
			audio.PlayOneShot( StarSound2 );

		StartCoroutine( WaitForStar( 0.1f ) );
	}

	IEnumerator WaitForStar( float stime )
	{
		yield return new WaitForSeconds( stime );
		StarRank ();
	}

	void StarRank()
	{
		// Rates 1 to 4 pick `starImg` entries 0 to 3, so the array needs at least four textures;
		// any other rate falls back to the first image.
		switch ( LevelRate ) {
		case 1:
			StarPoint.renderer.material.mainTexture = starImg [0];
			break;
		case 2:
			StarPoint.renderer.material.mainTexture = starImg [1];
			break;
		case 3:
			StarPoint.renderer.material.mainTexture = starImg [2];
			break;
		case 4:
			StarPoint.renderer.material.mainTexture = starImg [3];
			break;
		default:
			StarPoint.renderer.material.mainTexture = starImg [0];
			break;
		}
	}
}
