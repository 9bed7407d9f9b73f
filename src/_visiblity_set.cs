using UnityEngine;

/// <summary>
/// On each spawn point: isOkay is true while the point is in view.
/// </summary>
public class _visiblity_set : MonoBehaviour {

	public bool isOkay;

	void OnBecameVisible () {
		isOkay = true;
	}

	void OnBecameInvisible () {
		isOkay = false;
	}
}
