/*
 * Holds one display string that is fully built in the constructor, from raw text or from a
 * text-config ID. The text can then be wrapped in a color tag and have its parameter markers
 * filled. Constructors chain so the steps always run in order: lookup, then color, then marker
 * replacement. The static helpers do the same steps for plain strings. Color wrapping uses the
 * Description attribute of a ColorTag member as the opening markup and appends a fixed closing
 * string. Empty text stays empty, and + joins two instances.
 */
namespace Display
{
    //现在改成构造也能赋值        标记代替赋值
    public class LocalizedText2
    {
        //================================================== 装饰和赋值 - ================================================

        //文字符号装饰，现在直接构造产生正确的string内容
        private string m_text;
        public LocalizedText2(string m_text)
        {
            // Null or empty input is stored as string.Empty, so later coloring and concatenation
            // start from a non-null value.
            if (string.IsNullOrEmpty(m_text))
            {
                this.m_text = string.Empty;
            }
            else
            {
                this.m_text = m_text;
            }
        }

        public LocalizedText2(int _textID)
        {
            this.m_text = GetTextById(_textID);
        }

        public LocalizedText2()
            : this(string.Empty)
        {
        }

        public LocalizedText2(int m_text, ColorTag colorType)
            : this(m_text)
        {
            this.m_text = ApplyColor(this.m_text, colorType);
        }

        public LocalizedText2(string m_text, ColorTag colorType)
            : this(m_text)
        {
            this.m_text = ApplyColor(this.m_text, colorType);
        }

        /// <summary>
        /// This chains through (int, ColorTag) to (int), so markers are replaced after coloring, in
        /// the already wrapped string.
        /// </summary>
        public LocalizedText2(int m_text, ColorTag colorType, params object[] replace_params)
            : this(m_text, colorType)
        {
            this.m_text = TextFormatter.FormatParams(this.m_text, replace_params);
        }

        public LocalizedText2(string m_text, ColorTag colorType, params object[] replace_params)
            : this(m_text, colorType)
        {
            this.m_text = TextFormatter.FormatParams(this.m_text, replace_params);
        }

        public LocalizedText2(LocalizedText2 anotherString)
        {
            // A null source leaves m_text null here, while the string constructors store
            // string.Empty.
            if (anotherString != null)
            {
                this.m_text = anotherString.m_text;
            }
        }

        public LocalizedText2(LocalizedText2 anotherString, ColorTag colorType)
            : this(anotherString)
        {
            // ApplyColor returns string.Empty for a null or empty m_text, so the result is never
            // null.
            this.m_text = ApplyColor(this.m_text, colorType);
        }

        [System.ObsoleteAttribute("obsoleted, invoke QMString.ColorString or QMString.GetConfString instead")]
        public string GetText()
        {
            return this.m_text;
        }

        // Callers join the text to strings with +.
        public override string ToString()
        {
            return this.m_text;
        }

        //   颜色字符方法  1

        public static string ApplyColor(string text, ColorTag colorType)
        {
            // Empty text returns empty with no tags, so no bare tag pair is produced. The ColorTag
            // value zero returns the text unchanged. Any other value gives its description, then
            // the text, then the closing string.
            if (string.IsNullOrEmpty(text))
            {
                return string.Empty;
            }
            else if (colorType == default(ColorTag))
            {
                return text;
            }

            return GetColorDescription(colorType) + text + Strings.EncodedStringCache.GetString230();
        }

        public static string ApplyColorFormat(string text, ColorTag colorType, params object[] replace_params)
        {
            string result = ApplyColor(text, colorType);
            return TextFormatter.FormatParams(result, replace_params);
        }

        private static string GetColorDescription(ColorTag value)
        {
            // The enum field named by the value's ToString supplies the Description. A member
            // without that attribute gives an empty prefix, but ApplyColor still appends the
            // closing string.
            System.Reflection.FieldInfo fi = value.GetType().GetField(value.ToString());

            System.ComponentModel.DescriptionAttribute[] attributes = (System.ComponentModel.DescriptionAttribute[])fi.GetCustomAttributes(typeof(System.ComponentModel.DescriptionAttribute), false);

            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return string.Empty;
            }
        }


        public static string GetTextById(int _textID)
        {
            // A missing or empty config entry is normalised to string.Empty, so callers never get
            // null.
            string result = QMConfigCenter.Instance.TextConfigManager.GetStringByTextID(_textID);
            if (string.IsNullOrEmpty(result))
            {
                result = string.Empty;
            }

            return result;
        }

        public static string GetTextByIdColored(int _textID, ColorTag colorType)
        {
            string result = GetTextById(_textID);

            result = ApplyColor(result, colorType);

            return result;
        }

        public static string GetTextByIdColoredFormat(int _textID, ColorTag colorType, params object[] replace_params)
        {
            string result = GetTextById(_textID);

            return ApplyColorFormat(result, colorType, replace_params);
        }

        public static string GetTextByIdFormat(int _textID, params object[] replace_params)
        {
            string strTemp = GetTextById(_textID);
            return TextFormatter.FormatParams(strTemp, replace_params);
        }

        public static LocalizedText2 operator +(LocalizedText2 first, LocalizedText2 second)
        {
            // Both operands null gives a new empty instance. When exactly one is null, the other
            // operand itself is returned, not a copy.
            LocalizedText2 result = new LocalizedText2(string.Empty);
            if (first != null && second == null)
            {
                result = first;
            }

            if (first == null && second != null)
            {
                result = second;
            }

            if (first != null && second != null)
            {
                // Only this case builds new text. A null m_text from the copy constructor joins as
                // an empty string.
                result.m_text = first.m_text + second.m_text;
            }

            return result;
        }
    }
}
