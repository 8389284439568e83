/*
 * Shows a frames-per-second readout in the attached Text: a coroutine started in Start loops
 * forever, counting frames over each wait of frequency seconds and writing the rounded rate.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[RequireComponent(typeof(Text))]
public class FPSDisplay : MonoBehaviour 
{
	public float 				frequency = 0.5f;

	public int FramesPerSec { get; protected set; }

	void Start() {
		StartCoroutine (FPS());
	}

	private IEnumerator FPS() {
		for(;;){
			// Capture frame-per-second
			int lastFrameCount = Time.frameCount;
			float lastTime = Time.realtimeSinceStartup;
			yield return new WaitForSeconds(frequency);
			float timeSpan = Time.realtimeSinceStartup - lastTime;
			// Example: 30 frames over 0.5 real seconds gives 60, shown as "60 fps".
			int frameCount = Time.frameCount - lastFrameCount;
			
			// Display it
			FramesPerSec = Mathf.RoundToInt (frameCount / timeSpan);
			gameObject.GetComponent<Text> ().text = FramesPerSec.ToString () + " fps";
		}
	}
}
