/*
 * Shows one hero skill icon. Init stores the hero and skill config, loads the icon named in the
 * config, and uses a grey shader while the hero's DegreeStage is below the skill's UnLockDegree.
 * Awake must have cached the icon components first.
 */
using UnityEngine;
using Traps;

[System.Reflection.ObfuscationAttribute(Exclude = true)]
public class HeroSkillItem : MonoBehaviour
{
    private Transform mTran;
    private HeroSkillConfig mSkillConfig;
    private QMUITextureLoader mIconLoader;
    private Hero mSoldier;
    private UITexture mIconTex;

    void Awake()
    {
        mTran = transform;
        mIconLoader = mTran.FindChild("Icon").GetComponent<QMUITextureLoader>();
        mIconTex = mTran.FindChild("Icon").GetComponent<UITexture>();
    }

    public void Init(Hero soldier, HeroSkillConfig skillConfig)
    {
        mSoldier = soldier;
        mSkillConfig = skillConfig;
        Init();
    }

    private void Init()
    {
        mIconLoader.StartLoad(ResourceType.TextureHd, CommonTools.GetStringFromByteArr(mSkillConfig.SkillConfig.szIcon_name));
        // At an equal stage the skill counts as unlocked and gets the normal shader.
        if (mSoldier.DegreeStage() < mSkillConfig.UnLockDegree)
        {
            mIconTex.shader = Shader.Find("QMShader/Texture/Grey/Unlit Transparent Colored Grey");
        }
        else
        {
            mIconTex.shader = Shader.Find("QMShader/Texture/Unlit Transparent Colored");
        }
    }
}
