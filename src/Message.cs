/*
 * Edits the quick text messages in a one-column grid and moves them to and from Cps.RadioMSGList.
 * Each list entry is one dictionary holding the encoded text under MSG_INFO and its byte length
 * under MSG_LEN. Showing the form fills the grid from the list. Deactivating it writes the grid
 * back, then asks any open BasicButton form to reload its view. Deleting a row also shifts the
 * message indices kept in the QUICK_CALL entry of Cps.CommonBaseInfo, so they keep pointing at the
 * same texts.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using UtilityLibrary;
using System.Data;
using WeifenLuo.WinFormsUI.Docking;


namespace SerialTool
{
    public partial class Message : DockContent,IViewData
    {
        public Message()
        {
            InitializeComponent();

            // Captions are translated right after the controls are built, so the grid column
            // header comes from MultiLanguage.multiStrings instead of the designer text.
            LoadLanguageText();
            init();
            // When Cps.Radio_Func equals 2, the grid and its buttons are hidden as one group,
            // while the form's Shown and Deactivate handlers still run.
            if (Cps.Radio_Func == 2)
            {
                groupBox1.Visible = false;
            }
        }

        public void init()
        {

        }

        private void button1_Click(object sender, EventArgs e)
        {
            // Counts the row about to be added: if the limit were 16 and the grid held 16 rows, 17
            // exceeds it and the add is refused.
            int rdata = dataGridView1.Rows.Count + 1;
            if (rdata > Cps.q_msg_max_leng)
            {
                System.Windows.Forms.MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString()); 
            }
            else
            {
                // The new row starts with a fixed text, and the RowsAdded handler renumbers the
                // headers.
                dataGridView1.Rows.Add("Hello!!");
            }
        }

        private void button3_Click(object sender, EventArgs e)
        {
            int rdata = dataGridView1.Rows.Count;
            // At least one message row is always kept, so a delete with one row left does nothing.
            if (rdata <= 1)
            {
                return;
            }
            else
            {
                byte[] b = new byte[0];
                bool ret = false;
                // The QUICK_CALL entry of CommonBaseInfo holds five 3-byte entries, and byte 2 of
                // each is a message row index; these indices must follow the row removal below.
                ret = Cps.CommonBaseInfo.TryGetValue((byte)CommonBaseInfo_Enum.QUICK_CALL, out b);
                if (ret)
                {
                    for (int i = 0; i < 5; i++)
                    {
                        // Example: deleting row 2 sets entries that pointed at 2 to 0 and moves an
                        // entry at 4 down to 3, while entries at 0 or 1 are unchanged.
                        if (b[2 + 3 * i] == dataGridView1.CurrentRow.Index)
                        {
                            b[2 + 3 * i] = 0;
                        }
                        else if (b[2 + 3 * i] > dataGridView1.CurrentRow.Index)
                        {
                            b[2 + 3 * i]--;
                        }
                    }
                    if (Cps.CommonBaseInfo.ContainsKey((byte)CommonBaseInfo_Enum.QUICK_CALL))
                    {
                        Cps.CommonBaseInfo.Remove((byte)CommonBaseInfo_Enum.QUICK_CALL);
                    }
                    // The modified array goes back under QUICK_CALL through Remove then Add, because
                    // Add throws on a duplicate key.
                    Cps.CommonBaseInfo.Add((byte)CommonBaseInfo_Enum.QUICK_CALL, b);
                }
            }
            // The row is removed only after QUICK_CALL is adjusted, because the adjustment reads
            // CurrentRow.Index before the removal changes it.
            dataGridView1.Rows.RemoveAt(dataGridView1.CurrentRow.Index);
        }
        private void button2_Click(object sender, EventArgs e)
        {
            int rdata = dataGridView1.Rows.Count + 1;
            if (rdata > Cps.q_msg_max_leng)
            {
                System.Windows.Forms.MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
            }
            else
            {
                DataGridViewRow dr = new DataGridViewRow();
                dr.CreateCells(this.dataGridView1);
                dr.Cells[0].Value = "Hello!!";
                // The new row takes the current row's index, which pushes the current row and
                // every row below it down by one.
                int i = this.dataGridView1.CurrentRow.Index;
                dataGridView1.Rows.Insert(i, dr);
                setRowHead();

            }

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
            // Headers show 1-based positions, so every row is relabeled after any insertion or
            // removal.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                this.dataGridView1.Rows[i].HeaderCell.Value = (i + 1).ToString();
            }
        }


        private void Message_Paint(object sender, PaintEventArgs e)
        {
        }


        private void RadioMSG_ViewToSave(List<Dictionary<byte, byte[]>> info)
        {

            info.Clear();
            // After the clear, one dictionary is added per grid row, so the list ends with exactly
            // as many entries as rows.
            for (int j = 0; j < dataGridView1.Rows.Count; j++)
            {
                if ((j + 1) > info.Count)
                {
                    info.Add(new Dictionary<byte, byte[]>());
                }
                // Convert.ToString turns an empty cell's null value into an empty string, which
                // encodes to zero bytes.
                string msg = Convert.ToString(dataGridView1.Rows[j].Cells[0].Value);
                byte[] data;
                // Cps.CODE_TYPE selects UTF-16 little-endian, and otherwise the system's default
                // code page is used. RadioMSG_SaveToView makes the same choice when decoding.
                if (Cps.CODE_TYPE)
                {
                    data = System.Text.Encoding.Unicode.GetBytes(msg);
                }
                else
                {
                    data = System.Text.Encoding.Default.GetBytes(msg);
                }
                 
                // The text field has the fixed length of MSG_INFO and is zero-padded past
                // the encoded bytes. Text that encodes longer than the field throws here.
                byte[] b = new byte[Cps.CommonMSGLenTable[(int)CommonMSGList_Enum.MSG_INFO]];
                for (int i = 0; i < data.Length; i++) b[i] = data[i];
                if (info[j].ContainsKey((byte)CommonMSGList_Enum.MSG_INFO))
                {
                    info[j].Remove((byte)CommonMSGList_Enum.MSG_INFO);
                }
                info[j].Add((byte)CommonMSGList_Enum.MSG_INFO, b);

                byte[] b1 = new byte[Cps.CommonMSGLenTable[(int)CommonMSGList_Enum.MSG_LEN]];
                // MSG_LEN stores the encoded byte length, not the character count. In UTF-16, "Hi"
                // stores 4.
                b1[0] = (byte)data.Length;
                if (info[j].ContainsKey((byte)CommonMSGList_Enum.MSG_LEN))
                {
                    info[j].Remove((byte)CommonMSGList_Enum.MSG_LEN);
                }
                info[j].Add((byte)CommonMSGList_Enum.MSG_LEN, b1);
            }
        }

        private void RadioMSG_SaveToView(List<Dictionary<byte, byte[]>> info)
        {
            byte[] b = new byte[0];
            bool ret = false;
            int len_val = 0;
            byte[] msg = new byte[0];
            // Rows are added only while the grid has fewer rows than the list, and grid rows past
            // the end of the list are left as they are.
            for (int i = 0; i < info.Count; i++)
            {
                ret = info[i].TryGetValue((byte)CommonMSGList_Enum.MSG_LEN, out b);
                if (ret)
                {
                    // If MSG_LEN is absent, the length from the previous entry is reused.
                    len_val = b[0];
                }
                // msg is sized to exactly the stored length, so the decoder sees only the text
                // bytes and none of the zero padding of MSG_INFO.
                System.Array.Resize(ref msg, len_val);
                ret = info[i].TryGetValue((byte)CommonMSGList_Enum.MSG_INFO, out b);
                if (ret)
                {
                    if (dataGridView1.Rows.Count < (i + 1))
                    {
                        dataGridView1.Rows.Add("");
                    }
                    dataGridView1.Rows[i].Cells[0].Value = "";

                    for (int j = 0; j < len_val; j++)
                    {
                        msg[j] = b[j];
                    }
                    if (Cps.CODE_TYPE)
                    {
                        dataGridView1.Rows[i].Cells[0].Value = System.Text.Encoding.Unicode.GetString(msg);
                    }
                    else
                    {
                        dataGridView1.Rows[i].Cells[0].Value = System.Text.Encoding.Default.GetString(msg);
                    }
                }
            }

        }



        public void DataToView()
        {
            // These two methods implement IViewData: DataToView fills the grid from
            // Cps.RadioMSGList, and ViewToData writes the grid back into it.
            RadioMSG_SaveToView(Cps.RadioMSGList);
        }
        public void ViewToData()
        {
            RadioMSG_ViewToSave(Cps.RadioMSGList);

        }

        private void Message_Shown(object sender, EventArgs e)
        {
            DataToView();
        }

        private void Message_Deactivate(object sender, EventArgs e)
        {
            RadioMSG_ViewToSave(Cps.RadioMSGList);
            // After saving, any open form whose runtime type name is SerialTool.BasicButton
            // reloads its view through IViewData, so it sees the edited message list.
            foreach (KeyValuePair<string, DockContent> kvp in LeftBar.frms)
            {
                string s = kvp.Value.GetType().ToString();
                if (s == "SerialTool.BasicButton")
                {
                    ((IViewData)kvp.Value).DataToView();        
                }
            }

        }

        public void LoadLanguageText()
        {
            // SetControlsText translates the control captions, and the grid column header is set
            // separately from the same string table.
            MultiLanguage.SetControlsText(this);


            this.短信文本.HeaderText = MultiLanguage.multiStrings["短信文本"].ToString();

        }

    }
}
