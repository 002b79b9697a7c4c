using UnityEngine;

/// <summary>
/// A shop item, ItemBG1 to ItemBG24: a click selects it and refreshes the shop texts in the current
/// language. ItemBG1 is selected from Awake, before changeLanguage's Start reads it.
/// </summary>
public class selectManager : MonoBehaviour {

    public static Transform selectNum;

    void Awake () {
        if (transform.name == "ItemBG1")
            selectNum = transform;
    }

    void OnMouseDown()
    {
        selectNum = transform;
        if (GlobalVariable.language == languagetype.english)
        {
            changeLanguage._instance.changeToEnglish();
        }
        else if (GlobalVariable.language == languagetype.simplified_Chinese)
        {
            changeLanguage._instance.changeToChinese();
        }
    }
}
