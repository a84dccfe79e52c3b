/*
 * Checks that enum names used by callers reach the members that the registry and the player data
 * store things under: screen configs, and resources read back through the gold and diamond
 * getters.
 */
using Battle2;
using Traps;
using Xunit;

namespace Game.Tests
{
    /// Enum joins: names the callers use reach the members the tables and the registry use.
    public class EnumJoinTests
    {
        [Fact]
        public void ScreensRegisteredUnderNumberedOrCallerNamesAreFoundByTheCallersNames()
        {
            RootUIManager ui = RootUIManager.Instance;

            // Looking up HEROSJOURNEY returns a config whose own ScreenType is a different member.
            ScreenInfo journey = ui.GetScreenConf(SCREEN_TYPE.HEROSJOURNEY);
            Assert.Equal(SCREEN_TYPE.POP_HEROS_JOURNEY_MAIN_SCREEN, journey.ScreenType);
            Assert.Equal(GameConfig.QMModuleType.QM_MODLUE_TYPE_EXTEND_129, journey.ModuleType);

            Assert.Equal(ScreenLayout.Flat, ui.GetScreenConf(SCREEN_TYPE.SCREEN_COLOSSEUM_MAIN).Layout);
        }

        [Fact]
        public void ResourcesSyncedUnderServerNamesLandWhereTheScreensReadThem()
        {
            Traps.PlayerData player = new Traps.PlayerData();
            // The 120 set under COIN reads back through GetGold, and the 7 set under CASH reads
            // back through GetDiamond.
            player.SetResource(ECONOMY_RESOURCE_TYPE.COIN, 120);
            player.SetResource(ECONOMY_RESOURCE_TYPE.CASH, 7);

            Assert.Equal(120, player.GetGold());
            Assert.Equal(7, player.GetDiamond());
        }
    }
}
