using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using static Battle;

void Say (string line) => System.Console.WriteLine (line);

var menu = New<UI主界面> ();
menu.输入框 = New<InputField> ();
PlayerLoop.Step (0.1f);
menu.开始游戏 ();
Say ($"menu: input box shown {menu.输入框.gameObject.activeSelf}; 开始游戏: scene {SceneManager.loaded}");

var b = new Battle ();
// A deferred query, so each Step re-reads the scene; the inactive template unit that Battle builds
// is skipped, so only placed units are counted.
var units = SceneManager.objects.Where (g => g.activeSelf && g.tag == "单位");
void Step (string what) {
	PlayerLoop.Step (0.1f);
	var u = units.LastOrDefault ()?.GetComponent<Data_单位主属性Dw> ();
	Say ($"{what}: 金额 {b.ui.金额}, card {b.ui.UI_选择卡牌?.价格}, cells shown {b.map.gameObject.activeSelf}, RPG alpha {b.rpg.图像.color.a}, {units.Count ()} units, last at {u?.transform.position} 阵营 {u?.阵营} 生命值 {u?.生命值} 护甲 {u?.护甲_物理}");
}
Step ("battle");
b.dear.按下 ();
Step ("too dear card");
b.card.按下 ();
Step ("card 按下");
// With the camera at the origin, the stub maps this to world (2.5, 1.25) at 100 pixels per unit.
Input.mousePosition = new Vector3 (250, 125, 0);
b.map.按下 ();
Step ("map cell 按下");
b.rpg.按下 ();
Step ("RPG cell 按下");
b.rpg.按下 ();
Step ("RPG cell on a unit");
// The RPG cell sits at (0, 3), so 主角 at (0, -20) is 23 units away, past the 12 that the step label
// names.
b.zd.主角.transform.position = new Vector3 (0, -20, 0);
b.rpg.按下 ();
Step ("RPG cell beyond 12");
b.map.按下 ();
Step ("map cell, money short");
b.ui.沙盒模式 = true;
b.card.按下 ();
b.ui.沙盒项目_生命值最大值.text = "200";
b.ui.沙盒项目_护甲值.text = "";
b.map.按下 ();
Step ($"sandbox map cell, armour empty, 阵营1价值 {b.ui.阵营1价值}");

var flag = New<KZ旗帜> ();
var sprite = flag.gameObject.AddComponent<SpriteRenderer> ();
flag.Co = flag.gameObject.AddComponent<Collider2D> ();
flag.单位集.AddRange (units.Take (2).Select (g => g.GetComponent<Data_单位主属性Dw> ()));
void Flag (string what, float x, float y, bool held) {
	Mouse (x, y, held);
	Say ($"{what}: flag {flag.transform.position} order {sprite.sortingOrder}, 待命点 {string.Join (" ", flag.单位集.Select (u => u.待命点))}");
}
Flag ("press on the flag", 20, 10, true);
Flag ("drag", 220, -190, true);
Flag ("release", 220, -190, false);
Flag ("move", 0, 0, false);

var number = New<Text伤害文字> ();
number.gameObject.AddComponent<Canvas> ();
number.文字 = New<Text> ();
number.文字2 = New<Text> ();
number.显示文字 = "-25";
// Steps a quarter second at a time until the damage number has taken its own object out of
// SceneManager.objects.
while (SceneManager.objects.Contains (number.gameObject)) {
	PlayerLoop.Step (0.25f);
	Say ($"damage {number.文字.text} at {number.transform.position} alpha {number.文字.color.a}, removed {!SceneManager.objects.Contains (number.gameObject)}");
}

menu.加载场景 ("主界面");
menu.退出游戏 ();
Say ($"加载场景: scene {SceneManager.loaded}; 退出游戏: quit {Application.quitRequested}");

public class Battle {
	public static T New<T> () where T : Component, new () => new GameObject ().AddComponent<T> ();
	public static void Mouse (float x, float y, bool held) {
		Input.mousePosition = new Vector3 (x, y, 0);
		Input.mouseHeld = held;
		PlayerLoop.Step (0.1f);
	}
	public Data_战斗管理器Zd zd = New<Data_战斗管理器Zd> ();
	public Data_画布主属性UI ui = New<Data_画布主属性UI> ();
	public Data_单位主属性Dw unit = New<Data_单位主属性Dw> ();
	public UI卡牌按钮Kpan card, dear;
	public UI地图格子map map = New<UI地图格子map> ();
	public UI地图格子RPG模式 rpg = New<UI地图格子RPG模式> ();

	/// <summary>
	/// The camera serves Camera.main, and every InputField field of the canvas is filled by
	/// reflection so sandbox reads find them. The unit is an inactive, tagged template that both
	/// cards point at.
	/// </summary>
	public Battle () {
		New<Camera> ();
		zd.主角 = new GameObject ();
		ui.金额 = 100;
		ui.地图格子 = new GameObject ().transform;
		foreach (var f in typeof (Data_画布主属性UI).GetFields ().Where (f => f.FieldType == typeof (InputField)))
			f.SetValue (ui, New<InputField> ());
		unit.gameObject.tag = "单位";
		unit.gameObject.AddComponent<Collider2D> ();
		unit.gameObject.SetActive (false);
		unit.价格 = 30;
		unit.生命值 = unit.生命值_上限 = 100;
		unit.护甲_物理 = 5;
		// The tests expect a price of -1 to be replaced by the unit's 30 on a press, while 120
		// stays above the starting 100 金额.
		card = Card (-1);
		dear = Card (120);
		map.阵营 = 1;
		map.gameObject.SetActive (false);
		map.transform.parent = rpg.transform.parent = ui.地图格子;
		rpg.transform.position = new Vector3 (0, 3, 0);
		rpg.图像 = New<Image> ();
	}

	UI卡牌按钮Kpan Card (int price) {
		var c = New<UI卡牌按钮Kpan> ();
		c.IMG_选择框 = New<Image> ();
		c.IMG_选择框2 = New<Image> ();
		c.IMG_图像 = New<Image> ();
		c.TXT_价格 = New<Text> ();
		c.卡牌_选择单位 = unit.gameObject;
		c.价格 = price;
		return c;
	}
}
