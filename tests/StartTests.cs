/*
 * Checks what a fresh Main shows: the band order, the five settings entries, one default item in
 * each other band named after the band with 1, and single default message and privacy records in
 * Cps.
 */
using System.Linq;
using Xunit;

namespace SerialTool.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainShowsTheConfiguredBandsAndTheDefaultEntries()
        {
            using (Main main = Ui.Start())
            {
                var bands = Ui.Bar(main).Bands;
                Assert.Equal(new[] { "参数设置", "区域", "数字信道", "模拟信道", "混合信道", "扫描列表", "接收组列表" }, bands.Select(b => b.Text));
                Assert.Equal(new[] { "提示音", "快捷短消息", "加密列表", "数字参数设置", "UVF数字参数设置" }, bands[0].Items.Select(i => i.Text));
                foreach (var band in bands.Skip(1))
                {
                    Assert.Equal(band.Text + "1", Assert.Single(band.Items).Text);
                }
                Assert.Single(Cps.RadioMSGList);
                Assert.Single(Cps.CommonPrivacyList);
            }
        }
    }
}
