/*
 * Holds button, image and text references that other scripts assign and that are hidden in the
 * Inspector. Object_On activates the GameObject of every entry, so each array must be assigned
 * before it is called.
 */
using UnityEngine;

public class ScrollListItem_Script : MonoBehaviour
{
    [HideInInspector]
    public UIButton[] Add_Button;

    [HideInInspector]
    public PackedSprite[] Add_Img;

    [HideInInspector]
    public SpriteText[] Add_Text;

    public void Object_On()
    {
        for (int i = 0; i < Add_Button.Length; i++)
        {
            Add_Button[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < Add_Img.Length; i++)
        {
            Add_Img[i].gameObject.SetActive(true);
        }

        for (int i = 0; i < Add_Text.Length; i++)
        {
            Add_Text[i].gameObject.SetActive(true);
        }
    }
}
