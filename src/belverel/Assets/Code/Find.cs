/*
 * Returns the first active canvas or battle manager in the scene.
 */
using UnityEngine;

public class Find {

	public static Data_画布主属性UI Get画布管理器 () {
		return Object.FindObjectOfType<Data_画布主属性UI> ();
	}

	public static Data_战斗管理器Zd Get战斗管理器 () {
		return Object.FindObjectOfType<Data_战斗管理器Zd> ();
	}
}
