/*
 * Every frame, shows gm unless the stored removeads preference equals 1; a missing key reads as 0,
 * so gm stays visible.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class noads : MonoBehaviour
{
	public GameObject gm;

	private void Update()
	{
		if (PlayerPrefs.GetInt("removeads") == 1)
		{
			gm.SetActive(value: false);
		}
		else
		{
			gm.SetActive(value: true);
		}
	}
}
