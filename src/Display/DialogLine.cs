/*
 * Holds one queued dialog line: its text, reveal speed, end effect, and the alpha and position the
 * dialog tweens to afterward.
 */
using UnityEngine;

namespace Display
{
    public struct DialogLine
    {
        public string Text;
        public Rank Speed;
        public Variant EndEffect;
        public float TargetAlpha;
        public Vector3 TargetPosition;

        public DialogLine(string text, Rank speed, Variant endEffect)
        {
            this.Text = text;
            Speed = speed;
            EndEffect = endEffect;
            // Both targets start at zero; callers set them after construction when needed.
            TargetAlpha = 0f;
            TargetPosition = Vector3.zero;
        }
    }
}
