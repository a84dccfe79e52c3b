/*
 * Shows one shared tooltip object next to a given UI widget. The singleton instantiates the
 * tooltip prefab once. Each ShowAt call wraps the text settings in a TipsDetail and reparents the
 * tooltip under the UI camera found above the widget. It then applies font scale, line width and
 * text, resizes the background, places the tip left of and below the widget, and fades it in.
 * Hiding reuses the same alpha tween with zero duration.
 */
using UnityEngine;

using App.Smithy;
using Display;

namespace App.Smithy
{
    public class TipsManager
    {
        private static TipsManager _instance = null;
        private GameObject m_tipsObj;
        private GameObject m_tipsResourceObj;
        private TipsDetail m_detail;
        private Camera m_camera;

        /// <summary>
        /// Init runs here only at creation; ShowAt calls it again if the tooltip object is missing
        /// later.
        /// </summary>
        public static TipsManager GetInstance()
        {
            if (TipsManager._instance == null)
            {
                TipsManager._instance = new TipsManager();
                TipsManager._instance.Init();
            }
            return TipsManager._instance;
        }
        private void Init()
        {
            // If the object cannot be created, the error is only logged and m_tipsObj stays null
            // until the next ShowAt retries.
            m_tipsObj = UnityMiddleWare.InstantiateGameObject(Resources.Load(StringConstant.TIPS_CONTENT_PATH));
            if (m_tipsObj == null)
            {
                UnityMiddleWare.LogError(StringConstant.TIPS_CONTENT_INIT_ERROR);
            }
        }

        public void Show(GameObject tipsResourceObj, bool isShow, LocalizedText2 str, int scale, int width)
        {
            // Same as ShowAt with no extra offset.
            ShowAt(tipsResourceObj, isShow, str, scale, width, Vector3.zero);
        }

        /// <summary>
        /// 根据提供的文本显示提示
        /// </summary>
        /// <param name="tipsResourceObj">提供的ui资源</param>
        /// <param name="isShow">是否显示</param>
        /// <param name="str">文本</param>
        /// <param name="scale">字体打小</param>
        /// <param name="width">每行最大宽度</param>
        /// <param name="offsetPos">位置偏移</param>
        public void ShowAt(GameObject tipsResourceObj, bool isShow, LocalizedText2 str, int scale, int width, Vector3 offsetPos)
        {
            if (m_tipsObj == null)
            {
                Init();
            }
            m_tipsResourceObj = tipsResourceObj;
            m_detail = new TipsDetail(str, scale, width);
            // The tip lives in the space of the nearest UICamera above the widget, so the widget
            // must sit under one.
            m_camera = NGUITools.FindInParents<UICamera>(tipsResourceObj).gameObject.GetComponent<Camera>();
            TweenAlpha alpha = m_tipsObj.transform.FindChild(StringConstant.TIPS_CONTENT_PATH).GetComponent<TweenAlpha>();
            m_tipsObj.transform.localPosition = Vector3.zero;
            if (isShow)
            {
                m_tipsObj.SetActive(true);
                m_tipsObj.transform.parent = m_camera.transform;
                m_tipsObj.transform.localPosition = Vector3.zero;
                m_tipsObj.transform.localScale = Vector3.one;
                m_tipsObj.transform.FindChild(StringConstant.TIPS_DETAIL).localScale = new Vector3(m_detail.FontScale, m_detail.FontScale, 1);                //统一修改字体大小
                m_tipsObj.transform.FindChild(StringConstant.TIPS_DETAIL).GetComponent<QMUILabelExtend>().lineWidth = m_detail.FontWidth;                     //统一修改每行大小
                m_tipsObj.transform.FindChild(StringConstant.TIPS_DETAIL).GetComponent<QMUILabelExtend>().SetText(m_detail.TextContent);                              //统一设置文本

                BackFitLabel bk = m_tipsObj.transform.FindChild(StringConstant.TIPS_CONTENT_PATH).GetComponent<BackFitLabel>();   		// 统一修改背景的字体宽
                bk.font_width = m_detail.FontWidth;
                bk.OnReSetBackScaleByLabel();
                //统一修改位置
                Vector3 backSize = m_tipsObj.transform.FindChild(StringConstant.TIPS_BACKGROUND).localScale;
                Vector3 resourceSize = m_tipsResourceObj.transform.localScale;

                Vector3 tmpos = UnityMiddleWare.WorldToLocalPoint(m_camera.transform, m_tipsResourceObj.transform.position);
                // Moves left by the full background width plus half the widget width, down by half
                // of each height, and 200 toward the camera. For example, widget at (100, 50),
                // background (200, 80) and widget scale (40, 40) give (-120, -10, -200) before
                // offsetPos.
                Vector3 targetpos = tmpos + new Vector3(-backSize.x, -backSize.y / 2, -200f) + new Vector3(-resourceSize.x / 2, -resourceSize.y / 2, 0);
                targetpos += offsetPos;
                m_tipsObj.transform.FindChild(StringConstant.TIPS_CONTENT_PATH).transform.localPosition = targetpos;

                alpha.Reset();
                alpha.duration = 0.3f;
                alpha.from = 0.0f;
                alpha.to = 1.0f;
                alpha.Play(true);
            }
            else
            {
                // A zero duration makes the fade-out immediate; the object stays active and only
                // becomes transparent.
                alpha.Reset();
                alpha.duration = 0;
                alpha.from = 1.0f;
                alpha.to = 0.0f;
                alpha.Play(true);
            }
        }

        public class TipsDetail
        {
            private LocalizedText2 m_content;
            /// <summary>
            /// 22 and 300 are also the values the shorter constructors pass on when scale or width
            /// is omitted.
            /// </summary>
            private int m_font_scale = 22;  				//字体的放大倍数
            private int m_font_width = 300;  				//字体的自动换行

            public TipsDetail(LocalizedText2 str, int scale, int width)
            {
                m_content = str;
                m_font_scale = scale;
                m_font_width = width;
            }

            public TipsDetail(LocalizedText2 str, int scale)
                : this(str, scale, 300)
            {
            }

            public TipsDetail(LocalizedText2 str)
                : this(str, 22)
            {

            }

            public LocalizedText2 TextContent
            {
                get { return m_content; }
            }

            public int FontScale
            {
                get { return m_font_scale; }
            }

            public int FontWidth
            {
                get { return m_font_width; }
            }
        }
    }
}
