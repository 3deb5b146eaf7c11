using UnityEngine;

public class ButtonOnClicked : MonoBehaviour {

    private bool quitOne;
    private float myTime;
    public GameObject quitLabel;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))   //如果按下esc
        {
            quitLabel.SetActive(true);          //显示提示标签
        }
        if (quitOne == true)
        {
            myTime = myTime + Time.deltaTime;   //2s倒计时
            if (myTime > 2.0f)
            {
                myTime = 0;                     //时间重置
                quitOne = false;                //再按Escape键提示失效
            }
        }
	}

	/// <summary>
	/// These statics survive scene loads, so each flag the game scene reads is reset first.
	/// Otherwise a new round can start mid-animation or already finished.
	/// </summary>
	public void LoadLevel01(){
		Timer.myTime = 0;                       //时间重置
		QuestionController.score = 0;           //分数重置
		QuestionController.move = false;        //移动方式重置
		QuestionController.moveBack = false;    //回调方式重置
		QuestionController.right = true;        //做题正确重置
		QuestionController.clickNum = 0;        //点击选项重置
        PenguinController.finish = false;       //游戏结束重置

        Application.LoadLevel(1);               //Game场景
	}

    public void SetOptions()
    {
        Application.LoadLevel(3);               //Options场景
    }
}
