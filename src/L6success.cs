/*
 * Detects the bomb reaching this trigger. It sets bomb1sucess, which L6RatingManager reads, adds
 * one to the level's safe count, and destroys the bomb.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class L6success : MonoBehaviour {
		public static L6success instance = null;
		public bool bomb1sucess; //when bomb is safe

		private void Awake() {
				instance = this;
		}

		private void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag=="Bomb1"){
			bomb1sucess=true;
			L6Manager.instance.bombsSafeCount++;
			Destroy (other.gameObject);
		}
		}
}
