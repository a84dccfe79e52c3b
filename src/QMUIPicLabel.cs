/*
 * Builds a horizontal row of NGUI UITexture children that show a picture label: either whole
 * textures loaded from Resources by name, or numbers drawn one digit at a time with digit textures
 * chosen by a Tier. A SetTex overload stores a list of PicTextItem entries and calls Fill. Fill
 * turns those entries into m_texList; when no entries are set, it uses m_texList as it already
 * stands, and Awake raises isReset so that Update runs Fill once. Fill then makes exactly one
 * child per texture through GetGameObjSomeChild. Finally it calls RepositionSize, which places the
 * children side by side around the chosen pivot with scaleX spacing.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Reflection;
using Display;

[ExecuteInEditMode]
[Obfuscation(Exclude = true)]
public class QMUIPicLabel : MonoBehaviour 
{
    /// <summary>
    /// Textures to show, one child per entry in the same order. Fill rebuilds this list whenever
    /// m_texNameList has entries; otherwise its current contents are laid out.
    /// </summary>
    public List<Texture2D> m_texList = new List<Texture2D>();
    /// <summary>
    /// Extra horizontal gap added between neighbouring children in RepositionSize. Zero places them
    /// edge to edge, and a negative value makes them overlap.
    /// </summary>
    public float scaleX = 0;
    /// <summary>
    /// When true, the next Update runs Fill once and clears the flag. Awake sets it if m_texList
    /// already holds textures, and setting it by hand forces a rebuild.
    /// </summary>
    public bool isReset = false;
    public const string picName = "picName";

    /// <summary>
    /// Entries passed to SetTex. An entry with Tier.Empty names a texture; any other tier means the
    /// name is a number to draw digit by digit.
    /// </summary>
    private List<PicTextItem> m_texNameList = new List<PicTextItem>();
    /// <summary>
    /// Children holding the UITextures; child i shows m_texList[i]. Each Fill replaces this list.
    /// </summary>
    private List<GameObject> m_childList = new List<GameObject>();

    /// <summary>
    /// Chooses both the vertical offset and the horizontal direction of the layout in
    /// RepositionSize.
    /// </summary>
    public UIWidget.Pivot pivot = UIWidget.Pivot.Center;

    /// <summary>
    /// Does not build the children here; it only queues a fill for the first Update.
    /// </summary>
    private void Awake()
    {
        if(this.m_texList.Count != 0)
        {
            this.isReset = true;
        }
    }

    private void Update()
    {
        if(this.isReset)
        {
            this.Fill();
            this.isReset = false;
        }
    }

    private void Fill()
    {
        // With no entries set, m_texList is left as it is, so the existing textures are laid out
        // again.
        if(m_texNameList.Count != 0)
        {
            this.m_texList.Clear();
            foreach (PicTextItem info in m_texNameList)
            {
                if(info.type == Tier.Empty)
                {
                    Texture2D tex = Resources.Load(info.name) as Texture2D;
                    // If no Texture2D is found under that name, the entry is skipped and produces
                    // no child.
                    if(tex != null)
                    {
                        this.m_texList.Add(tex);
                    }
                }
                else
                {
                    string txt = info.name;
                    if (info.name.Contains("."))
                    {//处理小数类型
                        txt = string.Format("{0:F1}", info.name);
                    }
                    // Each character is handled on its own. A digit maps to that tier's digit
                    // texture and "." maps to the point texture; any other character, such as a
                    // minus sign, adds nothing. For example, "205" adds three textures: the tier's
                    // 2, 0 and 5.
                    for (int i = 0; i < txt.Length; i++)
                    {
                        string sub = txt.Substring(i, 1);
                        int num = 0;
                        if(int.TryParse(sub, out num))
                        {
                            Texture2D tex = Resources.Load(this.GetNumberTextureName(num, info.type)) as Texture2D;
                            // The result is added even if the load returns null, so the digit
                            // still gets a child.
                            this.m_texList.Add(tex);
                        }
                        else if(sub == ".")
                        {
                            Texture2D tex = Resources.Load(QMUILabelTexName.Point) as Texture2D;
                            this.m_texList.Add(tex);
                        }
                    }
                }
            }
        }
        int count = this.m_texList.Count;
        // Reuses the existing children and trims or grows them to exactly count.
        this.m_childList = this.GetGameObjSomeChild(this.transform, count);
        for (int i = 0; i < count; i++)
        {
            GameObject child = this.m_childList[i];
            child.SetActive(true);
            child.name = QMUIStaticString.TEX + i.ToString();
            UITexture uiTex = child.GetComponent<UITexture>();
            if (uiTex == null)
            {
                uiTex = child.AddComponent<UITexture>();
            }
            // The material is cleared so the widget draws mainTexture with the shader set below
            // instead of any earlier material.
            uiTex.material = null;
            uiTex.mainTexture = this.m_texList[i];
            uiTex.shader = Shader.Find(QMUIStaticString.NGUI_TEXTURE);
            // Sizes the widget to the texture's pixels; RepositionSize then measures these sizes.
            uiTex.MakePixelPerfect();
        }
        this.RepositionSize();
    }

    /// <summary>
    /// 排列调整
    /// </summary>
    private void RepositionSize()
    {
        // Widths come from each child's measured bounds, so differently sized textures still sit
        // edge to edge.
        int childCount = this.m_childList.Count;
        Bounds[] bounds = new Bounds[childCount];
        float maxY = 0;
        float maxX = 0;
        float allLength = 0;
        //获取最大Y
        for (int i = 0; i < childCount; i++)
        {
            Transform tran = m_childList[i].transform;
            // Bounds are taken relative to the child itself, then multiplied by its local scale so
            // the layout uses the displayed size.
            Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(tran);
            Vector3 vec = tran.localScale;

            bound.min = Vector3.Scale(bound.min, vec);
            bound.max = Vector3.Scale(bound.max, vec);
            bounds[i] = bound;
            // extents minus center equals -min, the distance from the child's origin to its left
            // (or bottom) edge. For a centered widget 20 wide, min is -10 and the value is 10.
            if(maxX < bound.extents.x - bound.center.x)
                maxX = bound.extents.x - bound.center.x;
            if (maxY < bound.extents.y - bound.center.y)
                maxY = bound.extents.y - bound.center.y;

            // size minus center; for a centered widget (center 0) this is just its width.
            allLength += bound.size.x - bound.center.x;
        }
        // Total row width including the gaps. For example, three centered children 20 wide with
        // scaleX 2 give 60 + 2*2 = 64.
        allLength += this.scaleX * (childCount - 1);
        float length = 0;//移动过的长度
        float allY = 0;
        // For centered widgets maxY is half the tallest height. Top pivots therefore lower the row
        // so its top sits near y 0, bottom pivots raise it, and middle pivots keep y 0.
        if (pivot == UIWidget.Pivot.Top || pivot == UIWidget.Pivot.TopLeft || pivot == UIWidget.Pivot.TopRight)
        {
            allY = -maxY;
        }
        else if (pivot == UIWidget.Pivot.Center || pivot == UIWidget.Pivot.Left || pivot == UIWidget.Pivot.Right)
        {
            allY = 0;
        }
        else if (pivot == UIWidget.Pivot.Bottom || pivot == UIWidget.Pivot.BottomLeft || pivot == UIWidget.Pivot.BottomRight)
        {
            allY = maxY;
        }
        if (pivot == UIWidget.Pivot.Left || pivot == UIWidget.Pivot.TopLeft || pivot == UIWidget.Pivot.BottomLeft)
        {
            for (int i = 0; i < childCount; i++)
            {
                Transform tran = m_childList[i].transform;
                Vector3 pos = Vector3.zero;
                pos.y = allY;
                // The row grows rightward from x 0. With three 20-wide centered children and
                // scaleX 2, the positions are x 10, 32 and 54.
                pos.x = bounds[i].extents.x - bounds[i].center.x + length;
                
                tran.localPosition = pos;
                length += bounds[i].size.x - bounds[i].center.x + scaleX;
            }
        }
        else if(pivot == UIWidget.Pivot.Center || pivot == UIWidget.Pivot.Top || pivot == UIWidget.Pivot.Bottom)
        {
            for (int i = 0; i < childCount; i++)
            {
                Transform tran = m_childList[i].transform;
                Vector3 pos = Vector3.zero;
                pos.y = allY;
                // The same walk shifted left by half the total width so the row centers on 0. With
                // a total of 64, the first child sits at -32 + 10 = -22.
                pos.x = -allLength / 2 + bounds[i].extents.x - bounds[i].center.x + length;

                tran.localPosition = pos;
                length += bounds[i].size.x - bounds[i].center.x + scaleX;
            }
        }
        else if(pivot == UIWidget.Pivot.Right || pivot == UIWidget.Pivot.TopRight || pivot == UIWidget.Pivot.BottomRight)
        {
            // Walks from the last child so its right edge ends at x 0 and earlier children extend
            // leftward. A centered child 20 wide is placed at -10, then the next at -32.
            for (int i = childCount - 1; i >= 0; i--)
            {
                Transform tran = m_childList[i].transform;
                Vector3 pos = Vector3.zero;
                pos.y = allY;
                pos.x = -(bounds[i].extents.x - bounds[i].center.x) - length;

                tran.localPosition = pos;
                length += bounds[i].size.x - bounds[i].center.x + scaleX;
            }
        }

    }
    /// <summary>
    /// 设置文字列表
    /// </summary>
    /// <param name="strList"></param>
    public void SetTex(List<PicTextItem> strList)
    {
        // Stores the given list itself, then rebuilds m_texList and the children right away.
        this.m_texList.Clear();
        this.m_texNameList = strList;
        this.Fill();
    }
    /// <summary>
    /// 设置文字
    /// </summary>
    /// <param name="tex"></param>
    public void SetTex(string tex)
    {
        // Wraps a single string in a one-entry list.
        PicTextItem info = new PicTextItem(tex);
        List<PicTextItem> list = new List<PicTextItem>();
        list.Add(info);
        this.SetTex(list);
    }
    /// <summary>
    /// 设置数字字符串类型
    /// </summary>
    /// <param name="num"></param>
    /// <param name="type"></param>
    public void SetTex(int num, Tier type)
    {
        // Draws the decimal digits of num in the given tier. For a negative number the minus sign
        // produces no texture in Fill.
        PicTextItem info = new PicTextItem(num.ToString(), type);
        List<PicTextItem> list = new List<PicTextItem>();
        list.Add(info);
        this.SetTex(list);
    }
    /// <summary>
    /// 获取减少后的UI
    /// </summary>
    /// <param name="pare">父节点</param>
    /// <param name="count">需要数量</param>
    /// <returns></returns>
    private List<GameObject> GetGameObjSomeChild(Transform pare, int count)
    {
        // Starts from all current children of pare, in sibling order.
        List<GameObject> nowLst = new List<GameObject>();
        for (int i = 0; i < pare.childCount; i++)
        {
            nowLst.Add(pare.GetChild(i).gameObject);
        }
        if(count <= nowLst.Count)
        {
            // Surplus children are destroyed from the end with DestroyImmediate, so the first
            // count children are the ones kept.
            for (int i = nowLst.Count - 1; i >= count; i--)
            {
                GameObject.DestroyImmediate(nowLst[i]);
                nowLst.RemoveAt(i);
            }
        }
        else
        {
            for (int i = nowLst.Count; i < count; i++)
            {
                // New children are empty objects at unit scale and the local origin; Fill then
                // adds the UITexture.
                GameObject go = new GameObject();
                go.transform.parent = pare;
                go.transform.localScale = Vector3.one;
                go.transform.localPosition = Vector3.zero;
                nowLst.Add(go);
            }
        }

        return nowLst;
    }
    /// <summary>
    /// 获取对应数字图片名字
    /// </summary>
    /// <param name="num"></param>
    /// <param name="type"></param>
    /// <returns></returns>
    private string GetNumberTextureName(int num, Tier type)
    {
        // The result is the digit's base name followed by the tier's suffix. Fill only passes
        // values parsed from a single character.
        string name = string.Empty;
        switch (num)
        {
            case 0:
                name = QMUILabelTexName.Num0;
                break;
            case 1:
                name = QMUILabelTexName.Num1;
                break;
            case 2:
                name = QMUILabelTexName.Num2;
                break;
            case 3:
                name = QMUILabelTexName.Num3;
                break;
            case 4:
                name = QMUILabelTexName.Num4;
                break;
            case 5:
                name = QMUILabelTexName.Num5;
                break;
            case 6:
                name = QMUILabelTexName.Num6;
                break;
            case 7:
                name = QMUILabelTexName.Num7;
                break;
            case 8:
                name = QMUILabelTexName.Num8;
                break;
            case 9:
                name = QMUILabelTexName.Num9;
                break;
            // Outside 0 to 9, the error is logged and the base name stays empty.
            default:
                UnityMiddleWare.LogError(QMUIStaticString.LOG_PIC_TEXT + num);
                break;
        }

        switch (type)
        {
            case Tier.Partial:
                name = name + QMUIStaticString.GREEN;
                break;
            case Tier.Locked:
                name = name + QMUIStaticString.LIGHT_BLUE;
                break;
            case Tier.Overflow:
                name = name + QMUIStaticString.QM;
                break;
            case Tier.Filled:
                name = name + QMUIStaticString.RED;
                break;
            case Tier.Unlocked:
                name = name + QMUIStaticString.YELLOW;
                break;
            // An unlisted tier, including Tier.Empty, logs an error and keeps the name without a
            // suffix.
            default:
                UnityMiddleWare.LogError(QMUIStaticString.LOG_PIC_TYPE + type);
                break;
        }

        return name;
    }
}
