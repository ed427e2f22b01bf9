using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static Battle;

public class Jobs {
	Battle b;

	static void Step (float deltaTime = 0.1f) => PlayerLoop.Step (deltaTime);
	static Data_单位主属性Dw Last () => SceneManager.objects.Last ().GetComponent<Data_单位主属性Dw> ();

	public Jobs () {
		SceneManager.objects.Clear ();
		b = new Battle ();
	}

	[Fact]
	public void Menu_hides_input_box_loads_scenes_and_quits () {
		var menu = New<UI主界面> ();
		menu.输入框 = New<InputField> ();
		Step ();
		Assert.False (menu.输入框.gameObject.activeSelf);
		menu.开始游戏 ();
		Assert.Equal (1, SceneManager.loaded);
		menu.加载场景 ("战斗");
		Assert.Equal ("战斗", SceneManager.loaded);
		menu.退出游戏 ();
		Assert.True (Application.quitRequested);
	}

	[Fact]
	public void Card_takes_unit_price_selects_shows_cells_and_deselects_and_leaves_formation_if_disabled () {
		b.ui.摆阵模式 = true;
		b.dear.摆阵模式禁用 = true;
		Step ();
		Assert.DoesNotContain (b.dear.gameObject, SceneManager.objects);
		b.card.按下 ();
		// The card's price of -1 is expected to become the unit's 30, and selecting the card shows
		// the map cells.
		Assert.Equal ((30, b.card, true), (b.card.价格, b.ui.UI_选择卡牌, b.map.gameObject.activeSelf));
		Step ();
		Assert.Equal (new Color (0.5f, 0.5f, 0.5f), b.card.IMG_选择框.color);
		b.card.按下 ();
		Assert.Null (b.ui.UI_选择卡牌);
		Assert.False (b.map.gameObject.activeSelf);
	}

	[Fact]
	public void Card_too_dear_is_not_selected_and_deselected_when_money_drops () {
		Step ();
		b.dear.按下 ();
		Assert.Null (b.ui.UI_选择卡牌);
		Step ();
		Assert.Equal ((new Color (1, 1, 1), new Color (0.75f, 0.5f, 0.5f)), (b.card.IMG_选择框.color, b.dear.IMG_选择框.color));
		b.card.按下 ();
		// 20 is below the selected card's price of 30, so the next Step is expected to drop the
		// selection and hide the cells.
		b.ui.金额 = 20;
		Step ();
		Assert.Null (b.ui.UI_选择卡牌);
		Assert.False (b.map.gameObject.activeSelf);
	}

	[Fact]
	public void MapCell_places_selected_unit_at_mouse_and_takes_price () {
		b.map.阵营 = 2;
		b.map.方向 = -1;
		Step ();
		b.map.按下 ();
		// With no card selected, nothing is placed; FindObjectOfType also skips the inactive
		// template unit.
		Assert.Null (Object.FindObjectOfType<Data_单位主属性Dw> ());
		b.card.按下 ();
		Input.mousePosition = new Vector3 (250, 125, 0);
		b.map.按下 ();
		// (250, 125) divided by 100 gives (2.5, 1.25), and 100 less the price of 30 leaves 70.
		Assert.Equal ((new Vector2 (2.5f, 1.25f), 2, -1f, 70), ((Vector2)Last ().transform.position, Last ().阵营, Last ().前进方向, b.ui.金额));
	}

	[Fact]
	public void Sandbox_card_fills_fields_and_cell_sets_unit_from_them () {
		b.ui.沙盒模式 = true;
		b.ui.金额 = 0;
		Step ();
		b.card.按下 ();
		Assert.Equal ((b.card, "100", "5"), (b.ui.UI_选择卡牌, b.ui.沙盒项目_生命值最大值.text, b.ui.沙盒项目_护甲值.text));
		b.ui.沙盒项目_生命值最大值.text = "80";
		b.map.按下 ();
		Assert.Equal ((80f, 80f, 5f), (Last ().生命值_上限, Last ().生命值, Last ().护甲_物理));
		b.ui.沙盒项目_生命值当前值.text = "50";
		b.ui.沙盒项目_攻击速度.text = "200";
		b.ui.沙盒项目_移动速度.text = "50";
		b.ui.沙盒项目_攻击力倍率.text = "300";
		b.map.阵营 = 2;
		b.map.按下 ();
		var a = Last ();
		// The sandbox fields read as percentages: 50 of the maximum 80 gives 40, and 200, 50 and
		// 300 give 2, 0.5 and 3.
		Assert.Equal ((40f, 2f, 0.5f, 3f), (a.生命值, a.状态_攻击速度, a.状态_移动速度, a.状态_攻击倍率));
		Assert.Equal ((30, 30, 0), (b.ui.阵营1价值, b.ui.阵营2价值, b.ui.金额));
		b.card.按下 ();
		Assert.Equal (("", ""), (b.ui.沙盒项目_生命值最大值.text, b.ui.沙盒项目_护甲值.text));
	}

