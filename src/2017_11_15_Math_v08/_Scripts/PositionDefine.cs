/*
 * Builds the shared slot tables, six layers by four columns, that the ice, penguin and answer
 * scripts read; Awake fills them before any Start uses them.
 */
using UnityEngine;

public class PositionDefine : MonoBehaviour {

//煎蛋图层的大小和位置设定
	public static Vector3[,] position;
	public static Vector3[] scale;

	void Awake () {
		position = new Vector3[6,4] ;
		scale = new Vector3[6];
		
		for(int i = 0; i < 6; i++){
			// Width grows 0.003 per layer with height at 80 percent: layer 0 is (0.002, 0.0016, 1)
			// and layer 5 is (0.017, 0.0136, 1).
			scale[i] = new Vector3(0.002f + i * 0.003f, (0.002f + i * 0.003f) * 0.8f,1.0f);
			for(int j = 0; j < 4; j++){
                // Layer 2 lands at y 2.2 from x -3.15 with columns 2.1 apart, and layer 3 at y 0
                // from x -4.2 with columns 2.8 apart.
                if (i == 0)//屏幕前方上侧的第一层
                    position[i, j] = new Vector3(-2.1f + 1.4f * j, 7, 0);
                else if (i == 2)//屏幕水面冰块
                    position[i, j] = new Vector3(-2.1f - (i - 1f) * 1.05f + (0.7f + i * 0.7f) * j,
                        6.2f - 2 * i, 0);
                else if (i == 5)//海底一层
                    position[i, j] = new Vector3(-2.1f - (i - 1f) * 1.05f + (0.7f + i * 0.7f) * j,
                        -8, 0);
                else//屏幕前方除开第一层，水面，海下之后的三层
                    position[i, j] = new Vector3(-2.1f - (i - 1f) * 1.05f + (0.7f + i * 0.7f) * j,
                        6 - 2 * i, 0);
            }
		}
	}
	
	// Use this for initialization
	void Start () {
        //这个脚本的位置特殊，用来提供具体位置和一些常量的
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
