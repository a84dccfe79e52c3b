/*
 * Holds one drop as a type, an id and an amount. The setters are private, so the values are fixed
 * once the constructor runs. ExchangeActivity converts the type to an economy resource and checks
 * that the player holds the amount.
 */
namespace Activities
{
    public class ResourceRequirement
    {
        private int m_iConditionType;

        private int m_iConditionId;

        private int m_iConditionNumber;

        /// <summary>
        /// Takes the id before the type, matching the ONE_REWARD_ITEM field order its callers pass.
        /// </summary>
        public ResourceRequirement(int conditionId, int conditionType, int conditionValue)
        {
            this.SetDropType(conditionType);
            this.SetDropId(conditionId);
            this.SetAmount(conditionValue);
        }

        private void SetDropType(int value)
        {
            this.m_iConditionType = value;
        }

        public int GetDropType()
        {
            return this.m_iConditionType;
        }

        private void SetDropId(int value)
        {
            this.m_iConditionId = value;
        }

        public int GetDropId()
        {
            return this.m_iConditionId;
        }

        private void SetAmount(int value)
        {
            this.m_iConditionNumber = value;
        }

        public int GetAmount()
        {
            return this.m_iConditionNumber;
        }
    }
}
