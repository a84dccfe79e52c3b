/*
 * On a click of this object, moves the selected hero toward the touch position and then raises
 * OnTutorialMapClick.
 */
using System.Reflection;
using UnityEngine;
using Battle2;

[Obfuscation(Exclude = true)]
public class FightTutorialMapClick : MonoBehaviour {

    public delegate void TutorialMapClick();
    public TutorialMapClick OnTutorialMapClick;
    int mTouchID = -4;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick = OnMapClick;
    }

    void OnMapClick(GameObject go)
    {
        // Storing the touch id lets CurrentPressPos read the position of the same touch that
        // caused the click.
        mTouchID = UICamera.currentTouchID;
        FightController.GetInstance().MoveSelectedHero(CurrentPressPos());
        if (OnTutorialMapClick != null)
        {
            OnTutorialMapClick();
        }
    }

    Vector2 CurrentPressPos()
    {
        Vector2 tmp = new Vector2();
        tmp = UICamera.GetTouch(mTouchID).pos;
        return tmp;
    }
}
