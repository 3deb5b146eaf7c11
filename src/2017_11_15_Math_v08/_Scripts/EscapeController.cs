using UnityEngine;

[RequireComponent(typeof(UnityEngine.UI.Image))]
public class EscapeController : MonoBehaviour {
    //对esc界面的两个按键的响应

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// QuestionController sets timeScale to 0 when it opens this panel, so both handlers restore it
	/// to 1. Otherwise all deltaTime-driven motion stays frozen.
	/// </summary>
	public void EscapeContinue(){//esc界面的继续按键的响应函数，就是删除escape界面
        Time.timeScale = 1;
        gameObject.SetActive(false);
    }

	public void EscapeExit(){
		Time.timeScale = 1;//时间流动继续
		Application.LoadLevel(0);//回到Start场景
	}
}
