/*
 * Runs in the editor as well as in play mode. On every frame it copies each entry's gradient into
 * the colour-over-lifetime module of every particle system listed under that entry.
 */
using UnityEngine;

[ExecuteInEditMode]
public class particleColorChanger : MonoBehaviour
{
    [System.Serializable]
    public class colorChange
    {
        public string Name;
        public ParticleSystem[] colored_ParticleSystem;
        public Gradient customer_Gradient;
    }

    public colorChange[] colorChangeList;


    // Update is called once per frame
    void Update()
    {
        for (int i = 0; i < colorChangeList.Length; i++)
        {
            for (int j = 0; j < colorChangeList[i].colored_ParticleSystem.Length; j++)
            {

                // The module value is a handle to the particle system, so setting col.color
                // changes the system itself without assigning the module back.
                var col = colorChangeList[i].colored_ParticleSystem[j].colorOverLifetime;
                col.color = new ParticleSystem.MinMaxGradient(colorChangeList[i].customer_Gradient);

            }


        }
    }
}
