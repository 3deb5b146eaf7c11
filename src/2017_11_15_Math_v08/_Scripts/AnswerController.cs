using UnityEngine;

public class AnswerController : MonoBehaviour {
	//控制文字位置
	public int answerNo;

	// Use this for initialization
	void Start () {
		// answerNo indexes the second dimension of the table, so it must be 0 to 3. The table is
		// filled in PositionDefine.Awake, before Start runs.
		transform.position = PositionDefine.position [3, answerNo];
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
