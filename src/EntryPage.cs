using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;

namespace SerialTool
{
    /// <summary>
    /// Edits the record at index int.Parse(ToolTipText) of one list: one row per field of the
    /// list's enum, the name as text and every other field as two hex digits per byte.
    /// </summary>
    public class EntryPage : DockContent, IViewData
    {
        /// <summary>
        /// The list is shared with the rest of the program, so edits change its records in place.
        /// </summary>
        private readonly List<Dictionary<byte, byte[]>> list;
        private readonly Type fields;
        private readonly byte[] lenTable;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn 参数;
        private DataGridViewTextBoxColumn 值;

        /// <summary>
        /// The subclasses below fix the list, the field enum and the length table. lenTable is
        /// indexed by field id and must cover every value of the enum.
        /// </summary>
        protected EntryPage(List<Dictionary<byte, byte[]>> list, Type fields, byte[] lenTable)
        {
            this.list = list;
            this.fields = fields;
            this.lenTable = lenTable;
            InitializeComponent();
            LoadLanguageText();
        }

        /// <summary>
        /// The grid is filled each time the page is shown. It is written back each time the page
        /// loses activation.
        /// </summary>
        private void InitializeComponent()
        {
            this.dataGridView1 = new DataGridView();
            this.参数 = new DataGridViewTextBoxColumn();
            this.值 = new DataGridViewTextBoxColumn();
            this.参数.Name = "参数";
            this.参数.ReadOnly = true;
            this.参数.Width = 200;
            this.值.Name = "值";
            this.值.Width = 400;
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.参数, this.值 });
            this.dataGridView1.Dock = DockStyle.Fill;
            this.Controls.Add(this.dataGridView1);
            this.Shown += (sender, e) => DataToView();
            this.Deactivate += (sender, e) => ViewToData();
        }

        private Encoding TextEncoding
        {
            // Must match the encoding used when the default records are built, or names read back
            // garbled.
            get { return Cps.CODE_TYPE ? Encoding.Unicode : Encoding.Default; }
        }

        public void DataToView()
        {
            // ToolTipText must hold a valid index into the list, or int.Parse or the indexer
            // throws.
            Dictionary<byte, byte[]> info = list[int.Parse(ToolTipText)];
            dataGridView1.Rows.Clear();
            // A field missing from the record still gets a row, with an empty value.
            foreach (int id in Enum.GetValues(fields))
            {
                byte[] data;
                string value = "";
                if (info.TryGetValue((byte)id, out data))
                {
                    // The name is a length byte followed by the encoded text.
                    value = id == 0 ? TextEncoding.GetString(data, 1, Math.Min(data[0], data.Length - 1)) : BitConverter.ToString(data).Replace('-', ' ');
                }
                dataGridView1.Rows.Add(Enum.GetName(fields, id), value);
            }
        }

        public void ViewToData()
        {
            Dictionary<byte, byte[]> info = list[int.Parse(ToolTipText)];
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                // Cell 0 holds the enum name that DataToView wrote, so it parses back to the same
                // id.
                byte id = (byte)(int)Enum.Parse(fields, (string)row.Cells[0].Value);
                string value = row.Cells[1].Value == null ? "" : row.Cells[1].Value.ToString();
                // The field is rebuilt at the table's length, whatever length the stored array
                // had.
                byte[] data = new byte[lenTable[id]];
                if (id == 0)
                {
                    byte[] text = TextEncoding.GetBytes(value);
                    // Text longer than the field minus its length byte is cut. For example, a
                    // 33-byte field keeps 32 bytes, which is 16 UTF-16 characters.
                    data[0] = (byte)Math.Min(text.Length, data.Length - 1);
                    Array.Copy(text, 0, data, 1, data[0]);
                }
                else if (!ParseHex(value.Replace(" ", ""), data))
                {
                    // A cell that does not parse leaves the stored bytes as they were.
                    continue;
                }
                // Replaces the array rather than writing into it, and adds the field if it was
                // missing.
                info[id] = data;
            }
        }

        private static bool ParseHex(string hex, byte[] data)
        {
            // Requires exactly two digits per byte. For example, "0a 0B" without spaces is 4
            // digits, which fits a 2-byte field; shorter or longer input is rejected.
            if (hex.Length != data.Length * 2)
                return false;
            for (int i = 0; i < data.Length; i++)
            {
                // On failure, data may be partly written, but the caller then discards it.
                if (!byte.TryParse(hex.Substring(2 * i, 2), NumberStyles.AllowHexSpecifier, null, out data[i]))
                    return false;
            }
            return true;
        }

        public void LoadLanguageText()
        {
            MultiLanguage.SetControlsText(this);
            this.参数.HeaderText = MultiLanguage.multiStrings["参数"].ToString();
            this.值.HeaderText = MultiLanguage.multiStrings["值"].ToString();
        }
    }

    public class Zone : EntryPage
    {
        public Zone() : base(Cps.CommonZoneList, typeof(CommonZone_Enum), Cps.CommonZoneLenTable) { }
    }

    public class DigCh : EntryPage
    {
        public DigCh() : base(Cps.RadioDigChInfoList, typeof(DigParaCH_Enum), Cps.DigChParaLenTable) { }
    }

    public class AnaCh : EntryPage
    {
        public AnaCh() : base(Cps.RadioAnalogChInfoList, typeof(AalogParaCH_Enum), Cps.AnalogChParaLenTable) { }
    }

    public class MiscCh : EntryPage
    {
        public MiscCh() : base(Cps.RadioMiscChInfoList, typeof(MiscCHParaCH_Enum), Cps.MiscChParaLenTable) { }
    }

    public class ScanGroup : EntryPage
    {
        public ScanGroup() : base(Cps.CommonScanList, typeof(CommonScanList_Enum), Cps.CommonScanListLenTable) { }
    }

    public class ReceiveGroup : EntryPage
    {
        public ReceiveGroup() : base(Cps.CommonRxGroupList, typeof(CommonRxGroupList_Enum), Cps.CommonRxGroupListLenTable) { }
    }
}
