// The child name a HeroDetailUI.CommpentNmae member stands for is the member's own name.
public static class CommpentNmaeExtensions
{
    public static string GetName(this HeroDetailUI.CommpentNmae name) => name.ToString();
}
