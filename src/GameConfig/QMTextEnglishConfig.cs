/*
 * Holds one text row: an integer id and its text in a fixed 512-byte buffer.
 */
using System;

namespace GameConfig
{
    /// <summary>One text by id.</summary>
    public class QMTextEnglishConfig : QMConfigRecord
    {
        public Int32 iText_id;
        public Byte[] szText_english_string = new Byte[512];
    }
}
