/// <summary>
/// Asset, animation and object names the battle code looks up. The art is not in the repository, so
/// each name is a stable key made from the constant's own name.
/// </summary>
public static class TableConst
{
    public const string ANIMATION_DEATH = "ANIMATION_DEATH";
    public const string ANIMATION_IDLE = "ANIMATION_IDLE";
    public const string ANIMATION_ROLE_SKILL_1 = "ANIMATION_ROLE_SKILL_1";
    public const string ANIMATION_ROLE_SKILL_2 = "ANIMATION_ROLE_SKILL_2";
    public const string ANIMATION_WALK = "ANIMATION_WALK";
    public const string BONEANIMATION_NAME = "BONEANIMATION_NAME";
    public const string Base_Soldier_Enemy_Select_SpriteName = "Base_Soldier_Enemy_Select_SpriteName";
    public const string Base_Soldier_Self_Select_SpriteName = "Base_Soldier_Self_Select_SpriteName";
    public const string EFFECT_POINT_NAME = "EFFECT_POINT_NAME";
    public const string Revive_FX_NAME = "Revive_FX_NAME";
    public const string Revive_FX_PATH = "Revive_FX_PATH";
    public const string SCENE_CAMERA = "SCENE_CAMERA";
    public const string SOLDIER_NAME_NO_DEFINE_PARTY_ILLEGAL = "SOLDIER_NAME_NO_DEFINE_PARTY_ILLEGAL";
    public const string Shadow_Name = "Shadow_Name";
    public const string Soldier_Anchor = "Soldier_Anchor";
    public const string Soldier_Sprite_Select_PATH = "Soldier_Sprite_Select_PATH";
    public const string UICamera = "UICamera";
}
