using UnityEngine;

public class GOback : MonoBehaviour {

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            level2.instance.startAfterGOver();
        }

        }
    }
