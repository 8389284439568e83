/*
 * Start and Update have empty bodies, so attaching this component adds no per-frame behaviour.
 */
using UnityEngine;

public class musicM_4 : MonoBehaviour
{

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
