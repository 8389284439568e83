using UnityEngine;
using UnityEngine.EventSystems;
public class TutorialShow : MonoBehaviour { //tutorials which show up in Stage 1
public static bool OnTutorialShowing; //MAIN CLASS FOR ALL TUT TO MAKE INSTAEND BOMBS AND TIMER TO PAUSE TO SHOW TUTORIALS
    void OnEnable(){OnTutorialShowing =true;}
    void OnDisable(){OnTutorialShowing=false;}
    void Update()
    {OnTutorialShowing=true;}
}
