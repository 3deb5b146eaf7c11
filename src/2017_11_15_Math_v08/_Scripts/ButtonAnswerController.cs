using UnityEngine;
using UnityEngine.UI;			//引入用户界面库

public class ButtonAnswerController : MonoBehaviour {
	//控制按钮交互

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Buttons stay off while either move phase runs, after finish, and while a wrong-answer
		// penalty plays (right is false).
		if (QuestionController.move == true  || 
		    QuestionController.moveBack == true || 
		    PenguinController.finish == true || 
		    QuestionController.right == false) {
			GetComponent<Button>().interactable = false;//4个选项可能是移动中，是正确答案，游戏结束，不是正确答案的情况，所以不可交换。
		}
		else 
			GetComponent<Button>().interactable = true;
	}
}
