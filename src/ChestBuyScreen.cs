/*
 * Lets the player choose how many of one store item to buy, shows the running price and sends the
 * purchase. A caller first passes the goods id to SetGoodsId. That loads the store config, the VIP
 * purchase limit and the count already bought, then SetContents fills the text and resets the
 * amount to 1. Every button then goes through ChangeMount, which clamps the amount and recomputes
 * m_total_money. The gold and silver chests are priced per purchase from tiered price areas, so
 * their total is summed one purchase at a time; other goods cost a flat price each.
 */
using UnityEngine;
using GameConfig;
using Display;
using System.Reflection;
using App.Smithy;
using Strings;
using Battle2;
using Game.Requests;

/// <summary>
/// 宝箱购买界面
/// </summary>
[Obfuscation( Exclude = true)]
public class ChestBuyScreen : MonoBehaviour 
{
    #region define
    /// <summary>
    /// Upper bound on the amount for every goods, applied after the chest limit.
    /// </summary>
    private const int MAXNUM = 999;
    private const int GOLDCHEST_ID = 93003 ;   // 黄金宝箱
    private const int SILVERCHEST_ID = 93002 ;  // 白银宝箱

    public GameObject  m_addOneBtn ;
    public GameObject  m_minusOneBtn ;
    public GameObject  m_addNBtn;
    public GameObject  m_minusNBtn;
    public GameObject  m_confirmBtn;
    public GameObject  m_cancelBtn;
    public QMUILabelExtend m_introduction;
    public QMUILabelExtend m_amount;
    public QMUILabelExtend m_price;
    protected QMStoreConfig m_chest_configs;                       // 商品的配置信息，包括gold chest 和 silver chest
    private int     m_total_money = 0 ;                            // 购买宝箱花费的总钱
    private int     m_one_money = 0 ;                              // 购买一次宝箱花费的钱
    private int     m_self_good_id = 0 ;                           // 购买宝箱的ID
    /// <summary>
    /// Read from the VIP config for the current VIP level; 0 when the goods is not listed there.
    /// </summary>
    private int     m_current_max_num = 0 ;                        // 当前该王宠可购买的宝箱次数
    private int     m_have_bought_count = 0 ;                      // 已经购买宝箱的次数
    private int     m_total_num = 1;
    #endregion

    #region function

    /// <summary>
    /// Buttons are wired here, but the amount and price only become meaningful once SetGoodsId has
    /// loaded the goods.
    /// </summary>
    private void Awake()
    {
        ShowTextFromConfig();
        UIEventListener.Get( m_addOneBtn ).onClick = AddOneClick;
        UIEventListener.Get( m_minusOneBtn ).onClick = MinusOneClick;
        UIEventListener.Get( m_addNBtn ).onClick = AddNClick;
        UIEventListener.Get( m_minusNBtn ).onClick = MinusNClick;
        UIEventListener.Get( m_confirmBtn ).onClick = ConfirmClick;
        UIEventListener.Get( m_cancelBtn ).onClick = CancelClick;
        // A further child, found by path, also closes the screen through CancelClick.
        UIEventListener.Get( transform.FindChild( EncodedStringCache.GetString998() ).gameObject ).onClick = CancelClick;
    }

    /// <summary>
    /// 从配置信息中获取该界面的文本信息 并且显示出来
    /// </summary>
    private void ShowTextFromConfig ()
    {
        transform.FindChild( EncodedStringCache.GetString1470() ).GetComponent<QMUILabelExtend>().SetText( 15410 );
        transform.FindChild( EncodedStringCache.GetString1471() ).GetComponent<QMUILabelExtend>().SetText( 15001 );
        transform.FindChild( EncodedStringCache.GetString1472() ).GetComponent<QMUILabelExtend>().SetText( 15135 );
    }

    private void AddOneClick( GameObject go )
    {
        ChangeMount( 1 );
    }

    private void MinusOneClick( GameObject go )
    {
        ChangeMount( -1 );
    }

    private void AddNClick( GameObject go )
    {
        // From the starting amount of 1 this adds 9, so repeated presses go 1, 10, 20, 30 rather
        // than 1, 11, 21.
        if ( m_total_num == 1 )
        {
            ChangeMount( 9 );
        }
        else
        {
            ChangeMount( 10 );
        }
    }
    
    private void MinusNClick( GameObject go )
    {
        // From 10 this gives 0, which ChangeMount turns back into 1.
        ChangeMount( -10 );
    }

