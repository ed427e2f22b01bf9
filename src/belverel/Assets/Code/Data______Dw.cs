/*
 * Plain per-unit fields, which Battle and the tests set and read back.
 */
using UnityEngine;

public class Data_单位主属性Dw : MonoBehaviour {

	public int 价格;
	public int 阵营;
	public float 前进方向;
	public float 生命值;
	public float 生命值_上限;
	public float 护甲_物理;
	public float 状态_攻击速度;
	public float 状态_移动速度;
	public float 状态_攻击倍率;
	public Vector2 待命点;
}
