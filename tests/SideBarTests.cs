/*
 * Drives the side bar's bands by mouse and context menu and checks both the bar items and the Cps
 * record lists they mirror. Records map field ids to bytes; field 0 is the name, 33 bytes with a
 * UTF-16 byte count at 0 and the text from 1. Named and NameOf build and read that layout, and
 * each test starts from Ui.Start's fresh Main with one default entry per band.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using UtilityLibrary.WinControls;
using Xunit;

namespace SerialTool.Tests
{
    public class SideBarTests
    {
        /// <summary>
        /// The rest of the 33 bytes stays zero; Alpha gives a count of 10.
        /// </summary>
        private static Dictionary<byte, byte[]> Named(string name)
        {
            byte[] text = Encoding.Unicode.GetBytes(name);
            byte[] field = new byte[33];
            field[0] = (byte)text.Length;
            text.CopyTo(field, 1);
            return new Dictionary<byte, byte[]> { { 0, field } };
        }

        private static string NameOf(Dictionary<byte, byte[]> record)
        {
            return Encoding.Unicode.GetString(record[0], 1, record[0][0]);
        }

        [Fact]
        public void DataToViewShowsOneItemPerRecordByName()
        {
            using (Main main = Ui.Start())
            {
                Cps.RadioDigChInfoList.Clear();
                Cps.RadioDigChInfoList.Add(Named("Alpha"));
                Cps.RadioDigChInfoList.Add(new Dictionary<byte, byte[]>());
                Cps.RadioDigChInfoList.Add(Named("信道三"));

                // The record without field 0 gets no item, yet the items keep their list positions
                // as TabIndex, so the third record shows at TabIndex 2.
                main.leftBar.DataToView();

                var items = Ui.Band(main, "DigCh").Items;
                Assert.Equal(new[] { "Alpha", "信道三" }, items.Select(i => i.Text));
                Assert.Equal(new[] { 0, 2 }, items.Select(i => i.TabIndex));
            }
        }

        [Fact]
        public void AddAppendsAFilledRecordUntilTheSharedChannelLimit()
        {
            using (Main main = Ui.Start())
            {
                OutlookBar2 bar = Ui.Bar(main);
                Ui.OpenBand(main, "DigCh");
                // A point where the hit test finds neither header nor item, so the menu acts on
                // the band itself and offers only adding.
                Point empty = Ui.Where(bar, HitTestType.None, -1);
                var menu = Ui.RightClick(bar, empty);
                Assert.True(menu["添加"].Visible);
                Assert.False(menu["删除"].Visible || menu["复制"].Visible || menu["重命名"].Visible);

                menu["添加"].PerformClick();

                // The new record takes the next default name, 2 after the start's single entry,
                // and each of its 16 fields is sized from DigChParaLenTable.
                Assert.Equal("数字信道2", Ui.Band(main, "DigCh").Items[1].Text);
                Dictionary<byte, byte[]> added = Cps.RadioDigChInfoList[1];
                Assert.Equal("数字信道2", NameOf(added));
                Assert.Equal(Cps.DigChParaLenTable, Enumerable.Range(0, 16).Select(i => (byte)added[(byte)i].Length));

                // One analog and one mixed channel count too: 14 digital ones fill the 16.
                while (Cps.RadioDigChInfoList.Count < 14)
                    Ui.RightClick(bar, empty)["添加"].PerformClick();
                List<string> shown = Ui.Answering(() => Ui.RightClick(bar, empty)["添加"].PerformClick());
                Assert.Equal(new[] { "已经达到最大长度限制了" }, shown);
                // The refused add leaves both the list and the band unchanged.
                Assert.Equal(14, Cps.RadioDigChInfoList.Count);
                Assert.Equal(14, Ui.Band(main, "DigCh").Items.Count);

                // Model 2 leaves the mixed channels out of the count.
                Cps.Radio_Func = 2;
                Assert.Empty(Ui.Answering(() => Ui.RightClick(bar, empty)["添加"].PerformClick()));
                Assert.Equal(15, Cps.RadioDigChInfoList.Count);
            }
        }

        [Fact]
        public void MenuOffersNothingOnHeadersOrSettingsAndNoDeleteOfTheLastItem()
        {
            using (Main main = Ui.Start())
            {
                OutlookBar2 bar = Ui.Bar(main);
                Ui.OpenBand(main, "Zone");
                // On a band header every menu entry is hidden.
                Assert.All(Ui.RightClick(bar, Ui.Where(bar, HitTestType.Header, 1)).Values, m => Assert.False(m.Visible));

                var onItem = Ui.RightClick(bar, Ui.Where(bar, HitTestType.Item, 0));
                Assert.True(onItem["删除"].Visible && onItem["复制"].Visible);
                // Delete is shown but disabled because the zone band holds only its default entry.
                Assert.False(onItem["删除"].Enabled);

                Ui.Press(bar, MouseButtons.Left, Ui.Where(bar, HitTestType.Header, 0));
                // Item 0 of the settings band, opened by clicking header 0, offers no menu
                // entries.
                Assert.All(Ui.RightClick(bar, Ui.Where(bar, HitTestType.Item, 0)).Values, m => Assert.False(m.Visible));
            }
        }

        [Fact]
        public void DeletingAScanListClearsOrShiftsTheChannelsReferences()
        {
            using (Main main = Ui.Start())
            {
                OutlookBar2 bar = Ui.Bar(main);
                Ui.OpenBand(main, "ScanGroup");
                Point empty = Ui.Where(bar, HitTestType.None, -1);
                Ui.RightClick(bar, empty)["添加"].PerformClick();
                Ui.RightClick(bar, empty)["添加"].PerformClick();
                // Channel references to scan lists count from 1: the digital channel points at the
                // third list and the analog one at the second, which is deleted below.
                Cps.RadioDigChInfoList[0][(byte)DigParaCH_Enum.ScanList_NUM][0] = 3;
                Cps.RadioAnalogChInfoList[0][(byte)AalogParaCH_Enum.ScanList_NUM][0] = 2;
                var doomed = Ui.OpenItem(main, "ScanGroup", 1);
                var last = Ui.OpenItem(main, "ScanGroup", 2);

                Ui.RightClick(bar, Ui.Where(bar, HitTestType.Item, 1))["删除"].PerformClick();

                // Remaining records keep their stored names while the items are renumbered; the
                // deleted list's page is disposed and the last page's tooltip shows its new index
                // 1.
                Assert.Equal(new[] { "扫描列表1", "扫描列表3" }, Cps.CommonScanList.Select(NameOf));
                Assert.Equal(new[] { 0, 1 }, Ui.Band(main, "ScanGroup").Items.Select(i => i.TabIndex));
                Assert.True(doomed.IsDisposed);
                Assert.Equal("1", last.ToolTipText);
                // References past the deleted list move down by one, 3 to 2, and references to it
                // are cleared to 0.
                Assert.Equal(2, Cps.RadioDigChInfoList[0][(byte)DigParaCH_Enum.ScanList_NUM][0]);
                Assert.Equal(0, Cps.RadioAnalogChInfoList[0][(byte)AalogParaCH_Enum.ScanList_NUM][0]);
            }
        }

        [Fact]
        public void CopyAppendsADeepCopyUnderANewName()
        {
            using (Main main = Ui.Start())
            {
                OutlookBar2 bar = Ui.Bar(main);
                Ui.OpenBand(main, "Zone");
                Cps.CommonZoneList[0][(byte)CommonZone_Enum.ZONE_CH_INFO][0] = 7;

                Ui.RightClick(bar, Ui.Where(bar, HitTestType.Item, 0))["复制"].PerformClick();

                // The bar item's text is the source's name with a suffix, while the stored record
                // takes the next default name.
                Assert.Equal("区域1 副本", Ui.Band(main, "Zone").Items[1].Text);
                Dictionary<byte, byte[]> source = Cps.CommonZoneList[0], copy = Cps.CommonZoneList[1];
                Assert.Equal("区域2", NameOf(copy));
                Assert.Equal(source[2], copy[2]);
                // Writing the copy's array leaves the source's 7 in place, so the copy holds its
                // own arrays rather than shared ones.
                copy[2][0] = 9;
                Assert.Equal(7, source[2][0]);
            }
        }

        [Fact]
        public void DoubleClickRenamesTheEntryInTheNameLayout()
        {
            using (Main main = Ui.Start())
            {
                OutlookBar2 bar = Ui.Bar(main);
                Ui.OpenBand(main, "ReceiveGroup");
                Ui.Press(bar, MouseButtons.Left, Ui.Where(bar, HitTestType.Item, 0), 2);
                TextBox box = Ui.Field<TextBox>(bar, "textBox");
                Assert.True(box.Visible);

                box.Text = "Group A";
                // Enter, sent through the box's protected key handler, commits the text to the
                // item and to the record's name field, which stays 33 bytes.
                Ui.Call(box, "OnKeyDown", new KeyEventArgs(Keys.Enter));

                Assert.False(box.Visible);
                Assert.Equal("Group A", Ui.Band(main, "ReceiveGroup").Items[0].Text);
                Assert.Equal("Group A", NameOf(Cps.CommonRxGroupList[0]));
                Assert.Equal(33, Cps.CommonRxGroupList[0][0].Length);
            }
        }
    }
}