    private void ConfirmClick( GameObject go )
    {
        // Only the precomputed m_total_money is compared with the player's money. When that money
        // is short, the quick refill popup opens instead of sending the request, and this screen
        // stays open.
        if ( GameContext.GetInstance().GetMainRole().GetMoney() >= m_total_money )
        {
            MallBuyItemRequest.Send( m_self_good_id , m_total_num );
        }
        else
        {
            RootUIManager.Instance.SwitchTargetScreen( SCREEN_TYPE.NONE, SCREEN_TYPE.POPUP_SPEEDY_REFILL );
        }
    }
    
    private void CancelClick( GameObject go )
    {
        // Only hides the object; the chosen amount is kept until SetGoodsId runs again.
        gameObject.SetActive( false );
    }

    /// <summary>
    /// 改变宝箱的购买数量
    /// 如果是小于0的 设置为1 
    /// 如果是超过了限制 设置为上限
    /// </summary>
    /// <param name="index">Index.</param>
    private void ChangeMount ( int index )
    {
        int num = 0 ;
        bool isNormalValue = true ;     // 判断是否需要计算

        // 如果已经购买的次数已经大于最大次数了 表示已经达到上限了
        int current_gems = GameContext.GetInstance().GetMainRole().GetMoney() ;
        num = m_total_num + index;
        // A result of 0 or less resets the amount to 1 at the price of a single purchase; for
        // chests that is the price of the next purchase after m_have_bought_count. Clearing
        // isNormalValue stops the code below from overwriting these values.
        if ( num <= 0 )
        {
            m_total_num = 1 ;
            if ( m_self_good_id == GOLDCHEST_ID || m_self_good_id == SILVERCHEST_ID )
            {
                // 如果是商店里边的宝箱 需要通过以前购买宝箱的次数来判断该购买几次
                m_total_money = GetCurrentMoney ( m_have_bought_count ) ;
            }
            else
            {
                // 如果是点石成金的 直接显示宝箱花费的钱就行了
                m_total_money = m_one_money;
            }
            isNormalValue = false ;
        }
        // Only chests are capped by what the VIP level still allows. Example: limit 10, 3 already
        // bought, amount 1 plus 10 gives 11, which is above 7, so num becomes 7 and a notice pops.
        // With nothing left, num becomes 0.
        if ( num > ( m_current_max_num - m_have_bought_count ) )
        {
            if ( m_self_good_id == GOLDCHEST_ID || m_self_good_id == SILVERCHEST_ID )
            {
                num = m_current_max_num - m_have_bought_count ;
                NoticeManager.Instance.PopNotice( EncodedStringCache.GetString1473(), 152361 , ColorTag.Tone6, NoticeStyle.DefaultParam);
            }
        }

        // 如果设置有效 就根据是购买的是什么类型的宝箱进行变化
        if ( isNormalValue )
        {
            if ( num > MAXNUM )
            {
                num = MAXNUM;
            }
            m_total_num = num;
            if ( m_self_good_id == GOLDCHEST_ID || m_self_good_id == SILVERCHEST_ID )
            {
                // 如果是通用的 需要调用函数
                m_total_money = GetTotalMoney( m_total_num );
            }
            else
            {
                // 如果是其他物品，直接计算就可以计算出来了
                m_total_money = num * m_one_money ;
            }
        }

        // 设置文本
        m_amount.SetText( m_total_num.ToString() );
        m_price.SetText( m_total_money.ToString() );
    }

    /// <summary>
    /// 获取购买多组宝箱需要的钱
    /// </summary>
    /// <returns>The total money.</returns>
    private int GetTotalMoney ( int total_num )
    {
        int result = 0 ;
        int temp_total_num = total_num ;
        int temp_have_bought_count = m_have_bought_count ;
        // Each unit is priced as the purchase after the previous one. Example: with 2 already
        // bought and 3 wanted, it adds the prices of purchases 3, 4 and 5, which may fall in
        // different price areas.
        for( int i = 0 ; i < temp_total_num ; i++ )
        {
            result += GetCurrentMoney( temp_have_bought_count );
            temp_have_bought_count++ ;
        }
        return result ;
    }

