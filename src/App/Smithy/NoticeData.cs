/*
 * Carries the payload of one on-screen notice: a sender name, a style, and whatever text or
 * picture data that style needs. Each of the four constructors fills only its own subset of fields
 * and leaves the rest at their defaults, so a getter for a field its constructor skipped returns
 * an empty string, null or a zero vector. NoticeBehaviours reads the style first and then reads
 * only the fields that style's animation uses.
 */
using UnityEngine;
using System.Collections.Generic;
using Display;
using Strings;

namespace App.Smithy
{
    public class NoticeData
    {
        private string m_fromName = string.Empty;

        private string m_text = string.Empty;

		private LocalizedText2 mContent;

		private ColorTag m_color = ColorTag.DefaultNoticeText;

        private NoticeStyle m_type;

		/// <summary>
		/// One inner list per row; the picture-text animation spawns one flying label per outer
		/// entry, so the outer count sets how many labels appear.
		/// </summary>
		private List<List<PicTextItem>> m_picText;

		/// <summary>
		/// Each entry becomes one flying line shown under the title held in mContent.
		/// </summary>
		private List<LocalizedText2> m_strText;

        private Vector3 m_picPosition;

		/// <summary>
		/// Builds mContent from the raw text and the given color, and also keeps the raw string so
		/// GetText can return it.
		/// </summary>
		public NoticeData(string fromName, string text,ColorTag color, NoticeStyle type)
        {
            m_fromName = fromName;
            m_text = text;
			mContent = new LocalizedText2 (text,color);
            m_color = ColorTag.DefaultNoticeText;
            m_type = type;
        }

		public NoticeData(string fromName, LocalizedText2 text, NoticeStyle type)
		{
            m_fromName = fromName;
            mContent = text;
            m_type = type;
        }

		public NoticeData (string fromName, List<List<PicTextItem>> text,Vector3 outInLocalPosition, NoticeStyle type)
        {
            m_fromName = fromName;
            m_picText = text;
            m_picPosition = outInLocalPosition;
            m_type = type;
        }

		public NoticeData (string fromName, LocalizedText2 textFirst, List<LocalizedText2> text, Vector3 localPosition, NoticeStyle type)
        {
            m_fromName = fromName;
            mContent = textFirst;
            m_strText = text;
            m_picPosition = localPosition;
            m_type = type;
        }

        public string GetFromName()
        {
            return m_fromName;
        }

        /// <summary>
        /// Empty for every constructor except the first.
        /// </summary>
        public string GetText()
        {        
            return m_text;
        }

		public ColorTag GetColor()
		{
            return m_color;
        }

		public LocalizedText2 GetContent()
		{
            return mContent;
        }

        public NoticeStyle GetNoticeType()
        {
            return m_type;
        }

		public List<List<PicTextItem>> GetPicTexts()
		{
            return m_picText;
        }

		public List<LocalizedText2> GetStrTexts()
		{
            return m_strText;
        }

        public Vector3 GetPicPosition()
        {
            return m_picPosition;
        }
    }
}
