/*
 * Keeps one UI label in step with one player resource. OnEnable finds the label, from the
 * inspector or one of several child names, and writes the current amount from player data. The
 * handler subscribed with the economy notifier receives the resource type with its new and old
 * values. An increase starts a count-up that Update advances every frame through SetResourceValue;
 * other changes are written at once. OnResourceChange, Update and OnDisable share the count-up
 * state: m_speed, m_newValue, m_curValue and m_startLabelActive.
 */
using GameProtocol;
using System.Reflection;
using Battle2;
using Display;
using UnityEngine;

//貌似4种货币的显示都是放在这里，init方法里判断该类型然后设值， on-resouce-change方法里，判断该类型将值放入该类它的一个缓存变量
[Obfuscation(Exclude = true)]

public class ResourceItemUpdate : MonoBehaviour
{
    /// <summary>
    /// Each label shows one resource type, chosen in the inspector.
    /// </summary>
    public ECONOMY_RESOURCE_TYPE m_resource_type = ECONOMY_RESOURCE_TYPE.BIND_GOLD;

    public QMUILabelExtend m_label;
    /// <summary>
    /// Re-read on every OnEnable. OnResourceChange and SetResourceValue use it for the maximum
    /// energy and the snatch count.
    /// </summary>
    Traps.PlayerData m_myPlayer;
    float m_speed;
    int m_newValue;
    int m_curValue;
    /// <summary>
    /// Length of a count-up in seconds; OnResourceChange divides the difference by it to get
    /// m_speed.
    /// </summary>
    float m_time = 1.2f;
    /// <summary>
    /// True only while a count-up is running; Update does nothing while it is false.
    /// </summary>
    bool m_startLabelActive;
    /// <summary>
    /// Subscribes in Awake and unsubscribes in OnDestroy, so disabled labels keep receiving
    /// changes.
    /// </summary>
    void Awake()
    {   
        EconomyNotifier.GetInstance().Subscribe(OnResourceChange);
    }

    void OnEnable()
    {
        // Fetched again on each enable, so the label always reads the current self player data.
        m_myPlayer = GameContext.GetInstance().GetSelfPlayerData();

        // Tries four known child names in turn. FindChild returning null for a missing child would
        // throw before the next fallback is reached.
        if (m_label == null)
        {  
            m_label = transform.FindChild(Strings.EncodedStringCache.Hh()).GetComponent<QMUILabelExtend>();
            if (m_label == null)
            {
                m_label = transform.FindChild(Strings.EncodedStringCache.GetString338()).GetComponent<QMUILabelExtend>();
                if (m_label == null)
                {
                    m_label = transform.FindChild(Strings.EncodedStringCache.HB()).GetComponent<QMUILabelExtend>();
                    if (m_label == null)
                    {
                        m_label = transform.FindChild(Strings.EncodedStringCache.Un()).GetComponent<QMUILabelExtend>();
                    }
                }
            }
        }
        // Runs after the label lookup, so the label shows the live amount at once and replaces
        // whatever a stopped count-up left.
        InitResource();

    }

    void InitResource()
    {
        // With no player or no label the method returns early and the label keeps its previous
        // text.
        if (m_myPlayer == null || m_label == null)
        {
            return;
        }
        // Types not listed here, such as the tower coins or BINDSTRONG, are not written on enable;
        // they change only when an update arrives through SetResourceValue. GRAVE_GOLD is never
        // written in any of the three switches.
        switch (m_resource_type)
        { 
            case ECONOMY_RESOURCE_TYPE.BIND_GOLD:
                m_label.SetText(m_myPlayer.GetGold().ToString());
                break;
            case ECONOMY_RESOURCE_TYPE.MESSAGE_INFO:
                m_label.SetText(m_myPlayer.GetEnergy() + Strings.EncodedStringCache.GetString46() + m_myPlayer.GetMaxEnergy());
                break;
            case ECONOMY_RESOURCE_TYPE.HEART_VALUE:
                m_label.SetText(m_myPlayer.GetDiamond().ToString());
                break;
            case ECONOMY_RESOURCE_TYPE.CUMULATIVE_PAY_TO_TAIL:
                m_label.SetText(m_myPlayer.GetRechargeAmount().ToString());
                break;

            case ECONOMY_RESOURCE_TYPE.HISTORY_VIP:
                m_label.SetText( m_myPlayer.RestSnatchCount().ToString());
                break;
            case ECONOMY_RESOURCE_TYPE.CHARGE_HELP:
                m_label.SetText(m_myPlayer.GetResourceCount(ECONOMY_RESOURCE_TYPE.CHARGE_HELP).ToString());
                break;
            case ECONOMY_RESOURCE_TYPE.GRAVE_GOLD:

                break;
        }
    }

