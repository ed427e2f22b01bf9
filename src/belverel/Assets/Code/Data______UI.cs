/*
 * Plain canvas state: mode flags, money, the selected card, the cell parent, per-side totals, and
 * the sandbox InputFields that Battle fills.
 */
using UnityEngine;
using UnityEngine.UI;

public class Data_画布主属性UI : MonoBehaviour {

	public bool 摆阵模式;
	public bool 沙盒模式;
	public int 金额;
	public UI卡牌按钮Kpan UI_选择卡牌;
	public Transform 地图格子;
	public int 阵营1价值;
	public int 阵营2价值;

	public InputField 沙盒项目_生命值最大值;
	public InputField 沙盒项目_生命值当前值;
	public InputField 沙盒项目_护甲值;
	public InputField 沙盒项目_攻击速度;
	public InputField 沙盒项目_移动速度;
	public InputField 沙盒项目_攻击力倍率;
}
