/*
 * Checks how CustomSettingsFunc turns string values in Settings.Default into yes/no answers: the
 * direct-search focus and enter choices, the viewer mode, and what a null value does. Each test
 * writes values through Set and asks the checks. It then reloads the settings in finally, so the
 * next test starts from the saved values. The Settings collection keeps these tests from running
 * in parallel with other tests that change the same object.
 */
using DrawingManagementParking.Common;
using Xunit;
using Settings = DrawingManagementParking.Properties.Settings;

namespace DrawingManagementParking.Tests
{
    /// <summary>
    /// The rules that CustomSettingsFunc reads off the program's settings (src/App.config).
    /// </summary>
    [Collection("Settings")]
    public class CustomSettingsFuncTests
    {
        /// <summary>
        /// Writes through the settings indexer, so the name must be a defined setting. The change
        /// stays in memory only until Reload.
        /// </summary>
        private static void Set(string name, string value) => Settings.Default[name] = value;

        [Fact]
        public void DirectSearchFocusValuesAreExclusive()
        {
            try
            {
                Set("DirectSearchCustomForcus", "1");
                Assert.True(CustomSettingsFunc.IsCustomActiveKanriNoForcus());
                Assert.False(CustomSettingsFunc.IsCustomActiveEtsuranForcus());
                Set("DirectSearchCustomForcus", "3");
                Assert.True(CustomSettingsFunc.IsCustomActivePropertyForcus());
                Assert.False(CustomSettingsFunc.IsCustomActiveKanriNoForcus());
                // A leading zero makes the check false, so the value is compared as text and not
                // parsed as a number.
                Set("DirectSearchCustomForcus", "01");
                Assert.False(CustomSettingsFunc.IsCustomActiveKanriNoForcus());

                Set("DirectSearchCustomEnter", "2");
                Assert.True(CustomSettingsFunc.IsCustomEnterPropertyForcus());
                Assert.False(CustomSettingsFunc.IsCustomEnterEtsuranForcus());
            }
            finally
            {
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void ZumenViewerModeThreeIsTheDefaultAndCoversNull()
        {
            try
            {
                Assert.Equal("3", Settings.Default.ZumenViewerCustom);
                Assert.True(CustomSettingsFunc.IsExistingAlwaysZumenViewer());
                // null counts as the default mode: IsExistingAlwaysZumenViewer still answers true.
                Set("ZumenViewerCustom", null);
                Assert.True(CustomSettingsFunc.IsExistingAlwaysZumenViewer());
                Set("ZumenViewerCustom", "4");
                Assert.False(CustomSettingsFunc.IsExistingAlwaysZumenViewer());
                Assert.False(CustomSettingsFunc.IsNewAlwaysZumenViewer());
                Assert.False(CustomSettingsFunc.IsCheckEveryTimeZumenViewer());
            }
            finally
            {
                Settings.Default.Reload();
            }
        }

        [Fact]
        public void EqualsChecksThrowOnANullSetting()
        {
            try
            {
                Set("DirectSearchCustomExecute", null);
                // Unlike the viewer mode check above, this check throws on a null value instead of
                // answering false.
                Assert.Throws<System.NullReferenceException>(() => CustomSettingsFunc.IsCustomEnterExecute());
            }
            finally
            {
                Settings.Default.Reload();
            }
        }
    }
}