    private void OnResourceChange(ECONOMY_RESOURCE_TYPE type, int value, int oldValue)
    {
        // Every subscribed label receives every change, so each one filters to its own type and
        // ignores the rest.
        if (type == m_resource_type && m_label != null)
        {
            // Stops any count-up already in progress; the old value is shown first, and an
            // increase then counts up from it.
            m_startLabelActive = false;
            switch (type)
            {
                case ECONOMY_RESOURCE_TYPE.BIND_GOLD:
                    m_label.SetText(oldValue.ToString());
                    break;
                case ECONOMY_RESOURCE_TYPE.MESSAGE_INFO:
                    m_label.SetText(oldValue + Strings.EncodedStringCache.GetString46() + m_myPlayer.GetMaxEnergy());
                    break;
                case ECONOMY_RESOURCE_TYPE.HEART_VALUE:
                    m_label.SetText(oldValue.ToString());
                    break;
                case ECONOMY_RESOURCE_TYPE.CUMULATIVE_PAY_TO_TAIL:
                    m_label.SetText(oldValue.ToString());
                    break;
                case ECONOMY_RESOURCE_TYPE.CHARGE_HELP:
                    m_label.SetText(oldValue.ToString());
                    break;  
                // HISTORY_VIP ignores both values and always shows the player's current snatch
                // count. An increase still starts a count-up, but each frame shows that same
                // count.
                case ECONOMY_RESOURCE_TYPE.HISTORY_VIP:
                    m_label.SetText(m_myPlayer.RestSnatchCount().ToString());
                    break;
                case ECONOMY_RESOURCE_TYPE.GRAVE_GOLD:
                    break;

            }
            // Only increases are animated. Decreases and equal values are shown at once.
            if (value > oldValue)
            {
                // Rate that reaches the target in about 1.2 seconds. For example, 100 to 700 gives
                // 600 / 1.2 = 500 per second.
                m_speed = (value - oldValue) / m_time;
                // Update compares m_curValue against this target to know when to stop.
                m_newValue = value;
                m_curValue = oldValue;
                m_startLabelActive = true;
            }
            else
            {
                SetResourceValue(type, value);
            }
        }
    }

    void Update()
    {
        if (m_startLabelActive)
        {
            // At least 1 per frame, so small differences still finish. The last step can
            // overshoot, so the final value is set exactly.
            m_curValue += (int)Mathf.Max(m_speed * Time.deltaTime, 1);
            // For 100 to 103, m_speed is 3 / 1.2 = 2.5; at a frame time of 0.016 that gives 0.04,
            // which Max raises to 1, so the count-up takes three frames. The cast truncates larger
            // steps, so 8.7 becomes 8.
            if (m_curValue >= m_newValue)
            {
                m_startLabelActive = false;
                SetResourceValue(m_resource_type, m_newValue);
            }
            else
            {
                SetResourceValue(m_resource_type, m_curValue);
            }
        }
    }

    private void SetResourceValue(ECONOMY_RESOURCE_TYPE type, int value)
    {
        if (type == m_resource_type && m_label != null)
        {
            switch (type)
            {
                case ECONOMY_RESOURCE_TYPE.BIND_GOLD:
                    // Some types pass a LocalizedText2 and others a plain string, so these cases
                    // call different SetText overloads.
                    m_label.SetText(new LocalizedText2(value.ToString()));
                    break;
                case ECONOMY_RESOURCE_TYPE.MESSAGE_INFO:
                    m_label.SetText(new LocalizedText2(value.ToString() + Strings.EncodedStringCache.GetString46() + m_myPlayer.GetMaxEnergy()));
                    break;
                case ECONOMY_RESOURCE_TYPE.HEART_VALUE:
                    m_label.SetText(new LocalizedText2(value.ToString()));
                    break;
                case ECONOMY_RESOURCE_TYPE.CUMULATIVE_PAY_TO_TAIL:
                    m_label.SetText(new LocalizedText2(value.ToString()));
                    break;
                case ECONOMY_RESOURCE_TYPE.CHARGE_HELP:
                    m_label.SetText(value.ToString());
                    break;
                // The four tower coin types show the passed value but have no case in InitResource
                // or OnResourceChange, so they change only here.
                case ECONOMY_RESOURCE_TYPE.TOWER_COIN_ONE:
                case ECONOMY_RESOURCE_TYPE.TOWER_COIN_TWO:
                case ECONOMY_RESOURCE_TYPE.TOWER_COIN_THREE:
                case ECONOMY_RESOURCE_TYPE.TOWER_COIN_FOUR:
                    m_label.SetText(new LocalizedText2(value.ToString()));
                    break;
                case ECONOMY_RESOURCE_TYPE.HISTORY_VIP:
                    m_label.SetText(m_myPlayer.RestSnatchCount().ToString());
                    break;
                case ECONOMY_RESOURCE_TYPE.GRAVE_GOLD:
                    break;
                case ECONOMY_RESOURCE_TYPE.BINDSTRONG:
                    // Like HISTORY_VIP, this ignores the passed value and shows the player's
                    // display VIP level after a fixed prefix.
                    m_label.SetText(Strings.EncodedStringCache.Ep() + m_myPlayer.GetDisplayVipLevel().ToString());
                    break;
            }
        }
    }

    private void OnDisable()
    {
        // Stops a count-up on disable, leaving the label at its last value; OnEnable then resets
        // it from the player data.
        m_startLabelActive = false;
    }

    void OnDestroy()
    {
        // Pairs with the Subscribe call in Awake. The null check skips unsubscribing when no
        // notifier instance is returned.
        if (EconomyNotifier.GetInstance() != null)
        {
            EconomyNotifier.GetInstance().Unsubscribe(OnResourceChange);
        }
    }
}
