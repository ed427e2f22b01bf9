using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI主界面 : MonoBehaviour {

	public InputField 输入框;

	// Use this for initialization
	void Start () {
		// The input field always starts hidden.
		if(输入框.gameObject.activeSelf){
			输入框.gameObject.SetActive (false);
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	public void 开始游戏(){
		// Replaces every open scene with build index 1.
		SceneManager.LoadScene(1 ,LoadSceneMode.Single);
	}

	public void 加载场景(string 场景名){
		SceneManager.LoadScene(场景名 ,LoadSceneMode.Single);
	}

	public void 退出游戏(){
		Application.Quit ();
	}
}
