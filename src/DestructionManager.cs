/*
 * While blast.hasHouseExploded is true and sucessIndicator.instance.bomb1sucess is false, shows
 * waveBlast and counts down 5 s. Then, if blast.hasExploded is also true, it destroys every object
 * tagged "H1", zeroes CameraShake and disables itself.
 */
using UnityEngine;

public class DestructionManager : MonoBehaviour
{
    public static DestructionManager Instance;
    public static float waitToDestroyGarbage = 5f;
    private GameObject[] gameObjects;
    public GameObject  waveBlast;
    public static bool Hdestroyed;
    void Awake()
    {
        Instance = this;
        // The timer is static, so it keeps its value across scene loads and is reset here; at 60
        // fps about 300 frames bring it to zero.
        waitToDestroyGarbage = 5f;
    }
    void Start()
    {
        
    }
    
    void Update()
    {
        if(blast.hasHouseExploded && !sucessIndicator.instance.bomb1sucess) {
            waveBlast.SetActive(true);
            waitToDestroyGarbage -=Time.deltaTime;
            if(waitToDestroyGarbage <= 0) {
            waitToDestroyGarbage = 0;
                DestroyAllObjects();
                waveBlast.SetActive(false);
            }
            
        }

        
    }
   
    void DestroyAllObjects() {
        if(blast.hasExploded) {
            Hdestroyed =  true;
             gameObjects = GameObject.FindGameObjectsWithTag("H1");
            for(int i =0; i<gameObjects.Length; i++) {
            CameraShake.shakeAmount = 0;
                CameraShake.shakeDuration= 0;
                Destroy(gameObjects[i]);
                // Disabling ends the countdown, but only when at least one "H1" object was found;
                // otherwise the component stays enabled.
                this.enabled = false;
                }
        }
        
    }
    

}
