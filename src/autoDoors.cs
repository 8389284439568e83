/*
 * Sets the animator's doorOpen bool when the bomb enters this trigger; nothing in this class sets
 * it back.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Random = UnityEngine.Random;

public class autoDoors : MonoBehaviour
    {
        public Animator anim;

        private void OnTriggerEnter(Collider other)
        {
            if (other.gameObject.tag == "Bomb1")
            {
                anim.SetBool("doorOpen", true);
            }

        }
    }
