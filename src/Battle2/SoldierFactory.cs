/*
 * Builds a battle unit: it loads a model by name, then attaches one behaviour component chosen
 * from the battle mode, the unit's side, its fight role and its behaviour type. CreateSoldier
 * passes straight to InstantiateSoldierModel, which picks one of three builders. Each builder maps
 * role and type onto a BaseSoldierBehaviour subclass, and a FIGHTER role wins over every behaviour
 * type in all three. Only the GameObject reaches the caller, so the behaviour is found later as a
 * component on the model. Unknown values are logged and leave the model without that behaviour;
 * nothing is thrown.
 */
namespace Battle2
{
    using Display;
    using Battle;
    using Strings;
    using Traps;
    using System;
    using UnityEngine;

    public class SoldierFactory
    {
        /// <summary>
        /// Takes the side first, while InstantiateSoldierModel takes the model name first, so the
        /// first two arguments swap places on the way through.
        /// </summary>
        public static GameObject CreateSoldier(PARTY_TYPE party, string model_name, BASE_BEHAVIOR_TYPE behavior_type, FIGHT_ROLE_TYPE fight_role_type)
        {
            return InstantiateSoldierModel(model_name, party, behavior_type, fight_role_type);
        }

        /// <summary>
        /// The mode checks come before the side checks, so in an IsPvpMode() battle every non-NONE side gets
        /// the player-versus-player set and the SELF and AI branches never run.
        /// </summary>
        private static GameObject InstantiateSoldierModel(string model_name, PARTY_TYPE party, BASE_BEHAVIOR_TYPE behavior_type, FIGHT_ROLE_TYPE fight_role_type)
        {
            // Every branch below works on this object, and it is returned whatever happens to the
            // behaviour.
            GameObject model = FightRoleModelManager.GetModelObject(model_name);
            // In an IsPvpMode() battle a NONE side gets no behaviour at all, yet the model is still
            // returned.
            if (GameContext.GetInstance().IsPvpMode())
            {
                if (party != PARTY_TYPE.NONE)
                {
                    CreatePVPSoldier(model, behavior_type, fight_role_type);
                }
            }
            else if (GameContext.GetInstance().IsSpecialLevelC() && (party == PARTY_TYPE.AI))
            {
                CreatePVPSoldier(model, behavior_type, fight_role_type);
                // CreatePVPSoldier does not change the layer itself, so this AI side gets the same
                // EncodedStringCache.EI() layer that CreateAISoldier sets.
                UnityMiddleWare.SetLayerRecursively(model, EncodedStringCache.EI());
            }
            else if (party == PARTY_TYPE.SELF)
            {
                CreateSelfSoldier(model, behavior_type, fight_role_type);
            }
            else if (party == PARTY_TYPE.AI)
            {
                CreateAISoldier(model, behavior_type, fight_role_type);
            }
            else
            {
                // Reached outside PvP for a side other than SELF or AI, such as NONE; the model is
                // still returned, with no behaviour.
                UnityMiddleWare.LogError(EncodedStringCache.WZ());
            }
            return model;
        }

        private static BaseSoldierBehaviour CreateSelfSoldier(GameObject model, BASE_BEHAVIOR_TYPE behavior_type, FIGHT_ROLE_TYPE fight_role_type)
        {
            // Stays null and is returned only when behavior_type matches no case below.
            BaseSoldierBehaviour behaviour = null;
            if (fight_role_type == FIGHT_ROLE_TYPE.FIGHTER)
            {
                return model.AddComponent<SilenceOnStartMonster>();
            }
            switch (behavior_type)
            {
                case BASE_BEHAVIOR_TYPE.FARMER:
                    return model.AddComponent<AutoHeroBehaviour>();

                case BASE_BEHAVIOR_TYPE.LADDER:
                    return model.AddComponent<PlayerSoldierBehaviour>();

                case BASE_BEHAVIOR_TYPE.NORMAL:
                    return model.AddComponent<PlayerSoldierBehaviour2>();

                case BASE_BEHAVIOR_TYPE.DEFENSE:
                    return model.AddComponent<BasicLuaMonster>();

                case BASE_BEHAVIOR_TYPE.PINBALL:
                    return model.AddComponent<ScriptedMonster>();

                case BASE_BEHAVIOR_TYPE.ESCAPE:
                    return model.AddComponent<SoldierSkillFight>();
            }
            // Any behaviour type without a case ends here, logged, and the null result is
            // discarded by InstantiateSoldierModel.
            UnityMiddleWare.LogError(EncodedStringCache.Wz());
            return behaviour;
        }

