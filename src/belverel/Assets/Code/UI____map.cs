/*
 * A map cell that spawns the selected card's unit at the mouse and assigns this cell's 阵营 and 方向.
 * Outside sandbox mode it deducts the price. In sandbox mode it adds the price to that side's
 * value and overrides stats from non-empty sandbox fields.
 */
using UnityEngine;

public class UI地图格子map : MonoBehaviour {

	public int 阵营;
	public float 方向;

	void Start () {
		
	}
	
	void Update () {
		
	}

	public void 按下(){
		if(Find.Get画布管理器().UI_选择卡牌 != null){
			// z 10 gives ScreenToWorldPoint a depth in front of the camera.
			Vector3 mouse = new Vector3(Input.mousePosition.x,Input.mousePosition.y,10);
			mouse = Camera.main.ScreenToWorldPoint (mouse);

			GameObject Go = Instantiate(Find.Get画布管理器().UI_选择卡牌.卡牌_选择单位,mouse,Quaternion.identity);
			Data_单位主属性Dw DD = Go.GetComponent<Data_单位主属性Dw> ();
			DD.阵营 = 阵营;
			DD.前进方向 = 方向;

			if (Find.Get画布管理器 ().沙盒模式) {
				if (阵营 == 1) {
					Find.Get画布管理器 ().阵营1价值 += Find.Get画布管理器 ().UI_选择卡牌.价格;
				} else {
					Find.Get画布管理器 ().阵营2价值 += Find.Get画布管理器 ().UI_选择卡牌.价格;
				}
				if (Find.Get画布管理器 ().沙盒项目_生命值最大值.text != "") {
					DD.生命值_上限 = float.Parse (Find.Get画布管理器 ().沙盒项目_生命值最大值.text);
				}
				if (Find.Get画布管理器 ().沙盒项目_护甲值.text != "") {
					DD.护甲_物理 = float.Parse (Find.Get画布管理器 ().沙盒项目_护甲值.text);
				}
				if (Find.Get画布管理器 ().沙盒项目_攻击速度.text != "") {
					Debug.LogError (1);
					// Percent fields are scaled by 0.01, so "150" becomes 1.5.
					DD.状态_攻击速度 = float.Parse (Find.Get画布管理器 ().沙盒项目_攻击速度.text) * 0.01f;
				}
				if (Find.Get画布管理器 ().沙盒项目_移动速度.text != "") {
					DD.状态_移动速度 = float.Parse (Find.Get画布管理器 ().沙盒项目_移动速度.text) * 0.01f;
				}
				if (Find.Get画布管理器 ().沙盒项目_攻击力倍率.text != "") {
					DD.状态_攻击倍率 = float.Parse (Find.Get画布管理器 ().沙盒项目_攻击力倍率.text) * 0.01f;
				}
				if (Find.Get画布管理器 ().沙盒项目_生命值当前值.text != "") {
					// A percentage of the possibly overridden 生命值_上限: 200 with "50" gives 100. An
					// empty field gives full health.
					DD.生命值 = DD.生命值_上限 * float.Parse (Find.Get画布管理器 ().沙盒项目_生命值当前值.text) * 0.01f;
				} else {
					DD.生命值 = DD.生命值_上限;
				}
			} else {
				Find.Get画布管理器 ().金额 -= Find.Get画布管理器 ().UI_选择卡牌.价格;
			}
		}
	}
}
