/*
 * Turns horizontal swipes on the first touch into two opposing counters, and from those into one
 * active Animator bool. The start position is stored when a touch begins and compared when it
 * ends. A long enough horizontal move raises one counter (up to 5) and lowers the other (down to
 * 0). The resulting counter values then pick which of the r1–r5 or l1–l5 parameters is set true,
 * while the branch clears others.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour
{  
    /// <summary>
    /// A counter is only incremented while below 5 and only decremented while at 1 or more, so
    /// values that start within 0 to 5 stay there. From 0/0, five left swipes give LCount 5 and
    /// RCount 0.
    /// </summary>
    public int LCount,RCount;
    /// <summary>
    /// Animator whose r1–r5 and l1–l5 bool parameters are driven by the swipe branches.
    /// </summary>
    public Animator TimeToMove;


    // If the length of the swipe is more than this many pixels,
    // the swipe is accepted.  This way very small swipes are ignored.

    private float minSwipeDistY;
    private float minSwipeDistX;
    /// <summary>
    /// Screen position recorded at the Began phase and read at Ended. A touch whose Began phase was
    /// not seen is measured from the previous touch's start.
    /// </summary>
    private Vector2 startPos;

    // Update is called once per frame
    void Update()
    {
        if (Input.touchCount > 0)
        {
            // Only the first touch is tracked; other fingers are ignored.
            Touch touch = Input.touches[0];
            switch (touch.phase) 
            {
              
                case TouchPhase.Began:
                    startPos = touch.position;
                    break;

                case TouchPhase.Ended:
                    // Zeroing y and z and taking the magnitude gives the absolute x difference, so
                    // vertical movement never counts. A touch from x 100 to x 40 gives 60.
                    float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
                    if (swipeDistHorizontal > minSwipeDistX)
                    {
                        // Sign gives the direction; the 100-to-40 example gives -1, a left swipe.
                        float swipeValue = Mathf.Sign(touch.position.x - startPos.x);

                        if (swipeValue > 0)//right swipe
                        {

                            Debug.Log("Swiped right");
                           
                            // Both counter updates run before any Animator check, so the checks
                            // below see the values after this swipe.
                            if (RCount < 5)
                            {
                                RCount++;

                            }
                           
                            if (LCount >= 1)
                            {
                                LCount--;

                            }                      
                            // The branches below are separate ifs, but no two of them match the
                            // same counter pair, so at most one runs per swipe. Pairs that match
                            // none, such as RCount 2 with LCount 0, change no parameter.
                            if (RCount == 1 && LCount == 4)
                            {
                                TimeToMove.SetBool("r5", true);
                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                               
                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);

                            }

                            if (RCount == 2 && LCount == 4)
                            {
                                TimeToMove.SetBool("r4", true);
                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);

                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);

                            }

                            if (RCount == 3 && LCount == 0)
                            {
                                TimeToMove.SetBool("r3", true);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r1",false);
                                TimeToMove.SetBool("r4",false);
                                TimeToMove.SetBool("r5",false);

                                TimeToMove.SetBool("l1",false);
                                TimeToMove.SetBool("l2",false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4",false);
                                TimeToMove.SetBool("l5",false);
                            }
                            // Matches on RCount alone, so RCount 4 sets r1 whatever LCount is. The
                            // mapping is not in count order: RCount 3 sets r3, 4 sets r1 and 5
                            // sets r2.
                            if (RCount == 4 )
                            {
                                TimeToMove.SetBool("r1", true);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);

                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);

                            }
                            // A further right swipe at the cap keeps RCount at 5 and lands here
                            // again, setting the same bools.
                            if (RCount == 5)
                            {
                                TimeToMove.SetBool("r2", true);
                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);

                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);


                            }
                            // From 0/0, one right swipe gives RCount 1 and LCount 0 and lands
                            // here. This branch clears only r1, l1 and l2, leaving the other
                            // parameters as they were.
                            if (RCount == 1 && LCount == 0)
                            {
                                TimeToMove.SetBool("r2", true);
                                TimeToMove.SetBool("r1",false);
                                
                               
                                TimeToMove.SetBool("l1",false);
                                TimeToMove.SetBool("l2",false);

                            }

                           

                        }
                        else if (swipeValue < 0)//left swipe
                        {
                            Debug.Log("Swiped left");
                            if (LCount < 5)
                            {
                                LCount++;

                            }
                           
                             if (RCount >= 1)
                            {
                                RCount--;

                            }
                            // Left-swipe branches test LCount alone, so RCount has no effect on
                            // which one runs. LCount 1 to 5 map in order to l1 to l5, each
                            // clearing all other parameters.
                            if (LCount == 1)
                            {
                                TimeToMove.SetBool("l1", true);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);


                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);

                            }
                            if (LCount == 2)
                            {
                                TimeToMove.SetBool("l2", true);
                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);

                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);

                            }
                            if (LCount == 3)
                            {
                                TimeToMove.SetBool("l3", true);
                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l4", false);
                                TimeToMove.SetBool("l5", false);

                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);


                            }

                            if (LCount == 4)
                            {
                                TimeToMove.SetBool("l4", true);
                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l5", false);

                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);
                            }
                            if (LCount == 5)
                            {
                                TimeToMove.SetBool("l5", true);
                                TimeToMove.SetBool("l1", false);
                                TimeToMove.SetBool("l2", false);
                                TimeToMove.SetBool("l3", false);
                                TimeToMove.SetBool("l4", false);

                                TimeToMove.SetBool("r1", false);
                                TimeToMove.SetBool("r2", false);
                                TimeToMove.SetBool("r3", false);
                                TimeToMove.SetBool("r4", false);
                                TimeToMove.SetBool("r5", false);
                            }
                        }
                    }

                   

                   
                    // Other phases (Moved, Stationary, Canceled) do nothing, so a canceled touch
                    // neither counts as a swipe nor resets startPos.
                    break;
                  
            }
        }
    }
    


}