        private static BaseSoldierBehaviour CreateAISoldier(GameObject model, BASE_BEHAVIOR_TYPE behavior_type, FIGHT_ROLE_TYPE fight_role_type)
        {
            BaseSoldierBehaviour behaviour = null;
            if (model != null)
            {
                // Passing true also collects components on inactive children, so no earlier
                // behaviour survives anywhere under the model.
                BaseSoldierBehaviour[] behaviours = model.GetComponentsInChildren<BaseSoldierBehaviour>(true);
                for (int i = 0; i < behaviours.Length; i++)
                {
                    // DestroyImmediate removes them at once instead of at the end of the frame, so
                    // the model never carries an old behaviour next to the new one. Only this
                    // builder strips earlier behaviours; the SELF and PvP builders add to whatever
                    // is already there.
                    UnityEngine.Object.DestroyImmediate(behaviours[i]);
                }
                switch (fight_role_type)
                {
                    case FIGHT_ROLE_TYPE.FIGHTER:
                        behaviour = model.AddComponent<SilenceOnStartMonster>();
                        break;

                    case FIGHT_ROLE_TYPE.GUARD:
                        behaviour = model.AddComponent<BloodBarMonster>();
                        break;

                    // These four roles share one mapping that sends two behaviour types to each
                    // class; for example LADDER and PINBALL both get ScriptedMonster.
                    case FIGHT_ROLE_TYPE.MAIN:
                    case FIGHT_ROLE_TYPE.VICE:
                    case FIGHT_ROLE_TYPE.SOLDIER:
                    case FIGHT_ROLE_TYPE.CAPTAINGUARD:
                        switch (behavior_type)
                        {
                            case BASE_BEHAVIOR_TYPE.LADDER:
                            case BASE_BEHAVIOR_TYPE.PINBALL:
                                behaviour = model.AddComponent<ScriptedMonster>();
                                break;

                            case BASE_BEHAVIOR_TYPE.FARMER:
                            case BASE_BEHAVIOR_TYPE.DEFENSE:
                                behaviour = model.AddComponent<BasicLuaMonster>();
                                break;

                            case BASE_BEHAVIOR_TYPE.NORMAL:
                            case BASE_BEHAVIOR_TYPE.ESCAPE:
                                behaviour = model.AddComponent<SoldierSkillFight>();
                                break;

                            default:
                                // The unmatched value is appended to the logged text; behaviour
                                // stays null, yet the layer is still set below.
                                UnityMiddleWare.LogError(EncodedStringCache.wA() + behavior_type);
                                break;
                        }
                        break;

                    default:
                        UnityMiddleWare.LogError(EncodedStringCache.wa() + fight_role_type);
                        break;
                }
                // Runs for every non-null model, even when no behaviour was added.
                UnityMiddleWare.SetLayerRecursively(model, EncodedStringCache.EI());
            }
            else
            {
                // A null model gets no behaviour and no layer, and null is returned.
                UnityMiddleWare.LogError(EncodedStringCache.wB());
            }
            return behaviour;
        }

        private static BaseSoldierBehaviour CreatePVPSoldier(GameObject model, BASE_BEHAVIOR_TYPE behavior_type, FIGHT_ROLE_TYPE fight_role_type)
        {
            BaseSoldierBehaviour behaviour = null;
            if (fight_role_type == FIGHT_ROLE_TYPE.FIGHTER)
            {
                return model.AddComponent<SilenceOnStartMonster>();
            }
            // Same shape as CreateSelfSoldier: DEFENSE, PINBALL and ESCAPE map to the same classes
            // there, while FARMER, LADDER and NORMAL get different ones.
            switch (behavior_type)
            {
                case BASE_BEHAVIOR_TYPE.FARMER:
                    return model.AddComponent<AggressiveSoldierBehaviour>();

                case BASE_BEHAVIOR_TYPE.LADDER:
                    return model.AddComponent<SupportSoldierBehaviour>();

                case BASE_BEHAVIOR_TYPE.NORMAL:
                    return model.AddComponent<AttackSoldierBehaviour>();

                case BASE_BEHAVIOR_TYPE.DEFENSE:
                    return model.AddComponent<BasicLuaMonster>();

                case BASE_BEHAVIOR_TYPE.PINBALL:
                    return model.AddComponent<ScriptedMonster>();

                case BASE_BEHAVIOR_TYPE.ESCAPE:
                    return model.AddComponent<SoldierSkillFight>();
            }
            UnityMiddleWare.LogError(EncodedStringCache.wb());
            return behaviour;
        }
    }
}
