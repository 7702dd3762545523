/*
 * Switches the program's language from the menu while pages are open and checks that texts already
 * on screen change with it. The label and combo box are fetched before the switch, so the asserts
 * show that the open page's own controls are rewritten rather than replaced.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialTool.Tests
{
    public class LanguageTests
    {
        /// <summary>
        /// Clicks the entry at this index under the second top-level menu; index 1 gives English
        /// and 0 Chinese.
        /// </summary>
        private static void Choose(Main main, int language)
        {
            ((ToolStripMenuItem)main.MainMenuStrip.Items[1]).DropDownItems[language].PerformClick();
        }

        [Fact]
        public void SwitchToEnglishAndBack()
        {
            using (Main main = Ui.Start())
            {
                Cps.SU = true;
                var tone = Ui.OpenItem(main, "BasicTone", 0);
                var debug = Ui.OpenItem(main, "DigDebugSet", 4);
                Label silence = Ui.Field<Label>(tone, "label1");
                ComboBox backlight = Ui.Field<ComboBox>(tone, "basictone_backlight_en");

                Choose(main, 1);
                Assert.Equal("Radio silence:", silence.Text);
                Assert.Equal(new[] { "Off", "On", "Timed" }, backlight.Items.Cast<string>());
                Assert.Equal("Zone", Ui.Band(main, "Zone").Text);
                Assert.Equal("Tones", Ui.Band(main, "BasicTone").Items[0].Text);
                Assert.Equal("Delete", Ui.Bar(main).ContextMenu.MenuItems[1].Text);
                Assert.Equal("UVF Digital Debug", debug.Text);
                ((IViewData)debug).ViewToData();
                // ViewToData on the debug page opened at settings index 4 fills the UVF debug set
                // and leaves the other one empty.
                Assert.NotEmpty(Cps.DebugDigInfo_uvf);
                Assert.Empty(Cps.DebugDigInfo);

                Choose(main, 0);
                Assert.Equal("对讲机静音：", silence.Text);
                Assert.Equal(new[] { "关闭", "开启", "定时" }, backlight.Items.Cast<string>());
                Assert.Equal("区域", Ui.Band(main, "Zone").Text);
                Assert.Equal("修改密码", main.MainMenuStrip.Items[0].Text);
            }
        }
    }
}
