using UnityEngine;

public class Timer : MonoBehaviour {
	public static float myTime;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () { //相当于不停的打印当前时间
		// The static total survives scene loads until ButtonOnClicked.LoadLevel01 zeroes it.
		myTime = myTime + Time.deltaTime;
		GetComponent<UnityEngine.UI.Text>().text = Mathf.FloorToInt(myTime) + "";
	}
}