    /// <summary>
    /// 根据已经购买宝箱的次数来判断需要需要花费多少钱
    /// </summary>
    /// <returns>The m current money.</returns>
    /// <param name="have_bought_count">Have bought count.</param>
    private int GetCurrentMoney( int have_bought_count )
    {
        int i = 0 ;
        int result = 0 ;
        for ( i = 0 ; i < m_chest_configs.iPriceAreasCount ; i ++ )
        {
            // have_bought_count + 1 is the 1-based number of the purchase being priced, and it
            // must lie within an area's Min and Max, both included. Example: areas 1-5 at 20 and
            // 6-10 at 40; with 5 bought, purchase 6 costs 40.
            if ( m_chest_configs.astPriceAreasInfos[i].iLimitBuyCount_Min <= ( have_bought_count + 1 ) 
                 && ( have_bought_count + 1 ) <= m_chest_configs.astPriceAreasInfos[i].iLimitBuyCount_Max )
            {
                return m_chest_configs.astPriceAreasInfos[i].iPrice ;
            }
        }
        // When no area matches, the last area's price is used, so purchase 12 in the areas above
        // still costs 40; with no areas the price is 0.
        return i > 0 ? m_chest_configs.astPriceAreasInfos[i - 1].iPrice : result;
    }

    /// <summary>
    /// 获取VIP等级的配置文件中的对于某种类型商品的次数
    /// </summary>
    /// <returns>The my number by configs.</returns>
    /// <param name="ids">Identifiers.</param>
    private int GetMyNumByConfigs( int ids )
    {
        int result = 0 ;
        QMVipConfig vip_config = QMConfigCenter.Instance.VIPConfigManager.GetVIPConfig ( GameContext.GetInstance().GetMainRole().GetVipLevel() );
        // Stops at the first matching id in the current VIP level's list; an unlisted id leaves 0.
        for ( int i = 0 ; i < vip_config.iCountOfLimitedItemKinds ; i ++ )
        {
            if ( vip_config.astLimitBuyCountItemList[i].iLimitedItemID == ids )
            {
                result = vip_config.astLimitBuyCountItemList[i].iLimitedItemBuyCount ;
                break ;
            }
        }
        return result ;
    }

    /// <summary>
    /// 为了外边的调用方便 添加一个外部接口
    /// </summary>
    /// <param name="good_id">Good identifier.</param>
    public void SetGoodsId ( int good_id )
    {
        m_self_good_id = good_id;

        // 根据ID获取一些该商品的配置信息 通过读取服务器的信息来获取已经购买宝箱了的次数和
        // 设置商店里边该宝箱的上限
        m_chest_configs = QMConfigCenter.Instance.StoreConfigMgr.GetStoreConfig( good_id );
        m_current_max_num = GetMyNumByConfigs ( m_self_good_id );
        m_have_bought_count = GameContext.GetInstance().GetMainRole().GetBoughtCount ( m_self_good_id );
        SetContents ();
    }
    
    /// <summary>
    /// 设置该界面的内容
    /// </summary>
    private void SetContents ()
    {
        // 获取配置信息
        PropConfig prop_config = QMConfigCenter.Instance.PropConfigManager.GetPropConfig( m_chest_configs.iActualItemID );
        // 提示文本
        LocalizedText2 intro_head = new LocalizedText2( 202155, ColorTag.Tone1);
        // 宝箱的名称
        string chest_name = LocalizedText2.GetTextById( m_chest_configs.iGoodsName);
        // 从配置中心获取该宝箱的品质信息
        ITEM_QUALITY goods_quality = prop_config.Quality;
        // 从品质中获取内容的颜色
        ColorTag descript_textcolor = QMNGUITools.GetFontColorByQuality( goods_quality );
        // 获取宝箱的名字的颜色
        LocalizedText2 chest_name_tmp = new LocalizedText2( m_chest_configs.iGoodsName, descript_textcolor);
        // 拼接正确的内容显示出来
        LocalizedText2 intro_tail = new LocalizedText2( 202156);
        
        m_introduction.SetText( intro_head + chest_name_tmp + intro_tail );
        m_total_num = 1 ;
        if ( m_self_good_id == GOLDCHEST_ID || m_self_good_id == SILVERCHEST_ID )
        {
            // Price of one unit: the next purchase's tier price for chests, otherwise the config's
            // origin price.
            m_one_money = GetCurrentMoney( m_have_bought_count );
        }
        else
        {
            m_one_money = m_chest_configs.iOriginPrice;
        }
        // A delta this large always lands at or below 0, so this takes the reset branch of
        // ChangeMount: amount 1, the single price, and both labels updated.
        ChangeMount ( -100000 );
    }

    #endregion
}
