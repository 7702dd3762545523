/*
 * Edits record fields through an entry page's grid and checks what ViewToData writes back into the
 * shared Cps lists. Each test starts a fresh Main, puts known bytes into a record, opens the page
 * from the side bar, sets cell texts and then calls ViewToData before reading the record.
 */
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace SerialTool.Tests
{
    public class EntryPageTests
    {
        /// <summary>
        /// Finds the grid row whose first cell holds the field name; First throws when no row
        /// matches, so a renamed field fails the test here.
        /// </summary>
        private static DataGridViewRow Row(DataGridView grid, string field)
        {
            return grid.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == field);
        }

        [Fact]
        public void PageOpenedFromTheBarEditsItsRecord()
        {
            using (Main main = Ui.Start())
            {
                Cps.RadioAnalogChInfoList[0][(byte)AalogParaCH_Enum.RX_FREQ] = new byte[] { 0x1a, 0x2b, 0x3c, 0x4d };
                var page = Ui.OpenItem(main, "AnaCh", 0);
                Assert.IsType<AnaCh>(page);
                DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
                Assert.Equal(12, grid.Rows.Count);
                Assert.Equal("模拟信道1", Row(grid, "CH_ALIAS").Cells[1].Value);
                // Byte fields show as upper-case hex pairs separated by spaces: the four bytes set
                // above come out as 1A 2B 3C 4D.
                Assert.Equal("1A 2B 3C 4D", Row(grid, "RX_FREQ").Cells[1].Value);

                Row(grid, "CH_ALIAS").Cells[1].Value = "Home";
                Row(grid, "TX_Subaudio").Cells[1].Value = "0a 0B";
                ((IViewData)page).ViewToData();

                var record = Cps.RadioAnalogChInfoList[0];
                // The alias is stored as a 33-byte field, with byte 0 holding the UTF-16 byte
                // count and the text after it, so Home reads back as 8 bytes from offset 1.
                Assert.Equal(33, record[0].Length);
                Assert.Equal("Home", Encoding.Unicode.GetString(record[0], 1, record[0][0]));
                Assert.Equal(new byte[] { 0x0a, 0x0b }, record[(byte)AalogParaCH_Enum.TX_Subaudio]);
                Assert.Equal(new byte[] { 0x1a, 0x2b, 0x3c, 0x4d }, record[(byte)AalogParaCH_Enum.RX_FREQ]);
            }
        }

        [Fact]
        public void CellThatIsNotHexOfTheFieldsLengthKeepsTheOldBytes()
        {
            using (Main main = Ui.Start())
            {
                Cps.CommonScanList[0][(byte)CommonScanList_Enum.SCAN_STAY_TIME] = new byte[] { 5 };
                var page = Ui.OpenItem(main, "ScanGroup", 0);
                DataGridView grid = Ui.Field<DataGridView>(page, "dataGridView1");
                Row(grid, "SCAN_STAY_TIME").Cells[1].Value = "zz";
                Row(grid, "SCAN_TX_MODE").Cells[1].Value = "01 02";
                Row(grid, "SCANLIST_CH_LEN").Cells[1].Value = "03";

                ((IViewData)page).ViewToData();

                var record = Cps.CommonScanList[0];
                Assert.Equal(new byte[] { 5 }, record[(byte)CommonScanList_Enum.SCAN_STAY_TIME]);
                // 01 02 is valid hex but two bytes for a one-byte field, so the fresh record's 0
                // stays, while 03 fits and is written.
                Assert.Equal(new byte[] { 0 }, record[(byte)CommonScanList_Enum.SCAN_TX_MODE]);
                Assert.Equal(new byte[] { 3 }, record[(byte)CommonScanList_Enum.SCANLIST_CH_LEN]);
            }
        }
    }
}
