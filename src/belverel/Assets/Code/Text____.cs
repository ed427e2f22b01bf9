/*
 * A floating damage text that drifts sideways, rises then falls, and fades out. 文字2 is a black
 * copy. All motion scales with the battle manager's TIME游戏速度.
 */
using UnityEngine;
using UnityEngine.UI;

public class Text伤害文字 : MonoBehaviour{

	public Text 文字;
	public Text 文字2;

	public string 显示文字;

	private float x速度;
	private float y速度 = 5;

	public float 存活时间 = 2;

	public Color 颜色;

	void Start () {
		x速度 = Random.Range (-3f, 3f);
		GetComponent<Canvas>().sortingOrder = 30000;

		文字.text = 显示文字;
		文字2.text = 显示文字;

	}

	void Update () {
		transform.Translate (new Vector2(x速度,y速度) * Time.deltaTime * (Find.Get战斗管理器().TIME游戏速度));
		y速度-=10 * Time.deltaTime * (Find.Get战斗管理器().TIME游戏速度);
		// 存活时间 also serves as alpha. At speed 1 it drops by 2 per second, so starting from 2 it
		// reaches 0 after one second.
		存活时间-=2f * Time.deltaTime * (Find.Get战斗管理器().TIME游戏速度);
		文字.color = new Color(颜色.r,颜色.g,颜色.b,存活时间);
		文字2.color = new Color(0,0,0,存活时间);
		if(存活时间 < 0){
			Destroy (gameObject);
		}
	}
}
