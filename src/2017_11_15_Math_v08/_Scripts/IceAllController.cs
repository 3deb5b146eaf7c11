using UnityEngine;

public class IceAllController : MonoBehaviour {
	Vector3 targetPosition;
	
	private bool iceMove = true; //这样定义，保证每次点击都会生成新题
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		if(QuestionController.move == true){ //当点击选项移向Penguin后
			iceMove = false;                 //进入回调
		}
		// iceMove latches so this runs once per answer: move clears it, and the first moveBack
		// frame sets it again.
		if(QuestionController.moveBack == true && iceMove == false){
			iceMove = true;                  //回调完成后下一道题的移动
			targetPosition = transform.position + new Vector3(0,-2,0);//进入下一题，所有冰块下沉2个单位
		}
	}
}
