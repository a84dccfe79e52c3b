/*
 * Draws a row of page-indicator dots, one per child of the table's UITable, and moves a white dot
 * onto the dot for the page the panel is scrolled to. ShowPoints creates the gray dots and starts
 * a layout pass. The layout callback DoAfterLayout centres the row and sets mSelfInited. Update
 * reads the page only after that flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

// 展示英雄活动
[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class PageChageAttach : MonoBehaviour
{
    public GameObject panel;
    public GameObject table;
    public GameObject pointsTable;

    public GameObject grayPointDemo;
    public GameObject whitePoint;

    public float offset = 20;
    public bool ifRToL = true;
    public float eachPageDistance;

    /// <summary>
    /// Stays false until DoAfterLayout runs, so Update leaves the white dot alone while the gray
    /// dots are still being laid out.
    /// </summary>
    private bool mSelfInited;

    private List<GameObject> grayPointList = new List<GameObject>();

    private Vector3 panelOriginLocalPos;

    private void Awake()
    {
        panelOriginLocalPos = panel.transform.localPosition;
    }

    void Update()
    {
        // Checks the page only once every 20 frames.
        if (Time.frameCount % 20 == 0 && mSelfInited)
        {
            int pageCount = CurrentPageCount;

            // Skips pages past the last dot, so the list index stays in range.
            if (pageCount <= grayPointList.Count - 1)
            {
                whitePoint.transform.position = grayPointList[pageCount].transform.position;
                if (!whitePoint.activeSelf)
                {
                    whitePoint.SetActive(true);
                }
            }
        }
    }

    private void OnDisable()
    {
        if (whitePoint != null)
        {
            whitePoint.SetActive(false);
        }
    }

    int CurrentPageCount
    {
        get
        {
            float tmp = Mathf.Abs(panel.transform.localPosition.x - panelOriginLocalPos.x);
            // The page is how far the panel has moved from its Awake position, divided by the page
            // stride minus offset. For example, a shift of 350 with eachPageDistance 200 and
            // offset 20 gives 350 / 180 = 1.94, which truncates to page 1.
            return (int)(tmp / Mathf.Abs(eachPageDistance - offset));
        }
    }

    public void ShowPoints()
    {
        int pagesCount = table.GetComponent<UITable>().children.Count;
        for (int i = 0; i < pagesCount; i++)
        {
            GameObject tmp = UnityMiddleWare.InstantiateGameObject(grayPointDemo);
            tmp.transform.parent = pointsTable.transform;
            tmp.transform.localPosition = Vector3.zero;
            tmp.GetComponent<UISprite>().MakePixelPerfect();
            grayPointList.Add(tmp);
        }

        if (pagesCount > 0)
        {
            // Centring needs the dots' final positions, so it waits for this reposition callback.
            pointsTable.GetComponent<UITable>().onReposition = DoAfterLayout;
            pointsTable.GetComponent<UITable>().Reposition();
        }
    }

    private void DoAfterLayout()
    {
        if (pointsTable.GetComponent<UITable>().children.Count > 1)
        {
            float eachOffset = Mathf.Abs(grayPointList[0].transform.localPosition.x - grayPointList[1].transform.localPosition.x);
            // Moves the row left by half its span. For example, three dots 40 apart shift it by (3
            // - 1) × 20 = 40.
            float x = pointsTable.transform.localPosition.x - (pointsTable.GetComponent<UITable>().children.Count - 1) * (eachOffset / 2);
            pointsTable.transform.localPosition = new Vector3(x, pointsTable.transform.localPosition.y, pointsTable.transform.localPosition.z);
        }
        mSelfInited = true;
    }
}
