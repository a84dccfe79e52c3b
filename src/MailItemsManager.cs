/*
 * Fills the mail list. ShowMails toggles the empty-list tip and starts QMUITableManager with the
 * number of cached mails and the template row. The table then calls CommunicateWithTableManager
 * for each cell, which initializes that cell's MailItem with the cached mail at the same index.
 * Only MailManager's cache is read, so callers refresh it first, as MailScreen.Init does with
 * CacheMails.
 */
using System.Collections.Generic;
using System.Reflection;
using App.Smithy;
using Strings;
using UnityEngine;

[Obfuscation(Exclude = true)]
public class MailItemsManager : MonoBehaviour
{
    private bool mSelfInited;

    //item demo
    private GameObject mItemDemo;
    //panel dragbar
    private Transform mPanel;
    //table
    private Transform mTable;
    //no mails tip
    private GameObject mEmptyMailsTipGo;

    private void Awake()
    {
        if (!mSelfInited)
        {
            InitSelf();
        }
    }

    private void InitSelf()
    {
        if (!mSelfInited)
        {
            mSelfInited = true;

            mItemDemo = transform.FindChild(EncodedStringCache.GetString1406()).gameObject;
            mPanel = transform.FindChild(EncodedStringCache.GetString1270());
            mTable = mPanel.FindChild(EncodedStringCache.GetString734());
            mEmptyMailsTipGo = transform.FindChild(EncodedStringCache.GetString1407()).gameObject;
        }
    }

    public void ShowMails()
    {
        // ShowMails may run before Awake, so it initializes lazily.
        if (!mSelfInited)
        {
            InitSelf();
        }

        if (MailManager.GetCachedMails().Count == 0)
        {
            mEmptyMailsTipGo.SetActive(true);
        }
        else
        {
            mEmptyMailsTipGo.SetActive(false);
        }

        mTable.GetComponent<QMUITableManager>().StartManager(MailManager.GetCachedMails().Count, 0, mItemDemo, CommunicateWithTableManager);
    }

    //Table manager general function, it will traverses all cells and do the display.
    private void CommunicateWithTableManager(int index, GameObject go)
    {
        List<MailData> MailsData = MailManager.GetCachedMails();
        // Any index past the end of the cache leaves the cell untouched, for example when the
        // cache shrank after the table was started.
        if (null != MailsData && MailsData.Count - 1 >= index)
        {
            MailItem mailItem = go.GetComponent<MailItem>();
            mailItem.Init(MailsData[index]);
        }
    }
}
