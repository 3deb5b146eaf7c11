/*
 * Animates the penguin for each answer phase that QuestionController signals through its static
 * flags. On a wrong answer it slips toward the clicked option and resets after one second. During
 * a move it goes to the correct option while shrinking to 60 percent, and during moveBack it
 * returns to its raised start. After OnFinish it walks to a fixed end spot and loads scene 2, and
 * its start position is shared so IceController can align the rising layer.
 */
using UnityEngine;

public class PenguinController : MonoBehaviour {
	//控制企鹅
	Vector3 targetPosition;
	Vector3 targetScale;
	Vector3 startScale;
	/// <summary>
	/// Recorded before the 0.5 raise, so every reset adds that same offset back.
	/// </summary>
	public static Vector3 startPosition;
	

	public Sprite penguin01;
	public Sprite penguin02;

	/// <summary>
	/// Lets each move or moveBack phase pick its target and sprite only once.
	/// </summary>
	private bool penguinMove; //这样定义，保证每次点击都会生成新题

	//回调用
	private float falseTime;
	//结束用
	private float endTime;
	public static bool finish;

	private float myDistance;
	private float mySpeed;
	private float scaleSpeed;

	// Use this for initialization
	void Start () {
		startPosition = transform.position;
		transform.position = startPosition + new Vector3(0,0.5f,0);
		startScale = transform.localScale;
		targetScale = transform.localScale * 0.6f;
	}
	
	// Update is called once per frame
	void Update () {

		//选项错误时离开
		if(QuestionController.right == false){
			falseTime += Time.deltaTime;

			// Aims half a unit below the clicked option in the answer row.
			targetPosition = PositionDefine.position[3,QuestionController.clickNum] + new Vector3(0,-0.5f,0);
			myDistance = Vector3.Distance(transform.position, targetPosition);
			// Each frame covers 5/1.9 times deltaTime of the remaining distance, about 4.4 percent
			// at 60 frames per second.
			mySpeed = myDistance * Time.deltaTime * 5/1.9f;
			scaleSpeed = Vector3.Distance(transform.localScale, targetScale) * Time.deltaTime * 5 / 1.9f;

			transform.position = Vector3.MoveTowards(transform.position, targetPosition, mySpeed);
			transform.localScale = Vector3.MoveTowards(transform.localScale, targetScale, scaleSpeed);

			GetComponent<UnityEngine.UI.Image>().sprite = penguin02;
			if(falseTime > 0.8f){//水面物体消失
				transform.position = new Vector3(0,8,0);
			}

			// Setting right back to true ends this branch and lets the answer buttons work again.
			if(falseTime > 1.0f){//回到初始位置
				falseTime = 0;
				transform.position = startPosition + new Vector3(0,0.5f,0);
				transform.localScale = startScale;

				QuestionController.right = true;//正反交替
				GetComponent<UnityEngine.UI.Image>().sprite = penguin01;
			}
		}
		
		if(QuestionController.move == true){
			if(penguinMove == false){
				targetPosition = PositionDefine.position[3,QuestionController.numCorrect];

				penguinMove = true;
				GetComponent<UnityEngine.UI.Image>().sprite = penguin02;
			}
			
			myDistance = Vector3.Distance(transform.position, targetPosition);
			mySpeed = myDistance * Time.deltaTime * 5/1.9f;
			scaleSpeed = Vector3.Distance(transform.localScale, targetScale) * Time.deltaTime * 5 / 1.9f;

			transform.position = Vector3.MoveTowards(transform.position, targetPosition, mySpeed);
			transform.localScale = Vector3.MoveTowards(transform.localScale, targetScale, scaleSpeed);
		}
		
		if(QuestionController.moveBack == true){
			if(penguinMove == true){
				targetPosition = startPosition + new Vector3(0,0.5f,0);

				penguinMove = false;
				GetComponent<UnityEngine.UI.Image>().sprite = penguin01;
			}
			
			myDistance = Vector3.Distance(transform.position, targetPosition);
			mySpeed = myDistance * Time.deltaTime * 5/1.9f;
			scaleSpeed = Vector3.Distance(transform.localScale, startScale) * Time.deltaTime * 5 / 1.9f;

			transform.position = Vector3.MoveTowards(transform.position, targetPosition, mySpeed);
			transform.localScale = Vector3.MoveTowards(transform.localScale, startScale, scaleSpeed);
		}

        //游戏结束后企鹅移动
        if (finish == true)
        {
            endTime += Time.deltaTime;
            targetPosition = PositionDefine.position[2, 2] + new Vector3(-1, 0, 0);

            myDistance = Vector3.Distance(transform.position, targetPosition);
            mySpeed = myDistance * Time.deltaTime * 5 / 1.9f;

            transform.position = Vector3.MoveTowards(transform.position, targetPosition, mySpeed);
            // Reuses the scaleSpeed left by OnFinish, since this branch does not compute its own.
            transform.localScale = Vector3.MoveTowards(transform.localScale, targetScale, scaleSpeed);

            // At 2 s the sprite settles, and at 2.5 s the Finish scene loads; endTime keeps
            // counting until then.
            if (endTime > 2.0f)
            {
                GetComponent<UnityEngine.UI.Image>().sprite = penguin01;//完全静止
                if(endTime > 2.5f)
                {
                    Application.LoadLevel(2);//Finish场景
				}
            }
        }
	}

	public void OnFinish(){
        // finish is static, and ButtonOnClicked.LoadLevel01 clears it before a new game.
        finish = true;

        scaleSpeed = Vector3.Distance(transform.localScale, targetScale) * Time.deltaTime * 5 / 1.9f;
		GetComponent<UnityEngine.UI.Image>().sprite = penguin02;
	}
}
