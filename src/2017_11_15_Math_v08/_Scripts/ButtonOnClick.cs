using UnityEngine;

public class ButtonOnClick : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void LoadLevel01() {                 //注意这里用的是public
		// Loads scene 1 without the static resets that ButtonOnClicked.LoadLevel01 performs.
		Application.LoadLevel (1);              //开始游戏
	}
}
