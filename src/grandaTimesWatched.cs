/*
 * Shows the static grandaWatched_times counter. On first run (FirstTimeWatched not 1) it sets the
 * counter to 3; otherwise it loads "GranadaWatched". Update rewrites the text every frame so
 * changes made elsewhere appear.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class grandaTimesWatched : MonoBehaviour {
	
	public Text count;

	void Start(){

		if(PlayerPrefs.GetInt("FirstTimeWatched") != 1){
			
			MoPubDemoGUI.grandaWatched_times = 3;
			count.text = " "+ MoPubDemoGUI.grandaWatched_times;
		}else{
			
			MoPubDemoGUI.grandaWatched_times = PlayerPrefs.GetInt("GranadaWatched");
			count.text = " "+ MoPubDemoGUI.grandaWatched_times;
		}
	}
	
	void Update(){
		
		count.text = " "+ MoPubDemoGUI.grandaWatched_times;
		
	}
}
