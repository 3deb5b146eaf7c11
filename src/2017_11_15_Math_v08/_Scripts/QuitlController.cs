using UnityEngine;

public class QuitlController : MonoBehaviour {

    //开始界面呼出的quit确认提示的锁控制
    private float myTime;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        if(gameObject.activeSelf){ //如果这个图片处于激活状态，计时器开始工作2s
			myTime += Time.deltaTime;
			if (myTime > 2.0f)     //2s后如果没有按下按钮，就把这个图片关掉
            {
				myTime = 0;
				gameObject.SetActive(false);
			}
		}
        // Update only runs while this prompt is active, so a second Escape inside its 2 s window
        // quits.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
			Debug.Log("quit");
            Application.Quit();//在已知的空间中退出
        }
	}
}
