using UnityEngine;

public class Escape : MonoBehaviour {

//检测esc按键
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))   //如果按下esc
        {
		}
	}
}
