/*
 * Spawns floating water objects. Start scatters them over a 7 by 9 grid with a 1 in 15 chance per
 * cell, and each second a new column may appear at x 11.
 */
using UnityEngine;

public class WaterController : MonoBehaviour {
    //创建出水上上下飘动物块
	public GameObject water;

	/// <summary>
	/// Starting at 1 makes the first frame spawn a column.
	/// </summary>
	private float myTime =1;

	// Use this for initialization
	void Start () {
		
		for (int i = -4; i < 10; i += 2) {
            for (int j = -4; j < 5; j++)
            {
				float rand = Random.Range(0f,15f);
				if (rand < 1) {
					Instantiate(water,new Vector3(i,j,2),transform.rotation);
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		myTime = myTime + Time.deltaTime;
		
		if (myTime > 1) {
			myTime = 0;
			for (int j = -4; j < 5; j++)
			{
				float rand = Random.Range(0f,15f);
				if (rand < 1) {
					Instantiate(water,new Vector3(11,j,2),transform.rotation);
				}
			}
		}
	}
}
