/*
 * Edits a list of encryption key rows and moves them to and from Cps.CommonPrivacyList. Each row
 * holds a basic key of 4 hex digits, an ARC4 key of 10 and an AES-256 key of 64. StrIDToBytes
 * packs the hex text two digits per byte, high nibble first, into 2, 5 and 32 stored bytes, and
 * BytesIDToString unpacks them. Showing the form loads the list into the grid, and deactivating it
 * rebuilds the list from the grid. While a cell is edited, keystrokes are limited to hex digits,
 * and when editing ends the cell is rewritten through the same pack-and-unpack round trip.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using System.Drawing.Imaging;

namespace SerialTool
{
    public partial class Privacy : DockContent,IViewData
    {
        public Privacy()
        {
            this.InitializeComponent();

            // After the captions are translated, each column's input limit is set to the digit
            // count that StrIDToBytes uses for it (4, 10 and 64). That method pads on the left and
            // needs text no longer than that count.
            this.LoadLanguageText();

            ((DataGridViewTextBoxColumn)this.dataGridView1.Columns["基本加密秘钥值"]).MaxInputLength = 4;
            ((DataGridViewTextBoxColumn)this.dataGridView1.Columns["高级加密ARC4"]).MaxInputLength = 10;
            ((DataGridViewTextBoxColumn)this.dataGridView1.Columns["高级加密AES256"]).MaxInputLength = 64;

        }
        /// <summary>
        /// Returns one nibble of bcd as a lowercase hex digit, the low nibble when isLow is set.
        /// Example: 0x3C gives '3' for the high nibble and 'c' for the low one.
        /// </summary>
        protected char BCDToChar(bool isLow, byte bcd)
        {
            int tmp;
            if (isLow)
                tmp = bcd & 0x0f;
            else
                tmp = (bcd >> 4);
            if (tmp >= 10)
            {
                tmp -= 10;
                return (char)(tmp + 'a');
            }
            else
            {
                return (char)(tmp + '0');
            }
        }
        /// <summary>
        /// Writes stringlen/2 bytes as hex text, two characters per byte, starting with the high
        /// nibble. Example: {0x00, 0x1A} with 4 gives "001a". An array shorter than 2 bytes yields
        /// an empty string.
        /// </summary>
        public string BytesIDToString(byte[] id, int stringlen)
        {
            if (id.Length < 2)
                return "";
            char[] charr = new char[stringlen];

            for (int i = 0; i < stringlen/2; i++)
            {
                charr[2 * i] = BCDToChar(false, id[i]);
                charr[2 * i + 1] = BCDToChar(true, id[i]);
            }
            return new string(charr);

        }

        protected int CharToBCD(char c)
        {
            int ret = 0;
            // Hex letters map to 10 through 15 in either case, and any other character is treated
            // as a decimal digit by its offset from '0'.
            if (c >= 'a' && c <= 'f')
            {
                ret = (c - 'a') + 10;
            }
            else if (c >= 'A' && c <= 'F')
            {
                ret = (c - 'A') + 10;
            }
            else
            {
                ret = (c - '0');
            }
            return ret;
        }


        public byte[] StrIDToBytes(string id, int stringlen)
        {
            byte[] bid = null;
            // The text is trimmed, inner spaces become zeros, and it is padded on the left with
            // zeros to stringlen characters. Example: "1A" with 4 becomes "001A", packed as {0x00,
            // 0x1A}. The padding step requires the trimmed text to be at most stringlen characters
            // long.
            id = id.Trim();
            id = id.Replace(' ', '0');
            id = new String('0', stringlen - id.Length) + id;

            try
            {
                bid = new byte[stringlen/2];
                for (int i = 0; i < stringlen/2; i++)
                {
                    bid[i] = (byte)((CharToBCD(id[2 * i]) << 4) | CharToBCD(id[2 * i + 1]));
                }
            }
            catch (SystemException)
            {
                // A SystemException in the packing loop shows a message, and the array is returned
                // holding the bytes packed so far.
                MessageBox.Show("ID Code is Error!");
            }

            return bid;
        }


        private void button1_Click(object sender, EventArgs e)
        {
            // Refuses the add once the row count would pass Cps.Privacylist_max_leng.
            int rdata = dataGridView1.Rows.Count + 1;
            if (rdata > Cps.Privacylist_max_leng)
            {
                System.Windows.Forms.MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString()); 
            }
            else
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.dataGridView1);
                // New rows get each key set to the value 1, already padded to its column's full
                // digit count.
                dr.Cells[0].Value = "0001";
                dr.Cells[1].Value = "0000000001";
                dr.Cells[2].Value = "0000000000000000000000000000000000000000000000000000000000000001";
                dataGridView1.Rows.Add(dr);

                setRowHead();

            }
        }


        private void button2_Click(object sender, EventArgs e)
        {
            int rdata = dataGridView1.Rows.Count + 1;
            if (rdata > Cps.Privacylist_max_leng)
            {
                System.Windows.Forms.MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString()); 
            }
            else
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.dataGridView1);
                dr.Cells[0].Value = "0001";
                dr.Cells[1].Value = "0000000001";
                dr.Cells[2].Value = "0000000000000000000000000000000000000000000000000000000000000001";

                // Inserts above the current row, or at the top when no row is current.
                int i = this.dataGridView1.CurrentRow == null ? 0 : this.dataGridView1.CurrentRow.Index;
                dataGridView1.Rows.Insert(i, dr);
                setRowHead();

            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            int rdata = dataGridView1.Rows.Count;
            // Deletion always keeps at least one row.
            if (rdata <= 1)
            {
                return;
            }
            dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
            setRowHead();

        }



        private void dataGridView1_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
        {
            setRowHead();

        }

        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            setRowHead();
        }

        private void setRowHead()
        {
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                this.dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }

        private void RefreshContact()
        {

        }

        public void DataToView()
        {
            PrivacyList_SaveToView(Cps.CommonPrivacyList);
        }

        public void ViewToData()
        {
            PrivacyList_ViewToSave(Cps.CommonPrivacyList);
        }

        private void PrivacyList_ViewToSave(List<Dictionary<byte, byte[]>> info)
        {
            // The list is rebuilt from the grid. Each entry holds the basic, ARC4 and AES-256 keys.
            info.Clear();
            // After the clear, one dictionary is added per row, so the list ends with as many
            // entries as the grid has rows.
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                if ((j + 1) > info.Count)
                {
                    info.Add(new Dictionary<byte, byte[]>());
                }

                string basicKey = "";
                // An empty cell falls back to the key value 1.
                if (dataGridView1.Rows[j].Cells[0].Value == null)
                {
                    basicKey = "0001";
                }
                else
                {
                    basicKey = dataGridView1.Rows[j].Cells[0].Value.ToString();
                }

                // Each stored length comes from the digit count: 2, 5 and 32 bytes.
                byte[] b = StrIDToBytes(basicKey, 4);

                if (info[j].ContainsKey((byte)CommonPrivacyList_Enum.PRIVACYLIST_BASIC))
                {
                    info[j].Remove((byte)CommonPrivacyList_Enum.PRIVACYLIST_BASIC);
                }
                info[j].Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_BASIC, b);

                string arc4Key = "";
                // The 8-digit default is padded on the left by StrIDToBytes to 10 digits, which
                // gives the same value as a new row's ARC4 key.
                if (dataGridView1.Rows[j].Cells[1].Value == null)
                {
                    arc4Key = "00000001";
                }
                else
                {
                    arc4Key = dataGridView1.Rows[j].Cells[1].Value.ToString();
                }

                byte[] b1 = StrIDToBytes(arc4Key, 10);
                

                if (info[j].ContainsKey((byte)CommonPrivacyList_Enum.PRIVACYLIST_ARC4))
                {
                    info[j].Remove((byte)CommonPrivacyList_Enum.PRIVACYLIST_ARC4);
                }
                info[j].Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_ARC4, b1);

                string aes256Key = "";
                if (dataGridView1.Rows[j].Cells[2].Value == null)
                {
                    aes256Key = "0000000000000000000000000000000000000000000000000000000000000001";
                }
                else
                {
                    aes256Key = dataGridView1.Rows[j].Cells[2].Value.ToString();
                }

                byte[] b2 = StrIDToBytes(aes256Key, 64);

                if (info[j].ContainsKey((byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256))
                {
                    info[j].Remove((byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256);
                }
                info[j].Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256, b2);


            }
        }

        private void PrivacyList_SaveToView(List<Dictionary<byte, byte[]>> info)
        {          
            byte[] b = new byte[0];
            bool ret = false;
            for (int i = 0; i < info.Count; i++)
            {

                // Rows are added only while the grid is shorter than the list. Grid rows beyond
                // the list stay as they are, and a key missing from an entry leaves its cell
                // unchanged.
                if (dataGridView1.Rows.Count < (i + 1))
                {
                    dataGridView1.Rows.Add("");
                }

                ret = info[i].TryGetValue((byte)CommonPrivacyList_Enum.PRIVACYLIST_BASIC, out b);
                if (ret)
                {
                    // Decoded keys appear as lowercase hex, so bytes {0x12, 0xAB} show as "12ab".
                    dataGridView1.Rows[i].Cells[0].Value = BytesIDToString(b, 4);
                }
                ret = info[i].TryGetValue((byte)CommonPrivacyList_Enum.PRIVACYLIST_ARC4, out b);
                if (ret)
                {
                    dataGridView1.Rows[i].Cells[1].Value = BytesIDToString(b, 10);
                }
                ret = info[i].TryGetValue((byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256, out b);
                if (ret)
                {
                    dataGridView1.Rows[i].Cells[2].Value = BytesIDToString(b, 64);
                }
            }
            setRowHead();
        }

        /// <summary>
        /// Hold the three cell values of the row, as captured by CellBeginEdit.
        /// </summary>
        string Basic_Key_bak = "";
        string AES256_Key_bak = "";
        string ARC4_Key_bak = "";

        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Captures all three keys of the current row when editing of any of its cells starts.
            Basic_Key_bak = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[0].Value;
            ARC4_Key_bak = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[1].Value; 
            AES256_Key_bak = (string)dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[2].Value; 
        }

        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            int index = dataGridView1.CurrentRow.Index;
            // Rewrites the edited cell through StrIDToBytes and BytesIDToString with its column's
            // digit count. This pads it with leading zeros, turns spaces into zeros and lowercases
            // letters. Example: "1A" in the basic column becomes "001a".
            if (dataGridView1.CurrentCell.ColumnIndex == 0)
            {
                dataGridView1.Rows[index].Cells[0].Value = BytesIDToString(StrIDToBytes(Convert.ToString(dataGridView1.Rows[index].Cells[0].Value), 4), 4);
            }
            else if (dataGridView1.CurrentCell.ColumnIndex == 1)
            {
                dataGridView1.Rows[index].Cells[1].Value = BytesIDToString(StrIDToBytes(Convert.ToString(dataGridView1.Rows[index].Cells[1].Value), 10), 10);
            }
            else if (dataGridView1.CurrentCell.ColumnIndex == 2)
            {
                dataGridView1.Rows[index].Cells[2].Value = BytesIDToString(StrIDToBytes(Convert.ToString(dataGridView1.Rows[index].Cells[2].Value), 64), 64);
            }
        }

        private void Privacy_Shown(object sender, EventArgs e)
        {
            // Shown loads the stored list into the grid and Deactivate writes the grid back, so
            // edits reach Cps.CommonPrivacyList when focus leaves the form.
            DataToView();
        }

        private void Privacy_Deactivate(object sender, EventArgs e)
        {
            ViewToData();
        }

        public void LoadLanguageText()
        {
            // Column headers are translated separately from the other controls.
            MultiLanguage.SetControlsText(this);

            this.基本加密秘钥值.HeaderText = MultiLanguage.multiStrings["基本加密秘钥值"].ToString();
            this.高级加密ARC4.HeaderText = MultiLanguage.multiStrings["高级加密ARC4"].ToString();
            this.高级加密AES256.HeaderText = MultiLanguage.multiStrings["高级加密AES256"].ToString();
        }

        private void TextBoxDec_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Digits, backspace (0x08) and lowercase a to f pass through unchanged.
            if ((char.IsDigit(e.KeyChar)) ||e.KeyChar == 0x08 ||
                (char.IsLower(e.KeyChar)) && (e.KeyChar >= 'a') && (e.KeyChar <= 'f'))
            {
                e.Handled = false;
            }
            else if ((char.IsDigit(e.KeyChar) == false) &&
                (char.IsUpper(e.KeyChar)) && (e.KeyChar >= 'A') && (e.KeyChar <= 'F'))
            {
                // Uppercase A to F are turned to lowercase by adding 32, so 'B' (66) becomes 'b'
                // (98). Any other key is swallowed by setting Handled.
                e.KeyChar += (char)32;
                e.Handled = false;

            }
            else
            {
                e.Handled = true;
            }
            return;
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The handler is attached each time an editor is shown. The editing control is reused,
            // so it is detached first to stay attached once.
            e.Control.KeyPress -= new KeyPressEventHandler(TextBoxDec_KeyPress);
            e.Control.KeyPress += new KeyPressEventHandler(TextBoxDec_KeyPress);
        }
    }
}
