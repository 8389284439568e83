/*
 * Four seconds after start, shows loadingBar, waits one more second, then loads the scene at
 * sceneIndex asynchronously and fills slider with its progress each frame until done. Lbar starts
 * a load for a given index without driving the slider.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class note2MM : MonoBehaviour
{
	public int sceneIndex;

	public Slider slider;

	public GameObject loadingBar;

	private bool loadingDone;

	private AsyncOperation operation;

	private void Start()
	{
		StartCoroutine("Wait");
	}

	public void Lbar(int sceneIndex)
	{
		this.sceneIndex = sceneIndex;
		StartCoroutine("loadLvl");
	}

	private IEnumerator loadLvl()
	{
		loadingBar.SetActive(value: true);
		yield return new WaitForSeconds(1f);
		operation = SceneManager.LoadSceneAsync(sceneIndex);
		yield return new WaitForSeconds(4f);
		operation.allowSceneActivation = true;
	}

	private IEnumerator Wait()
	{
		yield return new WaitForSeconds(4f);
		loadingBar.SetActive(value: true);
		yield return new WaitForSeconds(1f);
		operation = SceneManager.LoadSceneAsync(sceneIndex);
		while (!operation.isDone)
		{
			// Async loading reports about 0.9 before activation, so dividing by 0.9 maps that to a
			// full bar; for example 0.45 becomes 0.5.
			float progress = Mathf.Clamp01(operation.progress / 0.9f);
			slider.value = progress;
			loadingDone = true;
			yield return null;
		}
	}
}
