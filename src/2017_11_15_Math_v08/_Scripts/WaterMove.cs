using UnityEngine;

public class WaterMove : MonoBehaviour {

//实现水上瓶子移动
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Moves 2 units per second along local -x, so from x 11 it lives about 11 s.
		transform.Translate (new Vector3 (-1, 0, 0) * Time.deltaTime * 2);
		if (transform.position.x < -11) {
			Destroy(gameObject);
		}
	}
}
