/// <summary>
/// Keeps one grow-plan record loaded through the base manager and sums its part costs. Init clears
/// the held record before loading, and AddConfigUnit keeps the last non-null unit it receives.
/// GetGrowPlanConfig logs an error when nothing is held but still returns null. GetAllCostNum adds
/// iICostNum over the first iIPartNum parts, so costs 10, 20 and 30 give 60.
/// </summary>
public class QMGrowActivityManager : GenericBaseConfManager<GameConfig.QMGrowPlanConfig>
{
    GameConfig.QMGrowPlanConfig m_config;

    public GameConfig.QMGrowPlanConfig GetGrowPlanConfig()
    {
        if(m_config != null)
        {
            return m_config;
        }
        
        UnityMiddleWare.LogError("QMGrowActivityManager QMGrowPlanConfig, config unit is null !");
        return m_config;
    }

    protected override void AddConfigUnit(GameConfig.QMGrowPlanConfig config_unit)
    {
        if (config_unit != null)
        {
            m_config = config_unit;
        }
        else
        {
            UnityMiddleWare.LogError("QMGrowActivityManager QMGrowPlanConfig, config  is null !");
        }
    }

    public override void Init(BaseConfManager.LoadOverDelegate load_over_delg)
    {
        m_config = null;
        base.LoadConfigFile("QMGrowPlanConfig");
        base.Init(load_over_delg);
    }

    public int GetAllCostNum()
    {
        int iAllGrowPlanCostNum = 0;
        for (int i = 0; i < m_config.iIPartNum; i++)
        {
            iAllGrowPlanCostNum += m_config.astAstPlanPartCfg[i].iICostNum;
        }

        return iAllGrowPlanCostNum;
    }
}
