/*
 * Lets the player drag this object with the left mouse button and carries a group of units with
 * it. Start records each unit's offset from this object. Update starts a drag when a click hits
 * Co, moves the object with the cursor, and resets each unit's 待命点 to the new position plus its
 * recorded offset.
 */
using System.Collections.Generic;
using UnityEngine;

public class KZ旗帜 : MonoBehaviour {

	public Collider2D Co;


	public List<Data_单位主属性Dw> 单位集 = new List<Data_单位主属性Dw> ();

	public bool 点击;
	public Vector2 偏移;

	public List<Vector2> 单位位置;

	// Use this for initialization
	void Start () {
		if (单位集.Count > 0) {
			for (int i = 0; i < 单位集.Count; i++) {
				if(单位集 [i] != null){
					单位位置.Add (单位集 [i].transform.position - transform.position);
				}else{
					// Removing an entry shifts the later ones down, so i-- re-checks the same
					// index; this keeps 单位位置 aligned index-for-index with 单位集.
					单位集.Remove (单位集 [i]);
					i--;
				}
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Lower objects draw in front: y = 1.5 gives order -150.
		GetComponent<SpriteRenderer> ().sortingOrder = (int)(- transform.position.y * 100);

		if(Input.GetMouseButtonDown (0)){

			Collider2D[] collider2Ds = Physics2D.OverlapPointAll(Camera.main.ScreenToWorldPoint(Input.mousePosition)); 


			if(collider2Ds.Length > 0){

				for(int i = 0; i < collider2Ds.Length; i++){
					if(collider2Ds [i] == Co){

						Vector3 mouse = new Vector3(Input.mousePosition.x,Input.mousePosition.y,10);
						mouse = Camera.main.ScreenToWorldPoint (mouse);
						点击 = true;
						// Keeps the grab point under the cursor, so the object does not jump to
						// centre on the mouse.
						偏移 = transform.position - mouse;

						break;
					}
				}
			}
		}

		if(Input.GetMouseButtonUp (0)){
			if(点击){
				点击 = false;
			}
		}

		if(点击){
			Vector3 mouse = new Vector3(Input.mousePosition.x,Input.mousePosition.y,10);
			mouse = Camera.main.ScreenToWorldPoint (mouse);

			transform.position = (Vector2)mouse + 偏移;

			if (单位集.Count > 0) {
				for (int i = 0; i < 单位集.Count; i++) {
					if(单位集 [i] != null){
						// Depends on 单位位置[i] still matching 单位集[i] from Start.
						单位集 [i].待命点 = (Vector2)transform.position + 单位位置 [i];
					}
				}
			}
		}
	}
}
