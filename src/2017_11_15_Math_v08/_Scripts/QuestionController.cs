/*
 * Generates an arithmetic question with four choices and drives the answer cycle through static
 * flags that the penguin, ice and button scripts read. A correct click sets move and adds a point.
 * After 2 s, move turns into moveBack, which clears the texts for 2 s and then asks the next
 * question until score reaches 10. A wrong click only sets right false and clickNum, and
 * PenguinController does the reset.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuestionController : MonoBehaviour {

	//可以调整
	public static int numMax = 10;
	public static string symbol = "+";
	public static int clickNum;//当前点击的是第几个选项，为了匹配回调哪块冰块

	//各种数相关
	private int num1;
	private int num2;
	public int sum;
	private int[] numBtn; //4个选项得值
	public static int numCorrect; //正确选项，用作退回动画的目的冰块全局变量（penguin、iceController用）
	
	//页面关联显示物
	public GameObject imageQuestionText;//Text ImageQuestionText
	public GameObject[] textAnswer;     //4个选项Text
	public static bool right = true;    //做题正确
	public static bool move;            //移动位置（待机状态为false）
	public static bool moveBack;        //回调位置
	
	//各种点击后的冰块下沉，触底浮出，浮岛消失，会传递给其他版块
	Vector3 iceTargetPosition;
	Vector3 islandTargetPosition;
	/// <summary>
	/// The ice and island scripts react once this passes 7, and ButtonOnClicked.LoadLevel01 resets
	/// it.
	/// </summary>
	public static int score;//完成度
	
	private float backTime;
	private float moveTime;

    public GameObject escape;

    public AudioClip winAudio;
    public AudioClip loseAudio;

    // Use this for initialization
    void Start () {
		numBtn = new int[4];
		Question ();
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))   //如果按下esc
        {
            // With time scale 0, deltaTime is 0, so the move and moveBack timers below freeze
            // until EscapeController restores it.
            Time.timeScale = 0;                 //时间停止
            escape.SetActive(true);            //显示escape界面
        }
        if (move == true) { //只有在计时器开始工作，冰块移动场景下计时
			moveTime = moveTime + Time.deltaTime;
			
			if(moveTime > 2.0f) //1.9秒左右完成一个过渡
            {
				moveTime = 0;//计时器归零
				move = false; //结束这次交换
				
				// ClickRight sets right together with move, so this branch normally picks
				// moveBack.
				if(right == true)
                    moveBack = true; //回调用

                else
                    moveBack = false; //下一个题目
			}
		}
		
		if(moveBack == true){
			backTime = backTime + Time.deltaTime;

			for(int i = 0; i < 4; i++){
				//这里要提前取消4个选项的text，因为移动时点选项穿透弹出新数，很难看
				textAnswer[i].transform.Find("Text").GetComponent<Text>().text = string.Empty;  
			}

			imageQuestionText.GetComponent<Text>().text = string.Empty;//Text ImageQuestionText

			if(backTime > 2.0f){
				backTime = 0;
				moveBack = false;
				// At 10 points no new question is posed, and IslandFinishController enables its
				// button at that score.
				if (score < 10 ) //第10次就不用上新题了
					Question();
			}
		}
	}


	private int  GetSum(){//按给定的数字范围和符号来产生新的题目
		if(symbol.Equals( "+")){
			// Int Range excludes its upper bound, so num1 is 1 to numMax-3 and num2 is 1 to
			// numMax-num1-1; with numMax 10 the sum is at most 9.
			num1 = Random.Range(0,numMax-3)+1;
			num2 = Random.Range(0,numMax - num1-1)+1;
			return (num1 + num2);
		}else if(symbol.Equals( "-")){
			// num1 is 2 to numMax-2 and num2 is 1 to num1-1, so the difference is at least 1.
			num1 = Random.Range(1,numMax - 2)+1;
			num2 = Random.Range(0,num1-1)+1;
			return (num1 - num2);
		}else if( symbol.Equals( "*")){
			// With numMax 10, num1 is 2 to 4; num1 4 gives Range(1,1), which returns 1, so num2 is
			// 2 and the product 8.
			num1 = Random.Range(1, (numMax/2-1) )+1;
			num2 = Random.Range(1,numMax/num1-1)+1;
			return (num1 * num2);
		}else if( symbol.Equals( "/")){//无余数的除法
			num1 = Random.Range(1, (numMax/2-1) )+1;
			num2 = Random.Range(1,numMax/num1-1)+1;
			int tempNum = num1;
			// The product becomes the dividend and the first factor becomes the answer: factors 3
			// and 2 show as 6 / 2 with answer 3.
			num1 = num1 * num2;
			return tempNum;     // 被除数/除数=商
		}
		return 0;
	}

	public void Question(){

		sum = GetSum();
		imageQuestionText.GetComponent<Text>().text = num1 +" " + symbol + " " + num2; //Text ImageQuestionText
		
		// Answers start at 1, so the zero placeholders never clash. Each distractor also differs
		// from sum, so once one slot is overwritten, exactly one choice is correct.
		numBtn[0] = GetRandomAnswer(sum, 0, 0, 0);
		numBtn[1] = GetRandomAnswer (sum, numBtn [0], 0, 0);
		numBtn[2] = GetRandomAnswer (sum, numBtn [0], numBtn [1], 0);
		numBtn[3] = GetRandomAnswer (sum, numBtn [0], numBtn [1], numBtn [2]);
		
		numCorrect = Random.Range(0,4);//n为这题的选项当中某一位置
		numBtn[numCorrect] = sum;//设定与问题对应的唯一正确答案
		
		for(int i = 0; i < 4; i++){
			//获得整数随机数
			textAnswer[i].transform.Find("Text").GetComponent<Text>().text = numBtn[i] + "";  
		}
	}
	
	private int  GetRandomAnswer(int n1,int n2,int n3,int n4){
		int randomAnswer = Random.Range(0,numMax-2)+1;
		
		while(randomAnswer == n1 || 
		      randomAnswer == n2 || 
		      randomAnswer == n3 || 
		      randomAnswer == n4){
			
			randomAnswer = Random.Range(0,numMax-2)+1;
		}
		return randomAnswer;
	}
	
/*--------------------▼------4个对于配图的回调（Button OnClick）-----▼-------------------*/	
	//如果选对了 
	public void OnClickAnswer0(){
		if(numCorrect == 0 ){
			ClickRight();
		}else{
            ClickFalse(0);
        }
	}
	
	public void OnClickAnswer1(){
		if(numCorrect == 1 ){
			ClickRight();
		}else{
            ClickFalse(1);
        }
    }
	
	public void OnClickAnswer2(){
		if(numCorrect == 2 ){
			ClickRight();
		}else{
            ClickFalse(2);
        }
	}
	
	public void OnClickAnswer3(){
		if(numCorrect == 3 ){
			ClickRight();
		}else{
            ClickFalse(3);
        }
    }
	
	private void ClickRight(){
        move = true;
        score = score + 1;
        right = true;
        AudioSource.PlayClipAtPoint(winAudio,transform.position);
    }
	
	private void ClickFalse(int n){
        right = false;        
        clickNum = n;   
        AudioSource.PlayClipAtPoint(loseAudio,transform.position);
    }
}
