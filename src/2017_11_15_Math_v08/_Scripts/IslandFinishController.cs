/*
 * Once score passes 7, glides the object toward a height that drops 2 units per point during each
 * return phase, and enables its button at score 10.
 */
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Button))]//只有游戏对象含有指定的部件才允许脚本附加给该游戏对象
public class IslandFinishController : MonoBehaviour {
	//实现触顶后的浮岛效果（冰块视觉）
	Vector3 targetPosition = Vector3.zero;
	
	// Update is called once per frame
	void Update () {

		if(QuestionController.score > 7){//7分之后出现浮露的冰块

			if(QuestionController.moveBack == true){
				// Score 8 gives 7.62, 9 gives 5.62 and 10 gives 3.62, while the target's x and z
				// stay 0.
				targetPosition.y = 7.62f -2*(QuestionController.score - 8);//理论上应该是7.92
				float distance = Vector3.Distance(transform.position,targetPosition);
				float speed = distance * Time.deltaTime * 5 / 1.9f;
				transform.position =  Vector3.MoveTowards(transform.position,targetPosition,speed);
			}
			
			if(QuestionController.score == 10){//10分按钮才可用：mainbutton GameEnd()-IslandFinish
				GetComponent<Button>().interactable = true;
			}
		}
	}
}
