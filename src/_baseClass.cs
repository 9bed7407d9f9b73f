using UnityEngine;

/// <summary>
/// Base of most scripts: the game state they share across scripts and scenes.
/// </summary>
public class _baseClass : MonoBehaviour {

	public static int Score, TempGold, HighScore, Gold, Level, LevelRate, star;

	public static bool isOver, isLevelClear, isHealth;
	public static bool isMusic = true;

	// The chasing car drives at the normal speed and speeds up once it sees the player.
	public static float AINormal_Speed = 10.0f;
	public static float AIFast_Speed = 15.0f;
}
