/*
 * While a "Bomb1" body stays in contact and both Fridge4.doorTouched and Fridge4.screentouched are
 * true, it is pushed by dir * force on each physics step.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;	

public class fpush4 : MonoBehaviour {

		public float force;
		public Vector3 dir;
		public RigidbodyConstraints wayToBlock;

		
		void OnCollisionStay(Collision collider) {

			
			 if (collider.gameObject.tag == "Bomb1" && Fridge4.doorTouched&& Fridge4.screentouched) {


				  
			// For example, dir (0,0,1) with force 20 adds (0,0,20).
			collider.gameObject.GetComponent<Rigidbody>().AddForce (dir * force);
			collider.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.None;
			collider.gameObject.GetComponent<Rigidbody>().constraints = wayToBlock;
			}

		}


	}
