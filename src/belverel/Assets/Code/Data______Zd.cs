/*
 * Plain battle state: a game speed that defaults to 1, and the 主角 object.
 */
using UnityEngine;

public class Data_战斗管理器Zd : MonoBehaviour {

	public float TIME游戏速度 = 1;
	public GameObject 主角;
}
