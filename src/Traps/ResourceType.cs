namespace Traps
{
    // The default value (StreamingAssets) is a plain path under the data root, with no bundle directory.
    public enum ResourceType
    {
        StreamingAssets,
        AudioClip,
        AudioClip2,
        Config,
        DataXml,
        DelayedBundle,
        DelayedRawBundle,
        EIR,
        ItemIconAtlasIndex11,
        ItemIconAtlasIndex12,
        PR,
        Prefab,
        PrefabObject,
        RES_TYPE_UI_SPRITE,
        ResourceRelationData,
        SmAnimation,
        SmAnimationBundle,
        SmAnimationDataAsset,
        SmAnimationLite,
        TextAsset,
        TextAsset2,
        TextureAlpha,
        TextureAtlasBundle,
        TextureDetail,
        TextureHd,
        TextureLow,
        TextureMain,
        TextureMask,
        TextureOther,
        TextureSprite,
    }
}
