/*
 * On Awake, builds one child UI object per sprite in icons, each given a RectTransform and an
 * Image showing that sprite, in array order.
 */
using UnityEngine;
using UnityEngine.UI;

public class IconPreview : MonoBehaviour
{

    public Sprite[] icons;

    GameObject icon;


    void Awake()
    {

        for (int i = 0; i < icons.Length; i++)
        {


            icon = new GameObject("icon" + i);

            icon.transform.SetParent(gameObject.transform);


            icon.AddComponent<RectTransform>();




            icon.AddComponent<Image>();

            icon.GetComponent<Image>().sprite = icons[i];


        }
    }

    // Update is called once per frame
    void Update()
    {

    }
}
