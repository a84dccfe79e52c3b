/*
 * Confirmation panel for starting a tower sweep. Awake sets fixed texts and wires the confirm and
 * close buttons; OnEnable rewrites the target layer text from ConquestTower.Instance.HighestLayer
 * each time the panel is shown. Confirming hides the panel, clears the current instance id and
 * sends the sweep request; closing only hides it.
 */
using Battle2;
using Display;
using Strings;
using GameProtocol;
using GameConfig;
using UnityEngine;
using ZoneRequests;
using Traps;

[global::System.Reflection.ObfuscationAttribute(Exclude = true)]
public class ConquestTowerStartMopUpPanel : MonoBehaviour
{
    private Transform mTran;

    private void Awake()
    {
        mTran = transform;
        mTran.FindChild(EncodedStringCache.GetString615()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(13783, (ColorTag.Tone9)));
        mTran.FindChild(EncodedStringCache.GetString919()).GetComponent<QMUILabelExtend>().SetText(new LocalizedText2(15001, (ColorTag.Tone1)));

        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString782()).gameObject).onClick = OnAffirmClick;
        UIEventListener.Get(mTran.FindChild(EncodedStringCache.GetString920()).gameObject).onClick = OnCloseClick;
    }

    /// <summary>
    /// Runs on every activation because the panel is reused, so HighestLayer is read fresh each
    /// time it opens.
    /// </summary>
    private void OnEnable()
    {
        mTran = transform;
        Transform funcBg = mTran.FindChild(EncodedStringCache.GetString935());
        string levelStr = LocalizedText2.GetTextByIdColoredFormat(200078, (ColorTag.Tone1), new object[] { ConquestTower.Instance.HighestLayer });
        levelStr += LocalizedText2.GetTextByIdColored(13779, (ColorTag.Tone1));
        funcBg.FindChild(EncodedStringCache.GetString751()).GetComponent<QMUILabelExtend>().SetText(levelStr);
    }

    /// <summary>
    /// The panel hides before the request is sent, so a second click cannot send it twice from this
    /// panel.
    /// </summary>
    private void OnAffirmClick(GameObject go)
    {
        gameObject.SetActive(false);
        GameContext.GetInstance().SetCurrentInstanceId(0);
        SweepConquestTowerRequest.Send();
    }

    private void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
    }
}
