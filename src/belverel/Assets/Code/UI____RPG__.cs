/*
 * A grid cell for RPG mode. It starts hidden and looks brighter within 12 units of 主角. 按下 spawns
 * the selected card's unit 0.5 below the cell and charges 价格.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI地图格子RPG模式 : MonoBehaviour {
	public Image 图像;
	public Data_画布主属性UI UI;
	public Data_战斗管理器Zd UI2;

	void Start () {
		UI = Find.Get画布管理器();
		UI2 = Find.Get战斗管理器();

		gameObject.SetActive (false);
	}

	void Update () {
		if(UI2 != null){
			if(Vector2.Distance (transform.position, UI2.主角.transform.position) > 12){ 
				图像.color = new Color (1, 1, 1, 0.2f);
			}else{
				图像.color = new Color (1, 1, 1, 0.5f);
			}
		}
	}

	public void 按下(){

		if(Vector2.Distance (transform.position, UI2.主角.transform.position) <= 12 && Find.Get画布管理器().UI_选择卡牌 != null){
			// A linecast from a point to itself tests only that spawn point. Any collider tagged
			// 单位 there blocks placement.
			RaycastHit2D[] hits = Physics2D.LinecastAll(new Vector2(transform.position.x,transform.position.y - 0.5f ), new Vector2(transform.position.x,transform.position.y - 0.5f ));
			foreach(RaycastHit2D hit in hits){
				if(hit.collider.transform.tag == "单位"){
					return;
				}
			}

			Instantiate(Find.Get画布管理器().UI_选择卡牌.卡牌_选择单位,new Vector2(transform.position.x,transform.position.y - 0.5f ),Quaternion.identity);
			Find.Get画布管理器().金额-=Find.Get画布管理器().UI_选择卡牌.价格;
		}
	}
}
