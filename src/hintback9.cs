using UnityEngine;

public class hintback9 : MonoBehaviour {

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            lvl10.instance.CloseHintMenu();
            lvl10.instance.pauseMenuB.SetActive(false);
        }

        }

    }
