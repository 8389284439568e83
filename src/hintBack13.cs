using UnityEngine;

public class hintBack13 : MonoBehaviour {  

    // Update is called once per frame
    void Update() {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ThreeBM1.instance.CloseHintMenu();
            ThreeBM1.instance.pauseMenu.SetActive(false);
        }

        }


    }
