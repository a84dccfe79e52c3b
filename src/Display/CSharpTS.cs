/*
 * Declares display enums. ColorTag attaches a bracketed hex code to most members through
 * DescriptionAttribute. Palette and Tier give members explicit numbers and add alias names that
 * share those numbers. The remaining enums are plain sequences from 0. Because an alias shares its
 * target's value, comparing or casting numbers cannot tell the two apart, and Enum.ToString on
 * such a value may return either name.
 */
namespace Display
{
    /// <summary>
    /// The codes exist only as attribute metadata, so reading one means reflecting on the member's
    /// field and fetching its DescriptionAttribute.
    /// </summary>
    public enum ColorTag
    {
        /// <summary>
        /// Tone0 is 0 and carries no Description, so a reflection lookup finds no code for it or
        /// for its alias DefaultNoticeText.
        /// </summary>
        Tone0,

        [System.ComponentModel.Description("[ffffff]")]
        Tone1,

        [System.ComponentModel.Description("[ffa800]")]
        Tone2,

        [System.ComponentModel.Description("[f39700]")]
        Tone3,

        [System.ComponentModel.Description("[e44a2c]")]
        Tone4,
        [System.ComponentModel.Description("[ffa145]")]
        Tone5,

        [System.ComponentModel.Description("[fff799]")]
        Tone6,
        [System.ComponentModel.Description("[fff000]")]
        Tone7,
        [System.ComponentModel.Description("[e3cda4]")]
        Tone8,
        [System.ComponentModel.Description("[ffc000]")]
        Tone9,

        [System.ComponentModel.Description("[8c4105]")]
        Tone10,
        [System.ComponentModel.Description("[fede3d]")]
        Tone11,
        [System.ComponentModel.Description("[facd89]")]
        Tone12,

        [System.ComponentModel.Description("[ffde42]")]
        Tone13,
        [System.ComponentModel.Description("[fee737]")]
        Tone14,
        [System.ComponentModel.Description("[773914]")]
        Tone15,
        [System.ComponentModel.Description("[361910]")]
        Tone16,
        [System.ComponentModel.Description("[b6927e]")]
        Tone17,
        [System.ComponentModel.Description("[311f12]")]
        Tone18,
        [System.ComponentModel.Description("[3a2528]")]
        Tone19,
        [System.ComponentModel.Description("[4a372c]")]
        Tone20,
        [System.ComponentModel.Description("[826340]")]
        Tone21,

        [System.ComponentModel.Description("[8cf140]")]
        Tone22,
        [System.ComponentModel.Description("[c5ff2d]")]
        Tone23,
        [System.ComponentModel.Description("[d0fc85]")]
        Tone24,
        [System.ComponentModel.Description("[96ea23]")]
        Tone25,
        [System.ComponentModel.Description("[84ff00]")]
        Tone26,
        [System.ComponentModel.Description("[00dfff]")]
        Tone27,
        [System.ComponentModel.Description("[6fb9fe]")]
        Tone28,
        [System.ComponentModel.Description("[232d2a]")]
        Tone29,
        [System.ComponentModel.Description("[c08fff]")]
        Tone30,
        [System.ComponentModel.Description("[af8bff]")]
        Tone31,
        [System.ComponentModel.Description("[ff4925]")]
        Tone32,
        [System.ComponentModel.Description("[fd3a20]")]
        Tone33,
        [System.ComponentModel.Description("[ec3335]")]
        Tone34,
        [System.ComponentModel.Description("[954620]")]
        Tone35,
        [System.ComponentModel.Description("[ff3f30]")]
        Tone36,
        [System.ComponentModel.Description("[ff3330]")]
        Tone37,
        [System.ComponentModel.Description("[959595]")]
        Tone38,

        /// <summary>
        /// DefaultNoticeText is 0, so an unset ColorTag field equals both it and Tone0.
        /// </summary>
        DefaultNoticeText = Tone0,
        /// <summary>
        /// RED equals Tone32 (32) and GREEN equals Tone22 (22); each repeats its target's code on
        /// its own field, so a lookup by either name yields the same string.
        /// </summary>
        [System.ComponentModel.Description("[ff4925]")]
        RED = Tone32,
        [System.ComponentModel.Description("[8cf140]")]
        GREEN = Tone22,
    }

    /// <summary>
    /// Members run 0 to 4 in order, so an unset field reads as None and Max is 4.
    /// </summary>
    public enum Level
    {
        None,
        Low,
        Medium,
        High,
        Max,
    }

    /// <summary>
    /// Numeric order follows declaration order, so a check such as greater than Ready matches only
    /// Active and Done.
    /// </summary>
    public enum Stage
    {
        Idle,
        Loading,
        Ready,
        Active,
        Done,
    }

    /// <summary>
    /// Numbers are explicit and not in declaration order, so Enum.GetValues returns them sorted by
    /// value rather than as listed, e.g. Xi (1) before Theta (6).
    /// </summary>
    public enum Palette
    {
        Alpha = 0,
        Beta = 23,
        Gamma = 24,
        Delta = 25,
        Epsilon = 26,
        Zeta = 27,
        Eta = 97,
        Theta = 6,
        Iota = 8,
        Kappa = 15,
        Lambda = 16,
        Mu = 165,
        Nu = 51,
        Xi = 1,
        Omicron = 2,
        Pi = 3,
        Rho = 4,
        Sigma = 5,
        Tau = 7,
        Upsilon = 10,
        Phi = 11,
        Chi = 21,
        Psi = 22,
        Omega = 28,
        Red = 29,
        Green = 30,
        Blue = 166,
        Cyan = 167,
        Magenta = 169,
        Yellow = 168,
        Teal = 216,
        Olive = 170,
        Navy = 185,
        Maroon = 98,
        Silver = 99,
        Gray = 100,
        White = 101,
        Bronze = 200,
        Ivory = 195,
        // Names PveLevelScreen plays: the main UI's music (MainUISceneStarter plays 25), the next music
        // id for the level map, and the first UI sound for a move click.
        MENU = Delta, LEVEL = Epsilon, CLICK_AUDIO_ID_Moving = Xi,
    }

    /// <summary>
    /// Unset is 0, the value of any uninitialized field.
    /// </summary>
    public enum Rank
    {
        Unset,
        Pending,
        Confirmed,
    }

    /// <summary>
    /// Empty through Unlocked run 0 to 5; the aliases below reuse 2 and 3, so Money and Red are the
    /// same value.
    /// </summary>
    public enum Tier
    {
        Empty,
        Filled,
        Partial,
        Overflow,
        Locked,
        Unlocked,
        // Names the hero and refine screens use for the gain/loss tiers (gain is Partial, loss Overflow, as in Hero).
        Money = Partial,
        /// <summary>
        /// Tier.Red (2) and Tier.Green (3) share only the names of ColorTag.RED and GREEN, not
        /// their values.
        /// </summary>
        Red = Partial,
        Green = Overflow,
    }

    /// <summary>
    /// Unknown is 0, the value of any unset field.
    /// </summary>
    public enum Variant
    {
        Unknown,
        Sealed,
        Open,
    }

    /// <summary>
    /// Off is 0 and Bright is 3, in declaration order.
    /// </summary>
    public enum Origin
    {
        Off,
        On,
        Dim,
        Bright,
    }
}