	[Fact]
	public void RpgCell_hides_dims_beyond_12_and_places_unit_below_unless_taken () {
		// 主角 at (0, -9) is exactly 12 from the RPG cell at (0, 3). Moving the cell to (0, 4) later
		// makes the distance 13, so that press places nothing and alpha drops to 0.2.
		b.zd.主角.transform.position = new Vector3 (0, -9, 0);
		Step ();
		Assert.False (b.rpg.gameObject.activeSelf);
		b.card.按下 ();
		Step ();
		Assert.Equal (0.5f, b.rpg.图像.color.a);
		b.rpg.按下 ();
		Assert.Equal ((new Vector2 (0, 2.5f), 70), ((Vector2)Last ().transform.position, b.ui.金额));
		int count = SceneManager.objects.Count;
		b.rpg.按下 ();
		b.rpg.transform.position = new Vector3 (0, 4, 0);
		b.rpg.按下 ();
		Step ();
		Assert.Equal ((count, 70, 0.2f), (SceneManager.objects.Count, b.ui.金额, b.rpg.图像.color.a));
	}

	[Fact]
	public void Flag_drags_with_mouse_and_moves_rally_points () {
		var flag = New<KZ旗帜> ();
		var sprite = flag.gameObject.AddComponent<SpriteRenderer> ();
		flag.Co = flag.gameObject.AddComponent<Collider2D> ();
		flag.transform.position = new Vector3 (1, 1, 0);
		b.unit.transform.position = new Vector3 (0, 2, 0);
		b.unit.gameObject.SetActive (true);
		flag.单位集.AddRange (new[] { null, b.unit });
		Step ();
		Assert.Equal (new[] { b.unit }, flag.单位集);
		// (0, 200) is world (0, 2), outside the flag's 1 by 1 box around (1, 1), so this press
		// does not catch the flag.
		Mouse (0, 200, true);
		Assert.False (flag.点击);
		Mouse (0, 200, false);
		// The drag from world (1.25, 0.75) to (3.25, -2.25) is expected to leave the flag at (3,
		// -2), a move of (2, -3). The same offset, applied from the unit at (0, 2), gives its 待命点
		// of (2, -1).
		Mouse (125, 75, true);
		Mouse (325, -225, true);
		Assert.Equal (new Vector2 (2, -1), b.unit.待命点);
		Mouse (325, -225, false);
		Mouse (0, 0, false);
		Assert.Equal ((false, 200, new Vector3 (3, -2, 0)), (flag.点击, sprite.sortingOrder, flag.transform.position));
	}

	[Fact]
	public void DamageNumber_flies_at_game_speed_fades_and_removes_itself () {
		// At speed 2, the number is expected to reach y 2.5 after 0.25 s and to be gone after the
		// third 0.25 s step.
		b.zd.TIME游戏速度 = 2;
		var number = New<Text伤害文字> ();
		var canvas = number.gameObject.AddComponent<Canvas> ();
		number.文字 = New<Text> ();
		number.文字2 = New<Text> ();
		number.显示文字 = "-25";
		Step (0.25f);
		Assert.Equal (("-25", "-25", 30000, 2.5f, 1f, 1f), (number.文字.text, number.文字2.text, canvas.sortingOrder, number.transform.position.y, number.文字.color.a, number.文字2.color.a));
		Assert.InRange (number.transform.position.x, -1.5f, 1.5f);
		Step (0.25f);
		Assert.Contains (number.gameObject, SceneManager.objects);
		Step (0.25f);
		Assert.DoesNotContain (number.gameObject, SceneManager.objects);
	}
}
