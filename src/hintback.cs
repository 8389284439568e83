using UnityEngine;

public class hintback : MonoBehaviour {

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            level2.instance.CloseHintMenu();
            level2.instance.pauseMenuB.SetActive(false);
        }

        }

    }
