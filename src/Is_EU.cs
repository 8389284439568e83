/*
 * Each frame, Button is shown only when CMPGDPRUtils reports a GDPR-enforced country, and hidden
 * otherwise.
 */
using UnityEngine;

public class Is_EU : MonoBehaviour
{
    public GameObject Button;
    void Start()
    {
        
    }
    void Update()
    {
        if (CMPGDPRUtils.Instance.checkIsGDPREnforcedCountry())
        {
            Button.SetActive(true);
        }
        else
        {
            Button.SetActive(false);
        }
    }
}
