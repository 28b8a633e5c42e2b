/*
 * Stores playerprefsIntValue under the key playerprefsIntString when SetInt is called.
 */
using UnityEngine;

public class setPlayerprefsIntValue : MonoBehaviour {

	public int playerprefsIntValue;
	public string playerprefsIntString;

	public void SetInt(){
		PlayerPrefs.SetInt(playerprefsIntString, playerprefsIntValue);
	}

}
