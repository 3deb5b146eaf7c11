/*
 * Option buttons write QuestionController's static range and operator, which take effect at the
 * next generated question and stay set across scene loads.
 */
using UnityEngine;

public class SetOption : MonoBehaviour {
	//这些函数用于Options的好几个按钮功能实现
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void SetNum10(){
		QuestionController.numMax = 10;
	}

	public void SetNum100(){
		QuestionController.numMax = 100;
	}

	public void SetNum1k(){
		QuestionController.numMax = 1000;
	}

	public void SetNum1w(){
		QuestionController.numMax = 10000;
	}

	public void SetAdd(){
		QuestionController.symbol = "+";
	}

	public void SetReduce(){
		QuestionController.symbol = "-";
	}
	
	public void SetCheng(){
		QuestionController.symbol = "*";
	}
	
	public void SetChu(){
		QuestionController.symbol = "/";
	}
	
	public void GoBack(){
		Application.LoadLevel(0);//回到Start场景
	}
}
