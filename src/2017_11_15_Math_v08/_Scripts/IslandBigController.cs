using UnityEngine;

public class IslandBigController : MonoBehaviour {
    //这个脚本一定要绑定需要下沉并消失，消失后需要技能的图层物体！这个物体加载时要在合适的位置
	Vector3 targetPosition; //目标位置就是图层沉没到水里时的位置

	// Use this for initialization
	void Start () {
		// MoveTowards stops exactly at start y - 6. The destroy check below (y < -6) can therefore
		// only fire if the start y is below 0.
		targetPosition = transform.position + new Vector3 (0, -6, 0);  //反正图层本来就被挡住了
	}
	
	// Update is called once per frame
	void Update () {
		
		if(QuestionController.moveBack == true){ //每次点击交换后，消失不用的图层
			transform.position =  Vector3.MoveTowards(transform.position,targetPosition,Time.deltaTime*5);
		}
		
		if(transform.position.y < -6){
			Destroy(gameObject);
		}
	}
}
