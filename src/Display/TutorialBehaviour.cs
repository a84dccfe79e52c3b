/*
 * Base class for one tutorial step. Each subclass's constructor declares its step type. Begin
 * accepts only a config of that type, stores it and reports the step. Finish reports again and, at
 * the end of the frame, hands the config back to TutorialManager.OnTutorialOver through
 * CoroutineDriver, because this class is not a MonoBehaviour.
 */
namespace Display
{
    using Activities;
    using Battle;
    using GameConfig;
    using Strings;
    using System.Collections;
    using UnityEngine;

    public abstract class TutorialBehaviour
    {
        protected TutorialConfig currentConfig;
        private QMTutorialBehaviorGetType behaviorType;

        public TutorialBehaviour()
        {
        }

        public QMTutorialBehaviorGetType BehaviorType
        {
            get
            {
                return this.behaviorType;
            }
        }

        protected void SetBehaviorType(QMTutorialBehaviorGetType value)
        {
            this.behaviorType = value;
        }

        public virtual void Begin(TutorialConfig config)
        {
            // On a type mismatch the error is logged and currentConfig keeps its previous value.
            // Subclasses that cast it afterwards must cope with that.
            if (this.BehaviorType != config.type)
            {
                UnityMiddleWare.LogError(EncodedStringCache.aAH());
            }
            else
            {
                this.currentConfig = config;
                AnalyticsManager.Instance().ReportMessage(MessageType2.Tutorial, config.StepId);
            }
        }

        public virtual void Finish()
        {
            AnalyticsManager.Instance().ShowTypedMessage(MessageType2.Tutorial, this.currentConfig.StepId);
            // Relies on currentConfig having been set by a successful Begin.
            CoroutineDriver.Instance.BeginCoroutine(this.End());
        }

        private IEnumerator End()
        {
            // The step ends only at the end of the current frame, after Finish has returned to its
            // caller.
            yield return new WaitForEndOfFrame();
            TutorialManager.Instance.OnTutorialOver(this.currentConfig);
        }
    }
}
