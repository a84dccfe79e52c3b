namespace Battle
{
    /// <summary>
    /// Shader names. The original names are not in the repository: each member holds a stable key made from its own name.
    /// </summary>
    public static class ShaderName
    {
        public const string H_UI_TEXTURE = "ShaderName.H_UI_TEXTURE";
        public const string NGUI_TEXTURE = "ShaderName.NGUI_TEXTURE";
    }
}
