/*
 * Runs once on Start. Unless offlineText is showing, it downloads bustijdenURL and saves the
 * response in persistent storage. Either way it then activates the next step, increments the
 * loading bar's installationNumber and deactivates itself.
 */
using UnityEngine;
using System.Collections;
using System.IO;

public class downloadBustijdenOnEnable : MonoBehaviour {

	public GameObject offlineText, volgendInstallatieOnderdeel, loadingBar;
	public string bustijdenURL = "http://www.busapp.example/app/bustijden.php";
	public string saveFile = "bustijden.drarovio";
	// Use this for initialization
	void Start () {
		StartCoroutine(laadTijden());
	}

	IEnumerator laadTijden(){
		if(!offlineText.activeSelf){
			WWW itemsData = new WWW(bustijdenURL); 
			yield return itemsData; 
			// Overwrites the saved file with the response text, unless the download failed.
			if(string.IsNullOrEmpty(itemsData.error)){
				using (StreamWriter writer = new StreamWriter(Application.persistentDataPath + "/" + saveFile))
				{
					writer.Write(itemsData.text);
				}
			}
		}
		// Only the next step may be left unset. The loading bar is always used.
		if(volgendInstallatieOnderdeel != null){

			volgendInstallatieOnderdeel.SetActive(true);
		}
		loadingBar.GetComponent<loadingbarProgress>().installationNumber++;
		this.gameObject.SetActive(false);
	}
}
