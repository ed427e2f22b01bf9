/*
 * A card button that selects a unit prefab for placement through the canvas manager. Update
 * redraws the image and price each frame and tints the frame. The tint is dimmed when the card is
 * selected, and reddish when 金额 is below 价格 outside 沙盒模式. 按下 toggles the selection, and afterwards
 * shows or hides every child of 地图格子 to match.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI卡牌按钮Kpan : MonoBehaviour {

	public Image IMG_选择框;
	public Image IMG_选择框2;
	public Image IMG_图像;
	public Text TXT_价格;

	public GameObject 卡牌_选择单位;
	public bool 摆阵模式禁用;
	public Sprite 图像;
	public int 价格;

	// Use this for initialization
	void Start () {
		// Cards flagged 摆阵模式禁用 remove themselves when 摆阵模式 is on.
		if (Find.Get画布管理器 ().摆阵模式) {
			if(摆阵模式禁用){
				Destroy (gameObject);
			}
		}
		// -1 means the price is read from the prefab's Data_单位主属性Dw.
		if(价格 == -1){
			价格 = 卡牌_选择单位.GetComponent<Data_单位主属性Dw> ().价格;
		}
	}
	
	// Update is called once per frame
	void Update () {
		IMG_图像.sprite = 图像;

		TXT_价格.text = 价格.ToString();

		if(Find.Get画布管理器().UI_选择卡牌 == this){
			if(!Find.Get画布管理器().沙盒模式){
				if(Find.Get画布管理器().金额 >= 价格){
					IMG_选择框.color = new Color(0.5f,0.5f,0.5f);
					IMG_选择框2.color = new Color(0.25f,0.25f,0.5f);
					IMG_图像.color = new Color(0.5f,0.5f,0.5f);
				}else{
					// A selected card that can no longer be afforded deselects itself and hides
					// the grid cells.
					Find.Get画布管理器().UI_选择卡牌 = null;
					if(Find.Get画布管理器().地图格子 != null){
						for(int i = 0; i < Find.Get画布管理器().地图格子.childCount; i++){
							Find.Get画布管理器().地图格子.GetChild (i).gameObject.SetActive (false);
						}
					}
				}
			}else{
				IMG_选择框.color = new Color(0.5f,0.5f,0.5f);
				IMG_选择框2.color = new Color(0.25f,0.25f,0.5f);
				IMG_图像.color = new Color(0.5f,0.5f,0.5f);
			}

		}else{
			if(!Find.Get画布管理器().沙盒模式){
				if(Find.Get画布管理器().金额 >= 价格){
					IMG_选择框.color = new Color(1f,1f,1f);
					IMG_选择框2.color = new Color(0.75f,0.75f,1f);
					IMG_图像.color = new Color(1,1,1);
				}else{
					IMG_选择框.color = new Color(0.75f,0.5f,0.5f);
					IMG_选择框2.color = new Color(0.5f,0.25f,0.5f);
					IMG_图像.color = new Color(0.75f,0.5f,0.5f);
				}
			}else{
				IMG_选择框.color = new Color(1f,1f,1f);
				IMG_选择框2.color = new Color(0.75f,0.75f,1f);
				IMG_图像.color = new Color(1,1,1);
			}
		}	
	}

	public void 按下(){
		if(Find.Get画布管理器().UI_选择卡牌 == this){
			Find.Get画布管理器().UI_选择卡牌 = null;
			if(Find.Get画布管理器().沙盒模式){
				// Clears the sandbox stat fields once nothing is selected.
				Find.Get画布管理器().沙盒项目_生命值最大值.text = null;
				Find.Get画布管理器().沙盒项目_护甲值.text = null;
			}
		}else{
			if(!Find.Get画布管理器().沙盒模式){
				if(Find.Get画布管理器().金额 >= 价格){
					Find.Get画布管理器().UI_选择卡牌 = this;
				}
			}else{
				Find.Get画布管理器().UI_选择卡牌 = this;
				if (Find.Get画布管理器 ().沙盒模式) {
					// Pre-fills the sandbox fields with the prefab's stats so they can be edited
					// before placement.
					Find.Get画布管理器 ().沙盒项目_生命值最大值.text = 卡牌_选择单位.GetComponent<Data_单位主属性Dw> ().生命值_上限.ToString ();
					Find.Get画布管理器 ().沙盒项目_护甲值.text = 卡牌_选择单位.GetComponent<Data_单位主属性Dw> ().护甲_物理.ToString ();
				}
			}
		}
			

		// Runs after either branch, so grid visibility always follows the final selection state.
		if(Find.Get画布管理器().地图格子 != null){
			if(Find.Get画布管理器().UI_选择卡牌 == null){
				for(int i = 0; i < Find.Get画布管理器().地图格子.childCount; i++){
					Find.Get画布管理器().地图格子.GetChild (i).gameObject.SetActive (false);
				}
			}else{
				for(int i = 0; i < Find.Get画布管理器().地图格子.childCount; i++){
					Find.Get画布管理器().地图格子.GetChild (i).gameObject.SetActive (true);
				}
			}
		}
	}
}
