using UnityEngine;

public class rewardedvideo : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Meant for a UI button. Shows a Unity Ads rewarded video through AdsManager.
    /// </summary>
    public void rewardedVideoFtn()
    {
        AdsManager.Instance.ShowRewardedUnityADS();
    }
}
