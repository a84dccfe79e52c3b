/*
 * Shows and hides an overlay layer on the same screen object that MessageBox uses. Show gets that
 * object from MessageBox.CreateScreen, activates it at z = -5, and switches on one child and a
 * child of that child. Hide switches the first child off again and leaves the screen object itself
 * active.
 */
using UnityEngine;

namespace Battle2
{
    public class ScreenOverlay
    { 
        private static GameObject mScreenObj;
        private static string SCREEN_NAME = Strings.EncodedStringCache.Uj();

        public static void Show()
        {
            mScreenObj = MessageBox.CreateScreen();
            if (mScreenObj != null)
            {
                mScreenObj.SetActive(true);
                mScreenObj.transform.localPosition = new Vector3(0, 0, -5);
                Transform my_self_messagebox = mScreenObj.transform.FindChild(Strings.EncodedStringCache.Um());
                my_self_messagebox.gameObject.SetActive(true);
                my_self_messagebox.FindChild(Strings.EncodedStringCache.Nk()).gameObject.SetActive(true);
            }
            else
            {
                UnityMiddleWare.LogError(Strings.EncodedStringCache.UN());
            }
        }

        /// <summary>
        /// Hide()
        /// </summary>
        public static void Hide()
        {
            if (mScreenObj != null)
            {
                mScreenObj.transform.FindChild(Strings.EncodedStringCache.Um()).gameObject.SetActive(false);
            }
            // Dropping the reference makes a repeated Hide do nothing.
            mScreenObj = null; 
        }
    }
}
