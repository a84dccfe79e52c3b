/*
 * Serializable entry that pairs a label with a text id and a color style.
 */
using System;
using UnityEngine;
using Display;

namespace IntroBehaviours
{
    [Serializable]
    public class TextAttribute
    {
        public QMUILabelExtend Label;

        public int TextId= 0;

        public ColorTag TextStyle = ColorTag.Tone1;
    }
}
