/*
 * Wraps an AutoClonedObject pool together with a visibility flag and an effect position. Each read
 * of ClonedEffect acquires a fresh object from the pool. Callers hand each object back through
 * ReleaseEffect. With no pool, reads give null and releases do nothing.
 */
namespace Display
{
    using Strings;
    using UnityEngine;

    public class EffectHandle
    {
        private AutoClonedObject m_auto_cloned_effect;

        private bool visible;
        private EFFECT_POS position;

        public EffectHandle(bool cloned, EFFECT_POS effect_pos, AutoClonedObject effect)
        {
            // The setters are private, so visibility and position are fixed from construction on.
            // Visible comes from the cloned argument.
            this.Visible = cloned;
            this.Position = effect_pos;
            this.m_auto_cloned_effect = effect;
        }

        public bool Visible
        {
            get
            {
                return this.visible;
            }
            private set
            {
                this.visible = value;
            }
        }

        public EFFECT_POS Position
        {
            get
            {
                return this.position;
            }
            private set
            {
                this.position = value;
            }
        }

        public GameObject ClonedEffect
        {
            get
            {
                GameObject clone = null;
                if (this.m_auto_cloned_effect != null)
                {
                    // A property read has a side effect: every access takes another object.
                    clone = this.m_auto_cloned_effect.AcquireObject();
                }
                return clone;
            }
        }

        public void ReleaseEffect(GameObject target)
        {
            if (this.m_auto_cloned_effect != null)
            {
                this.m_auto_cloned_effect.ReleaseObject(target);
            }
        }
    }
}
