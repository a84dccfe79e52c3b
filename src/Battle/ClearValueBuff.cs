/*
 * Makes the target immune to an incoming skill: for any skill that Skill.IsActive accepts, it
 * zeros the slot value and tags the result as Immune. The action type is always VALID.
 */
using App.Smithy;
using Strings;
using Display;

namespace Battle
{
    public class ClearValueBuff : global::IntroBehaviours.Buff
    {
        public ClearValueBuff()
        {
            base.SetBuffType(global::BUFF_TYPE.IMMUNITY_DEBUFF);
            base.SetHandleType(global::BUFF_HANDLE_TYPE.MODIFIER);
        }
        public override global::BUFF_ACTION_TYPE ResolveActionType(float value)
        {
            return global::BUFF_ACTION_TYPE.VALID;
        }

        public override void HandleEvent(object eventData)
        {
            global::Battle2.Skill skill = eventData as global::Battle2.Skill;
            if (global::Battle2.Skill.IsActive(skill))
            {
                skill.Slot(0);
                skill.Kind(global::App.Smithy.BloodFlyType.Immune);
            }
        }
    }
}
