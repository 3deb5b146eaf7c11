using UnityEngine;

public class TimeResult : MonoBehaviour {
	//关联到Finish场景的TimeMessage
	// Use this for initialization
	void Start () {
		// Reads the static total left by the game scene, rounded down to whole seconds.
		GetComponent<UnityEngine.UI.Text>().text = Mathf.FloorToInt(Timer.myTime) + "";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
