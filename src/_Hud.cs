using UnityEngine;

/// <summary>
/// In-game HUD; the menus set its pause flag.
/// </summary>
public class _Hud : MonoBehaviour {

	public static bool isPause;
}
