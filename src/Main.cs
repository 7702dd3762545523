using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using UtilityLibrary.WinControls;
using WeifenLuo.WinFormsUI.Docking;

namespace SerialTool
{
    /// <summary>
    /// The main window: the side bar docked left, the pages in the document area, and a menu for
    /// the password change and the language.
    /// </summary>
    public class Main : Form
    {
        private DockPanel dockPanel;
        private MenuStrip menuStrip1;
        private ToolStripMenuItem passwordMenuItem;
        private ToolStripMenuItem languageMenuItem;
        public LeftBar leftBar;
        /// <summary>
        /// One device serves every password dialog opened from this window.
        /// </summary>
        private UserDevice device = new UserDevice();

        public Main()
        {
            InitializeComponent();
            // Set before the side bar is shown in the panel.
            dockPanel.Theme = new PlainTheme(dockPanel.Theme);
            leftBar = new LeftBar();
            leftBar.Show(dockPanel, DockState.DockLeft);
            // The default records must exist before DataToView, so that the bar lists them.
            LoadDefaultData();
            leftBar.DataToView();
        }

        private void InitializeComponent()
        {
            this.dockPanel = new DockPanel();
            this.menuStrip1 = new MenuStrip();
            this.passwordMenuItem = new ToolStripMenuItem((string)MultiLanguage.multiStrings["修改密码"], null, passwordMenuItem_Click);
            this.languageMenuItem = new ToolStripMenuItem((string)MultiLanguage.multiStrings["语言"]);
            this.languageMenuItem.DropDownItems.Add("中文", null, (sender, e) => ChangeLanguage("中文"));
            this.languageMenuItem.DropDownItems.Add("English", null, (sender, e) => ChangeLanguage("English"));
            this.menuStrip1.Items.AddRange(new ToolStripItem[] { this.passwordMenuItem, this.languageMenuItem });
            this.dockPanel.Dock = DockStyle.Fill;
            this.ClientSize = new Size(1200, 740);
            this.Controls.Add(this.dockPanel);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Main";
            this.Text = "SerialTool";
        }

        /// <summary>
        /// One entry in each list, named band text + "1", one quick message and one key.
        /// </summary>
        private void LoadDefaultData()
        {
            // Adds one record per band, named from the band text, for example "区域1".
            foreach (OutlookBarBand band in leftBar.outlookBar1.Bands)
            {
                // AddItemToData adds nothing for the settings band, whose tag is a page.
                leftBar.outlookBar1.AddItemToData(band.Tag.ToString(), band.Text + "1");
            }

            // Uses the same choice as EntryPage.TextEncoding, so the message reads back with the
            // page's encoding.
            byte[] text = Cps.CODE_TYPE ? Encoding.Unicode.GetBytes("Hello!!") : Encoding.Default.GetBytes("Hello!!");
            Dictionary<byte, byte[]> msg = new Dictionary<byte, byte[]>();
            // The length is in bytes, not characters. For example, 14 for "Hello!!" in UTF-16.
            msg.Add((byte)CommonMSGList_Enum.MSG_LEN, new byte[] { (byte)text.Length });
            // Zero-padded to the table length. The text must fit, or Array.Copy throws.
            msg.Add((byte)CommonMSGList_Enum.MSG_INFO, new byte[Cps.CommonMSGLenTable[(int)CommonMSGList_Enum.MSG_INFO]]);
            Array.Copy(text, msg[(byte)CommonMSGList_Enum.MSG_INFO], text.Length);
            Cps.RadioMSGList.Add(msg);

            Dictionary<byte, byte[]> key = new Dictionary<byte, byte[]>();
            // The key values are big-endian with a final 1; the privacy page shows them as "0001"
            // and "0000000001".
            key.Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_BASIC, new byte[] { 0x00, 0x01 });
            key.Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_ARC4, new byte[] { 0x00, 0x00, 0x00, 0x00, 0x01 });
            key.Add((byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256, new byte[Cps.CommonPrivacyListLenTable[(int)CommonPrivacyList_Enum.PRIVACYLIST_AES256]]);
            // Index 31 assumes the AES256 field is 32 bytes long.
            key[(byte)CommonPrivacyList_Enum.PRIVACYLIST_AES256][31] = 0x01;
            Cps.CommonPrivacyList.Add(key);
        }

        /// <summary>
        /// Adds only the ids 0 to lenTable.Length - 1 that are missing, zeroed. Existing fields are
        /// kept even when their length differs.
        /// </summary>
        private static void FillRecord(Dictionary<byte, byte[]> info, byte[] lenTable)
        {
            for (int i = 0; i < lenTable.Length; i++)
            {
                if (!info.ContainsKey((byte)i))
                {
                    info.Add((byte)i, new byte[lenTable[i]]);
                }
            }
        }

        // Each adds the fields that a new record of its list lacks, zeroed.
        public static void RadioDigCh_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.DigChParaLenTable);
        }

        public static void RadioAnalogCh_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.AnalogChParaLenTable);
        }

        public static void RadioMiscCh_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.MiscChParaLenTable);
        }

        public static void CommonZone_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.CommonZoneLenTable);
        }

        public static void ReceiveGroup_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.CommonRxGroupListLenTable);
        }

        public static void ScanGroup_Init(Dictionary<byte, byte[]> info)
        {
            FillRecord(info, Cps.CommonScanListLenTable);
        }

        private void passwordMenuItem_Click(object sender, EventArgs e)
        {
            using (Password dlg = new Password(device))
            {
                dlg.ShowDialog(this);
            }
        }

        public void ChangeLanguage(string language)
        {
            MultiLanguage.LoadLanguage(language);
            leftBar.LoadLanguageText();
            // Closed pages stay in frms, disposed, and are skipped here. Every page in frms must
            // implement IViewData, or the cast throws.
            foreach (DockContent page in LeftBar.frms.Values)
            {
                if (!page.IsDisposed)
                {
                    ((IViewData)page).LoadLanguageText();
                }
            }
            // The menu texts are set only at construction, so they are refreshed here.
            passwordMenuItem.Text = (string)MultiLanguage.multiStrings["修改密码"];
            languageMenuItem.Text = (string)MultiLanguage.multiStrings["语言"];
        }
    }
}
