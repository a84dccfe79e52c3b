/*
 * Silences a soldier for the length of a buff and replaces part of its look with an effect model
 * from FightEffectManager. HandleEvent runs once per initialization: it starts the silence, hides
 * the soldier's skinned mesh on one named child, parents the duration effect under the soldier
 * with its reference point lined up, and plays the first clip. A coroutine switches to the looping
 * clip half a second later. CheckExpire polls the time and keeps the effect's rotation matched to
 * the hidden child. When time runs out, SetRemoved(true) runs Stop, which ends the silence, shows
 * the mesh again and hands the model back to FightEffectManager.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using SmoothMoves;
using Display;
using IntroBehaviours;
using Traps;
using Battle2;
using Strings;

namespace Battle
{
    public class SilenceBuff : Buff
    {
        /// <summary>
        /// Set by Stop, so CheckExpire requests removal only once per initialization.
        /// </summary>
        bool mIsStop = false;
        /// <summary>
        /// The name the model was fetched under; Stop releases it under the same name, so the two
        /// must match.
        /// </summary>
        string mModelName;
        /// <summary>
        /// The duration effect model parented under the target; null when none was found or after
        /// Stop released it.
        /// </summary>
        GameObject mModel;
        /// <summary>
        /// BoneAnimation on the model's renamed first child. Stop clears it before releasing the
        /// model, so the coroutine and CheckExpire stop using it.
        /// </summary>
        BoneAnimation mBondAnimation;
        /// <summary>
        /// The target's own child named by EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4; its local
        /// rotation is copied onto mBondAnimation.
        /// </summary>
        Transform mHolderBondTran;

        public SilenceBuff()
        {
            SetBuffType(BUFF_TYPE.EXECUTE_DURATIVESKILL_BUFF);
            SetHandleType(BUFF_HANDLE_TYPE.ADD_EQ);
        }

        public override BUFF_ACTION_TYPE ResolveActionType(float curTime)
        {
            // Returns CONTINUED for every time value; ending the buff is left to CheckExpire.
            return BUFF_ACTION_TYPE.CONTINUED;
        }

        public override void InitializeBuff(FightSoldier p_Player, FightSoldier p_Target, BuffSource p_BuffSource, float BuffStrength, BUFF_DURATION_TYPE BuffDuration, float BuffTime, float BuffRange)
        {
            base.InitializeBuff(p_Player, p_Target, p_BuffSource, BuffStrength, BuffDuration, BuffTime, BuffRange);
            // Both initializers clear the same three flags. If leftover flags remained after an
            // earlier Stop, HandleEvent would do nothing and CheckExpire would never remove the
            // buff.
            SetRemoved(false);
            SetEffectPlaying(false);
            mIsStop = false;
        }

        public override void InitializeForSoldierId(FightSoldier p_Player, PARTY_TYPE p_AdditionalInfo_1, int p_AdditionalInfo_2, BuffSource p_BuffSource, BUFF_DURATION_TYPE p_NormalDuration, BuffConfig p_BuffConfig)
        {
            base.InitializeForSoldierId(p_Player, p_AdditionalInfo_1, p_AdditionalInfo_2, p_BuffSource, p_NormalDuration, p_BuffConfig);
            SetRemoved(false);
            SetEffectPlaying(false);
            mIsStop = false;
        }

        public override void HandleEvent(object p_Param)
        {
            // The effect-playing flag is set before any other step, so later events are ignored
            // until an initializer clears it.
            if (!IsRemoved() && this.targetSoldierBehaviour != null && this.targetSoldierAttribute != null && IsEffectPlaying() == false)
            {
                SetEffectPlaying(true);

                targetSoldierBehaviour.StartSilence();

                mHolderBondTran = targetSoldierBehaviour.transform.Find(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4);

                InitBuffBirthEffect();

                // Hides the soldier's own mesh on that child while the effect model stands in for
                // it; Stop enables it again.
                targetSoldierBehaviour.transform.FindChild(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4).GetComponent<SkinnedMeshRenderer>().enabled = false;

                string durativename = GetEffectName(EFFECT_TYPE.DURATIVE, GetBuffConfig());
                mModelName = durativename;

                // If no effect object comes back, the soldier stays silenced with its mesh hidden
                // and no model, and Stop later only restores the mesh.
                GameObject effectModel = FightEffectManager.GetEffectObject(durativename);
                float lastTime = 0;

                if (effectModel != null)
                {
                    // The first child gets the soldier child's name, so the FindChild call below
                    // can locate it.
                    effectModel.transform.GetChild(0).gameObject.name = BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4;

                    effectModel.SetActive(true);
                    // Renamed to the effect name, the same name used when Stop releases it.
                    effectModel.name = mModelName;

                    mModel = effectModel;
                    effectModel.transform.parent = targetSoldierBehaviour.transform;
                    effectModel.transform.localScale = Vector3.one;
                    // Each call returns the height of the NAME1 child in its own local space, and
                    // the difference shifts the effect, which is at scale one. With the target's
                    // point at y 0.2 and the effect's at y 0.5, the effect sits at local y -0.3,
                    // so both points coincide.
                    float targetOffsetY = CalculateSoldierPos(targetSoldierBehaviour.transform);
                    float fromOffsetY = CalculateSoldierPos(effectModel.transform);
                    effectModel.transform.localPosition = new Vector3(0f, targetOffsetY - fromOffsetY, 0);

                    mBondAnimation = effectModel.transform.FindChild(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4).GetComponent<BoneAnimation>();

                    if (mBondAnimation.AnimationClipExists(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1))
                    {
                        lastTime = mBondAnimation[BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1].length / mBondAnimation[BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1].speed;
                    }

                    if (mBondAnimation.AnimationClipExists(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2))
                    {
                        // Only the second clip's wrap mode is set to Loop here.
                        mBondAnimation[BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2].wrapMode = WrapMode.Loop;
                    }

                    mBondAnimation.Play(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM1);

                    mBondAnimation.transform.localRotation = mHolderBondTran.localRotation;

                    // Runs on CoroutineDriver.Instance, and nothing in this class stops it, so it
                    // checks its references again after the wait.
                    CoroutineDriver.Instance.BeginCoroutine(PlayIdleAni(0.5f));
                }
            }
        }

        private IEnumerator PlayIdleAni(float _time)
        {
            yield return new WaitForSeconds(_time);
            // The buff may have stopped during the wait. mBondAnimation is null after Stop, so the
            // second clip is not started on a released model.
            if (targetSoldierBehaviour != null && targetSoldierAttribute != null)
            {
                targetSoldierBehaviour.PlayAnimation(EncodedStringCache.GetString248());
            }

            if (mBondAnimation != null && mBondAnimation.AnimationClipExists(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2))
            {
                mBondAnimation.Play(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_ANIM2);
            }
        }

        /// <summary>
        /// Returns the y of the NAME1 child's world position converted into trans's local space.
        /// </summary>
        private float CalculateSoldierPos(Transform trans)
        {
            Transform foot = trans.FindChild(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME1);
            Vector3 v = UnityMiddleWare.WorldToLocalPoint(trans, foot.position);
            Vector3 original = trans.FindChild(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4).localPosition;
            return v.y;
        }

        public override bool IsRemoved()
        {
            return base.IsRemoved();
        }

        /// <summary>
        /// Stop runs before the base flag changes, so inside Stop IsRemoved still reports the state
        /// from before this call.
        /// </summary>
        protected override void SetRemoved(bool p_Destroy)
        {
            if (p_Destroy)
            {
                Stop();
            }
            base.SetRemoved(p_Destroy);
        }

        private void InitBuffBirthEffect()
        {
            InitWitchBuffEffect(EFFECT_TYPE.BIRTH);
        }

        private void InitBuffDisappearEffect()
        {
            InitWitchBuffEffect(EFFECT_TYPE.END);
        }

        /// <summary>
        /// The source skill is resolved through Source.SourceSkill for a trap source, or cast
        /// directly for a skill source. Any other source type, or a null skill or config, does
        /// nothing.
        /// </summary>
        private void InitWitchBuffEffect(EFFECT_TYPE type)
        {
            if (targetSoldierBehaviour != null)
            {
                SkillInstance skill = null;
                if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.TRAP)
                {
                    skill = ((Trap)GetBuffSource().SourceObject1).Source.SourceSkill;
                }
                else if (GetBuffSource().SourceType == BUFF_SOURCE_TYPE.SKILL)
                {
                    skill = (SkillInstance)GetBuffSource().SourceObject1;
                }

                if (skill != null)
                {
                    BuffConfig buffconfig = this.GetBuffConfig();

                    if (buffconfig != null)
                    {
                        string beimingEffectName = GetEffectName(type, buffconfig);
                        GameObject beimingEffect = FightEffectManager.GetEffectObject(beimingEffectName);

                        if (beimingEffect != null)
                        {
                            effectObject = beimingEffect;
                            AttachEffect(effectObject);
                        }

                        // Colour tinting is independent of the effect object and is given the
                        // config's DurationTime.
                        if (buffconfig.BuffColorType != SoldierBuffEffectType.None)
                        {
                            SoldierBuffEffect.Instance.StartBuffColor(targetSoldierBehaviour.GetParty(), targetSoldierBehaviour.GetUserSoldierID(), GetCellId(), targetSoldierBehaviour.GetSoldierAnimation(), buffconfig.BuffColorType, buffconfig.BuffColor, buffconfig.DurationTime);
                        }
                    }
                }

            }
        }

        public override void CheckExpire()
        {
            float curTime = TimeScaleManager.RealTimeSinceStartup();
            // mIsStop blocks a second removal request if CheckExpire is called again after the
            // buff has stopped.
            if (IsDurationOver(curTime) || IsSkillInvalid())
            {
                if (!mIsStop)
                {
                    SetRemoved(true);
                }
            }


            // Runs on every check. After Stop both fields are null, so the syncing ends.
            if (mBondAnimation != null && mHolderBondTran != null && mBondAnimation.transform.localRotation != mHolderBondTran.localRotation)
            {
                mBondAnimation.transform.localRotation = mHolderBondTran.localRotation;
            }
        }

        /// <summary>
        /// Can be reached more than once, through CheckExpire and through PlayNextEffect. The
        /// restore block needs the effect to be playing and the buff not yet removed. The release
        /// block needs mModel, which is nulled after the first release.
        /// </summary>
        private void Stop()
        {
            mIsStop = true;

            if( IsEffectPlaying() &&
                !IsRemoved() &&
                targetSoldierAttribute != null &&
                targetSoldierBehaviour != null)
            {
                // The disappear effect starts only when FightEffectManager returns an END effect
                // object for this config.
                string durativename = GetEffectName(EFFECT_TYPE.END, GetBuffConfig());
                GameObject effectModel = FightEffectManager.GetEffectObject(durativename);
                if (effectModel != null)
                {
                    InitBuffDisappearEffect();
                }


                targetSoldierBehaviour.transform.FindChild(BuffConstant.EXECUTE_DURATIVESKILL_BUFF_MODEL_NAME4).GetComponent<SkinnedMeshRenderer>().enabled = true;
                targetSoldierBehaviour.EndSilence();
            }
            
            if( mModel != null)
            {
                // Cleared first, so the coroutine and CheckExpire skip the released model.
                mBondAnimation = null;
                mModel.gameObject.SetActive(false);
                FightEffectManager.ReleaseEffectObject(mModelName, mModel);
                mModel = null;
            }
            

            mHolderBondTran = null;
        }

        protected override void PlayNextEffect(GameObject effectPrefab)
        {
            // The buff removes itself only when the END effect moves on; any other effect type
            // does nothing here.
            if (effectType == EFFECT_TYPE.END)
            {
                SetRemoved(true);
            }
        }
    }
}
