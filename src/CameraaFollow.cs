/*
 * Moves this object onto a target's position every physics step. It either eases there with
 * SmoothDamp or snaps straight there, depending on position.smoothFolow. Start registers the
 * target and places the camera once, and FixedUpdate then repeats the move and the look step while
 * a target is set.
 */
using UnityEngine;

public class CameraaFollow : MonoBehaviour {


    #region Variables

    [System.Serializable]
    public class PositionSettings
    {
        public float distanceFromTarget = -50;
        public bool allowZoom = true;
        public float zoomSmooth = 100;
        public float zoomSetp = 2;

        public float maxZoom = -30;
        public float minZoom = -60;
        public bool smoothFolow = true;
        /// <summary>
        /// smooth is the SmoothDamp time in seconds, roughly how long the camera takes to close
        /// most of the gap to the target.
        /// </summary>
        public float smooth = 0.05f;
        [HideInInspector] public float newDistance = -50;

    }
    [System.Serializable]
    public class OrbitSettings
    {
        public float xRoatation = -65;
        public float yRoation = -180;
        public bool allowOrbit = true;
        public float yOrbitSmooth = 0.5f;
    }

    [System.Serializable]
    public class InputSettings
    {
        public string Mouse_ORBIT = "MouseOrbit";
        public string ZOOM = "Mouse ScrollWheel";
    }



       
   
    public Transform target;

    public PositionSettings position = new PositionSettings();

    
   

    private Vector3 destination = Vector3.zero;
    /// <summary>
    /// Velocity that SmoothDamp reads and writes through ref. It must persist across steps, or the
    /// easing would restart from rest each time.
    /// </summary>
    private Vector3 camVelocity = Vector3.zero;

    private Vector3 currentMousePostion = Vector3.zero;
    private Vector3 previousMousePosition = Vector3.zero;
  

    private float mouseOrbitInput;
    private float zoomInput;




    #endregion

    void Start()
    {
        
        SetCameratarget(target);
        if (target)
        {
            MoveToTarget();
        }
    }

    /// <summary>
    /// Assigns the follow target and logs an error when it is null. Callers can switch targets at
    /// runtime, and FixedUpdate does nothing while no target is set.
    /// </summary>
    public void SetCameratarget(Transform t)
    {
        target = t;



        if (target == null)
        {
            Debug.LogError("set camera kid");
        }



    }
    void FixedUpdate()
    {
        if (target)
        {

            // The move runs before the look step, so any rotation is computed from the position
            // this step has just set.
            MoveToTarget();
           LookAtTarget();
        }
    }
    void MoveToTarget()
    {


       

       
            // The destination is the target's exact position with no offset.
            destination = target.position;
            
            if (position.smoothFolow)
            {
                transform.position = Vector3.SmoothDamp(transform.position, destination, ref camVelocity, position.smooth);
            }
            else
            {

                transform.position = destination;
            }
        
        
 }
    void LookAtTarget()
    {
        Quaternion targetRotation = Quaternion.LookRotation(target.position - transform.position);
    }
}
