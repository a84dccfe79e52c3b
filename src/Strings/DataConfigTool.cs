// Hidden names: the text is not in the repository. Each member is a stable key made from its own name.
public static class DataConfigTool
{
    public const string News114 = "DataConfigTool.News114";
    public const string News370 = "DataConfigTool.News370";
    public const string News657 = "DataConfigTool.News657";
    public const string News660 = "DataConfigTool.News660";
}
