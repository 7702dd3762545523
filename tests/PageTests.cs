/*
 * Tests four settings pages by starting the main window with Ui.Start, seeding the shared static
 * Cps tables, opening a page through Ui.OpenItem and reading its controls via Ui.Field. Each test
 * then edits the controls and calls IViewData.ViewToData, which writes the page back into Cps, so
 * the assertions check both directions of the byte packing. Each test opens its page inside its
 * own using block on a fresh Main.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialTool.Tests
{
    public class PageTests
    {
        /// <summary>
        /// Every grid page in these tests keeps its table in a field named dataGridView1.
        /// </summary>
        private static DataGridView Grid(Control page)
        {
            return Ui.Field<DataGridView>(page, "dataGridView1");
        }

        [Fact]
        public void ToneMasksRoundTripAndSilenceDisablesTheToneBoxes()
        {
            using (Main main = Ui.Start())
            {
                Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.SOUND_OPTION] = new byte[] { 0xb3, 0x1d };
                Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.BACK_LIGHT_TIMES] = new byte[] { 2, 30 };
                var page = Ui.OpenItem(main, "BasicTone", 0);

                // SOUND_OPTION 0xb3 0x1d selects silence index 1, and that choice disables the key
                // and received-message boxes while leaving them checked.
                Assert.Equal(1, Ui.Field<ComboBox>(page, "basictone_sliencectl").SelectedIndex);
                CheckBox key = Ui.Field<CheckBox>(page, "basictone_keysound_en");
                CheckBox received = Ui.Field<CheckBox>(page, "basictone_smsgrxoksound_en");
                Assert.True(key.Checked && received.Checked);
                Assert.False(key.Enabled || received.Enabled);
                Assert.False(Ui.Field<CheckBox>(page, "basictone_chshsound_en").Checked);

                ((IViewData)page).ViewToData();
                Assert.Equal(new byte[] { 0xb3, 0x1d }, Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.SOUND_OPTION]);
                Assert.Equal(new byte[] { 2, 30 }, Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.BACK_LIGHT_TIMES]);

                // Clearing silence re-enables the tone boxes and keeps their checked state.
                Ui.Field<ComboBox>(page, "basictone_sliencectl").SelectedIndex = 0;
                Assert.True(key.Enabled && key.Checked);

                // PH310 has no received-message tone, so its bit is stored clear.
                Cps.Machine_num = "PH310";
                ((IViewData)page).ViewToData();
                // Against the first write, the low bit of 0xb3 and the 0x04 bit of 0x1d are now
                // clear.
                Assert.Equal(new byte[] { 0xb2, 0x19 }, Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.SOUND_OPTION]);
            }
        }

        [Fact]
        public void DebugValuesGoBigEndianIntoTheTableTheCaptionPicks()
        {
            using (Main main = Ui.Start())
            {
                // Without Cps.SU set, the debug page at index 3 builds no controls.
                Assert.Empty(Ui.OpenItem(main, "DigDebugSet", 3).Controls);
            }
            using (Main main = Ui.Start())
            {
                Cps.SU = true;
                Cps.DebugDigInfo_uvf[(byte)DebugDMRInfo_Enum.DIGITAL_OOBE_SET] = new byte[] { 0x12, 0x34, 0x00, 0xff };
                Cps.DebugDigInfo_uvf[(byte)DebugDMRInfo_Enum.Codec_MicGain] = new byte[] { 200 };
                var page = Ui.OpenItem(main, "DigDebugSet", 4);
                Assert.Equal(200, Ui.Field<NumericUpDown>(page, "diggebug_codecmicgain").Value);
                NumericUpDown hi = Ui.Field<NumericUpDown>(page, "diggebug_digoobehi");
                // The first two OOBE bytes form one big-endian value, 0x12 0x34 giving 0x1234, and
                // 0x00 0xff gives 0xff.
                Assert.Equal(0x1234, hi.Value);
                Assert.Equal(0xff, Ui.Field<NumericUpDown>(page, "diggebug_digoobelow").Value);

                hi.Value = 0xabcd;
                Ui.Field<NumericUpDown>(page, "diggebug_37offoffset").Value = 0x0102;
                ((IViewData)page).ViewToData();

                // This page writes only to DebugDigInfo_uvf, so DebugDigInfo stays empty.
                Assert.Empty(Cps.DebugDigInfo);
                Assert.Equal(new byte[] { 0xab, 0xcd, 0x00, 0xff }, Cps.DebugDigInfo_uvf[(byte)DebugDMRInfo_Enum.DIGITAL_OOBE_SET]);
                // The offset 0x0102 lands big-endian in the last two of eight DMR_Offset bytes.
                Assert.Equal(new byte[] { 0, 0, 0, 0, 0, 0, 0x01, 0x02 }, Cps.DebugDigInfo_uvf[(byte)DebugDMRInfo_Enum.DMR_Offset]);
            }
        }

        [Fact]
        public void MessageDeleteShiftsTheQuickCallsAndAddStopsAtTheMaximum()
        {
            using (Main main = Ui.Start())
            {
                // QUICK_CALL holds five three-byte entries, and each entry's third byte is a
                // message index.
                Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.QUICK_CALL] = new byte[] { 9, 9, 0, 9, 9, 1, 9, 9, 2, 9, 9, 3, 9, 9, 3 };
                var page = Ui.OpenItem(main, "Message", 1);
                DataGridView grid = Grid(page);
                Button add = Ui.Field<Button>(page, "button1"), delete = Ui.Field<Button>(page, "button3");
                for (int i = 0; i < 3; i++)
                    add.PerformClick();
                grid.Rows[2].Cells[0].Value = "第三条";
                grid.Rows[3].Cells[0].Value = "Four";

                grid.CurrentCell = grid.Rows[2].Cells[0];
                delete.PerformClick();

                // Deleting message 2 sets entries that pointed at it to 0 and moves index 3 down
                // to 2. Index 0 and index 1 stay the same.
                Assert.Equal(new byte[] { 9, 9, 0, 9, 9, 1, 9, 9, 0, 9, 9, 2, 9, 9, 2 }, Cps.CommonBaseInfo[(byte)CommonBaseInfo_Enum.QUICK_CALL]);
                ((IViewData)page).ViewToData();
                Assert.Equal(3, Cps.RadioMSGList.Count);
                // After the delete, "Four" is at row 2. Its length byte is 8, the UTF-16 size of
                // four characters, and its text is padded to 80 bytes.
                Assert.Equal(new byte[] { 8 }, Cps.RadioMSGList[2][0]);
                Assert.Equal(80, Cps.RadioMSGList[2][1].Length);
                Assert.Equal("Four", System.Text.Encoding.Unicode.GetString(Cps.RadioMSGList[2][1], 0, 8));

                while (grid.Rows.Count < Cps.q_msg_max_leng)
                    add.PerformClick();
                // At q_msg_max_leng rows, a further add shows one message box and adds no row.
                Assert.Equal(new[] { "已经达到最大长度限制了" }, Ui.Answering(() => add.PerformClick()));
                Assert.Equal(Cps.q_msg_max_leng, grid.Rows.Count);
            }
        }

        [Fact]
        public void PrivacyKeysTakeHexOnlyAndPackPadded()
        {
            using (Main main = Ui.Start())
            {
                var page = Ui.OpenItem(main, "Privacy", 2);
                DataGridView grid = Grid(page);
                // A new privacy row starts with 4, 10 and 64 hex digits ending in 1.
                Assert.Equal(new object[] { "0001", "0000000001", new string('0', 63) + "1" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));

                grid.CurrentCell = grid.Rows[0].Cells[1];
                grid.BeginEdit(false);
                Control editor = grid.EditingControl;
                KeyPressEventArgs upper = new KeyPressEventArgs('B'), other = new KeyPressEventArgs('g');
                Ui.Call(editor, "OnKeyPress", upper);
                Ui.Call(editor, "OnKeyPress", other);
                // The editor lowercases hex letters and rejects other keys by marking them
                // handled.
                Assert.Equal('b', upper.KeyChar);
                Assert.False(upper.Handled);
                Assert.True(other.Handled);
                editor.Text = "1a2b";
                grid.EndEdit();
                // Ending the edit left-pads the key with zeros to the column's 10 digits.
                Assert.Equal("0000001a2b", grid.Rows[0].Cells[1].Value);

                Ui.Field<Button>(page, "button1").PerformClick();
                grid.Rows[1].Cells[0].Value = "7";
                ((IViewData)page).ViewToData();

                Assert.Equal(2, Cps.CommonPrivacyList.Count);
                // Every two hex digits pack into one byte, so 10 digits give 5 bytes.
                Assert.Equal(new byte[] { 0x00, 0x00, 0x00, 0x1a, 0x2b }, Cps.CommonPrivacyList[0][1]);
                Assert.Equal(new byte[] { 0x00, 0x07 }, Cps.CommonPrivacyList[1][0]);
                Assert.Equal(32, Cps.CommonPrivacyList[1][2].Length);
                // The added row's default 64-digit key packs to 32 bytes ending in 1.
                Assert.Equal(1, Cps.CommonPrivacyList[1][2][31]);
            }
        }
    }
}
