/*
 * Records which touch pressed the map, and on release sends that touch's position to the fight
 * controller as the move destination for the selected hero.
 */
using UnityEngine;
[System.Reflection.Obfuscation(Exclude = true)]
public class FightMapClick : MonoBehaviour {
    private int mTouchID = -4;

    public FightMapClick()
        : base() {
    }

    private void Awake() {
        UIEventListener.Get(gameObject).onPress = OnMapClick;
    }

    private void OnMapClick(GameObject go, bool isPress) {
        if (isPress) {
            mTouchID = UICamera.currentTouchID;
        }
        else {
            global::Battle2.FightController.GetInstance().MoveSelectedHero(CurrentPressPos());
            mTouchID = -4;
        }
    }

    private UnityEngine.Vector2 CurrentPressPos() {
        UnityEngine.Vector2 pos;
        pos = new UnityEngine.Vector2();
        // The position comes from the touch id saved at press time.
        pos = UICamera.GetTouch(mTouchID).pos;
        return pos;
    }
}
