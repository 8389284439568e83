using UnityEngine;

public class hintback11 : MonoBehaviour {

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            lvl9.instance.CloseHintMenu();
            lvl9.instance.pauseMenu.SetActive(false);
        }

        }
    }
