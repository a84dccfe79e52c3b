/*
 * Groups layout, scale and index values as compile-time constants, so the values are copied into
 * each use when that code is compiled.
 */
namespace App.Smithy
{
    public class SmithyLayoutConstants
    {
        public const int DefaultIndex = 1;
        public const float ItemSpacingLarge = 0.1f;
        public const int AccessoryResourceType = 6;
        public const float SelectedScaleFactor = 1.5f;
        public const float ScrollStepFactor = 0.23333333f;
        public const int MaxVisibleItems = 8;
        public const float ItemSpacingSmall = 0.1f;
        public const float HalfScale = 0.5f;
    }
}
