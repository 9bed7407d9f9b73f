// Stand-in for the ad service's script that the menu's VideoAdd object carries: no ad is shown,
// ShowInt only records that an interstitial was asked for.
using UnityEngine;

public class VideoAd : MonoBehaviour {

	void ShowInt () {
		Debug.Log("interstitial asked for");
	}
}
