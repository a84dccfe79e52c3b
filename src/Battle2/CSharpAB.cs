/*
 * Declares enums, a two-method interface and a struct of screen fields; none holds logic, so
 * meaning lies in each member's number.
 */
namespace Battle2
{
    public enum ScreenLayout
    {
        Default = 0,
        Flat = 1,
        /// <summary>
        /// Values are explicit, so Wide stays 3 though declared before Narrow (2).
        /// </summary>
        Wide = 3,
        Narrow = 2,
        Tall = 4,
        Compact = 5,
    }

    public enum Priority
    {
        /// <summary>
        /// Starting at -1 with Zero at 0 makes each later value match its name, e.g. Five is 5.
        /// </summary>
        Minimum = -1,
        Zero = 0,
        One,
        Two,
        Three,
        Four,
        Five,
    }

    public interface IScreenController
    {
        bool IsActive();
        void Reset();
    }

    public enum LoadState
    {
        First,
        Second,
        Third,
    }

    /// <summary>
    /// As a struct it copies on assignment; its default has a null Label, Default layout and
    /// IsVisible false.
    /// </summary>
    public struct ScreenInfo
    {
        public SCREEN_TYPE ScreenType;
        public ScreenLayout Layout;
        public GameConfig.QMModuleType ModuleType;
        public string Label;
        public bool IsVisible;
    }

    public enum Direction2
    {
        Backward = -1,
        Neutral = 0,
        Forward,
    }

    public enum Mode
    {
        Start,
        Middle,
        End,
        Extra,
    }

    public enum ElementType
    {
        Header,
        Footer,
        Body,
        Sidebar,
        Popup,
        Toolbar,
        Tooltip,
        Banner,
        Menu,
        Submenu,
        Panel,
        Subpanel,
        Button,
    }

    public enum Alignment
    {
        Left,
        Center,
        Right,
        Justify,
    }
}
