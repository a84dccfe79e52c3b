/*
 * Queues screens so they open one at a time. EnqueuePage appends a request. TryShowNextScreen
 * opens the head of the queue when nothing queued is showing and the loaded scene matches a fixed
 * name. CompletePage removes the head once that screen reports it is done, then opens the next or
 * stops. mIsWorking marks that a queued screen is open and gates hiding the game guide; ClearPages
 * empties the queue and resets that flag.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Battle2
{
    public class PageManager
    {
        /// <summary>
        /// True from the moment OpenPage handles a cell until CompletePage empties the queue or
        /// ClearPages runs.
        /// </summary>
        private bool mIsWorking = false;
        private static PageManager mInstance = null;
        private List<OpenPageCell> mNeedOpenPageList = new List<OpenPageCell> ();

        public static PageManager GetInstance()
        {
            if (mInstance == null)
                mInstance = new PageManager ();
            return mInstance;
        }

        public void ClearPages()
        {
            mNeedOpenPageList.Clear();
            mIsWorking = false;
        }

        public class OpenPageCell
        {
            public SCREEN_TYPE mScreenType = SCREEN_TYPE.SCREEN_TYPE_NONE;
            public object mParam;

            public OpenPageCell(SCREEN_TYPE screenType, object param)
            {
                this.mScreenType = screenType;
                this.mParam = param;
            }
        }

        public void EnqueuePage(SCREEN_TYPE screenType, object param)
        {
            OpenPageCell cell = new OpenPageCell (screenType, param);
            mNeedOpenPageList.Add (cell);
            for (int i = 0; i < mNeedOpenPageList.Count; i++) {
                // Logs the screen type of every queued entry after each add.
                Debug.Log (mNeedOpenPageList [i].mScreenType);
            }
        }

        public void RemovePage(SCREEN_TYPE screenType)
        {
            int index = 0;
            bool isFind = false;

            // The loop does not stop at a match, so the last matching entry is removed. Example:
            // with [A, B, A], removing A drops index 2 and leaves [A, B]. An absent type leaves
            // the queue unchanged.
            for (int i = 0; i < mNeedOpenPageList.Count; i++) {
                if (mNeedOpenPageList [i].mScreenType == screenType) {
                    index = i;
                    isFind = true;
                }
            }
            if (isFind) {
                mNeedOpenPageList.RemoveAt (index);
            }
        }

        public bool HasPage(SCREEN_TYPE screenType)
        {
            for (int i = 0; i < mNeedOpenPageList.Count; i++) {
                if (mNeedOpenPageList [i] != null && mNeedOpenPageList [i].mScreenType == screenType) {
                    return true;
                }
            }

            return false;
        }

        public void TryShowNextScreen()
        {
            // Only starts when no queued screen is open, so repeated calls do not reopen the head
            // while it is showing.
            if (!mIsWorking && Application.loadedLevelName.Equals (Strings.EncodedStringCache.Ob())&& mNeedOpenPageList.Count >0) {
                ShowNextScreen ();
            }
        }

        private void ShowNextScreen()
        {
            // Does not check mIsWorking, which lets CompletePage chain straight into the next
            // entry.
            if (Application.loadedLevelName.Equals (Strings.EncodedStringCache.Ob()) && mNeedOpenPageList.Count > 0) {
                OpenPage (mNeedOpenPageList [0]);
            }
        }

        public void CompletePage(SCREEN_TYPE screenType)
        {
            if (mIsWorking) {
                // Completions for any type other than the head, or while nothing is open, are
                // ignored. The head stays in the list while its screen is open and is removed only
                // here.
                if (mNeedOpenPageList.Count > 0 && mNeedOpenPageList [0].mScreenType == screenType) {
                    ShowGameGuide ();
                    mNeedOpenPageList.RemoveAt (0);
                    if (mNeedOpenPageList.Count > 0) {
                        ShowNextScreen ();
                    } else {
                        mIsWorking = false;
                    }
                }
            }
        }

        private void OpenPage(OpenPageCell cell)
        {
            if (cell != null) {
                mIsWorking = true;
                // Types not listed in this switch still set mIsWorking but open no screen. They
                // leave the queue only through CompletePage with that type, or through ClearPages.
                switch (cell.mScreenType) {
                case SCREEN_TYPE.SCREEN_TEAM_LEVELUP:
                    {
                        // The player's level-up flag is cleared before the page is filled. If the
                        // page object cannot be found, the entry is completed at once so the queue
                        // moves on.
                        RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.SCREEN_TYPE_NONE, SCREEN_TYPE.SCREEN_TEAM_LEVELUP);

                        GameContext.GetInstance ().GetSelfPlayerData ().SetLevelUp (false);
                        GameObject obj = RootUIManager.Instance.GetPageGameObjectByType (SCREEN_TYPE.SCREEN_TEAM_LEVELUP);
                        if (obj != null) {
                            TeamLevelUp teamLevelUpComponent = obj.GetComponent<TeamLevelUp> ();
                            teamLevelUpComponent.GroupShow (null);
                            hideGameGuide ();
                        } else {
                            this.CompletePage (cell.mScreenType);
                        }
                    }
                    break;

                case SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE:
                    {
                        RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.SCREEN_TYPE_NONE, SCREEN_TYPE.SCREEN_TYPE_ACTIVITY_ENTRANCE);
                        hideGameGuide ();
                    }
                    break;
                case SCREEN_TYPE.SCREEN_TYPE_COLOSSUS:
                    {
                        RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.SCREEN_TYPE_NONE, SCREEN_TYPE.SCREEN_TYPE_COLOSSUS);
                        hideGameGuide ();
                    }
                    break;
                case SCREEN_TYPE.SCREEN_TYPE_HOMECITY:
                    {
                        RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.SCREEN_TYPE_NONE, SCREEN_TYPE.SCREEN_TYPE_HOMECITY);
                        hideGameGuide ();
                    }
                    break;
                case SCREEN_TYPE.SCREEN_TYPE_NETERENEWARD:
                    {
                        RootUIManager.Instance.SwitchTargetScreen (SCREEN_TYPE.SCREEN_TYPE_NONE, SCREEN_TYPE.SCREEN_TYPE_NETERENEWARD);
                        hideGameGuide ();
                    }
                    break;
                }
            }
        }

        public void ReleaseGuide()
        {
            hideGameGuide ();
        }

        private void hideGameGuide()
        {
            // OpenPage sets mIsWorking before calling this, so the guide is always hidden when a
            // listed queued screen opens. ReleaseGuide hides it only while a queued screen is
            // open.
            if (mIsWorking) {
                RootUIManager.Instance.HideGameGuide ();
            }
        }

        private void ShowGameGuide()
        {
            RootUIManager.Instance.ShowGameGuide ();
        }
    }
}
