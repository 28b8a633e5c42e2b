/*
 * On each enable, fills the attached Text from the saved file, putting each slash-separated piece
 * of each file line on its own line. If the file is missing, the text stays as it was.
 */
using UnityEngine;
using System.IO;
using UnityEngine.UI;

[RequireComponent (typeof (Text))]
public class laadBustijdenOnEnable : MonoBehaviour {

	public string saveFile = "bustijden.drarovio";

	void OnEnable () {

		if (!File.Exists(Application.persistentDataPath + "/" + saveFile))
		{
			return;
		}

		GetComponent<Text>().text = string.Empty;
		string[] showTimesArray = File.ReadAllLines(Application.persistentDataPath + "/" + saveFile);
		for(int showtimesIndex = 0; showtimesIndex < showTimesArray.Length; showtimesIndex++){
			string[] showTimes = showTimesArray[showtimesIndex].Split('/');
			for(int i = 0; i<showTimes.Length; i++){
				GetComponent<Text>().text = GetComponent<Text>().text + showTimes[i] +"\n";
			}

		}
	}
}
