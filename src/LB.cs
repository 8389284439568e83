/*
 * Shows a loading bar and loads a scene asynchronously, copying the load progress into a slider
 * every frame. Start loads the inspector-set sceneIndex after a 4 s delay; Lbar replaces the index
 * and runs the same load after 1 s.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using System.Collections;

public class LB : MonoBehaviour {
	public int sceneIndex;
	public Slider slider;
	public GameObject loadingBar;
	
	bool loadingDone;
	AsyncOperation operation;

	void Start()
	{
		StartCoroutine("Wait");
	}
	public void Lbar(int sceneIndex)
	{
		this.sceneIndex = sceneIndex;
		StartCoroutine("loadLvl");
	}
	
	IEnumerator loadLvl()
	{
		loadingBar.SetActive(true);

		yield return new WaitForSeconds(1.0f);
		operation = SceneManager.LoadSceneAsync(sceneIndex);

		while (!operation.isDone)
		{
			// Progress is divided by 0.9 because Unity reports loading only up to 0.9 before scene
			// activation, so 0.45 shows as 0.5 and 0.9 fills the bar.
			float progress = Mathf.Clamp01(operation.progress / .9f);
			slider.value = progress;
			loadingDone = true;
			yield return null;
		}
	}

	IEnumerator Wait()
	{
		yield return new WaitForSeconds(4.0f);
	
		loadingBar.SetActive(true);

		yield return new WaitForSeconds(1.0f);
		operation = SceneManager.LoadSceneAsync(sceneIndex);

		while (!operation.isDone)
		{
			float progress = Mathf.Clamp01(operation.progress / .9f);
			slider.value = progress;
			loadingDone = true;
			yield return null;
		}
	}
}
