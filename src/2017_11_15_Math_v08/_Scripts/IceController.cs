/*
 * Moves one ice block one layer down the shared PositionDefine tables each time QuestionController
 * starts a move, then glides it to its new slot during moveBack. `sequence.x` is the layer (0 to
 * 5) and `sequence.y` the column (0 to 3), and layer 5 wraps back to 0. iceMove makes the step
 * happen once per move phase, and moveBack clears it for the next answer.
 */
using UnityEngine;

public class IceController : MonoBehaviour {
	//控制冰块
	public Vector2 sequence;
	Vector3 targetPosition;
	Vector3 targetScale;
	
	private bool iceMove; //这样定义，保证每次点击都会生成新题
	
	// Use this for initialization
	void Start () {
		// A block that starts in layer 4 keeps its scene position; every other block snaps to its
		// table slot.
		if (sequence.x != 4) //从屏幕内的4个冰块开始
			transform.position = PositionDefine.position [(int)sequence.x, (int)sequence.y];
		transform.localScale = PositionDefine.scale [(int)sequence.x]; //设置各个冰块大小
	}
	
	// Update is called once per frame
	void Update () {
		if(QuestionController.move == true && iceMove == false){ //当点击选项移向Penguin后，处理屏幕内的冰块移动
			iceMove = true;
			
				if(sequence.x < 5)     //不捕捉最小的col = 5的冰块
                    sequence = sequence + new Vector2(1,0);
				else                   //捕捉要出水的冰块
                    sequence = new Vector2(0,sequence.y);


            targetScale = PositionDefine.scale[(int)sequence.x];  //获取新的位置和大小
			
			//处理从海底上来的冰块（伪冰块）准备放置的位置
			Vector3 changePosition = PenguinController.startPosition - PositionDefine.position[4,
				                         QuestionController.numCorrect]; //海里的col全部跟着海底col对齐

            //把海底伪冰块拉到海底
            for (int i = 0; i < 4; i++)
            {
				// Shifts the whole shared layer 4 row so that its correct column lines up with the
				// penguin's start. Only the first block to run this moves the row, because after
				// that changePosition is zero.
				PositionDefine.position[4,i] = PositionDefine.position[4,i] + changePosition;
			}
			
			targetPosition = PositionDefine.position [(int)sequence.x, (int)sequence.y];
			
			if(sequence.x == 5)//捕捉要出水的冰块
            {
				targetPosition = transform.position + new Vector3(0,-6,0);//要出水的冰块继续下沉6个单位
			            
			}    
		}
		
		if(QuestionController.moveBack == true){//回调，屏幕内冰块趋近水平面
			iceMove = false;
			
			if(QuestionController.score > 7 && transform.position.y >6){
				//8 9 10分时让被增加的冰块消失
			}else{
				float distance = Vector3.Distance(transform.position,targetPosition);
				// Speed is a share of the remaining gap, so the glide slows near the target: a gap
				// of 2 at a 0.02 s frame gives about 0.105.
				float speed = distance * Time.deltaTime * 5 / 1.9f; 
				
				if(sequence.x > 1){//对于一出场就在水面上的冰块，不用再对其大小坐标修正了
					transform.position = Vector3.MoveTowards(transform.position,targetPosition,speed);
					transform.localScale = Vector3.MoveTowards(transform.localScale, targetScale,speed);
				}else if(sequence.x == 1){//对于出场就在水面下另外两个冰块，只用坐标平移，大小要改变
					transform.position = Vector3.MoveTowards(transform.position,targetPosition,speed);
					transform.localScale = Vector3.MoveTowards(transform.localScale, targetScale,speed);
				}else{//对于会出水面以上的冰块，传送到水平面
					transform.position = targetPosition;
					transform.localScale = targetScale;
				}
			}
		}
	}
}
