/*
 * Docked side panel that fills an Outlook-style bar with bands and items read from AppConfig and
 * opens a document window in the dock panel when an item is clicked. Clicked items map to
 * DockContent instances that are created by reflection and cached in the static frms dictionary
 * under the item's Name, so a later click shows the same window again unless it has been disposed.
 * DataToView rebuilds the bands tagged for zones, channels, scan groups and receive groups from
 * the record lists in Cps. LoadLanguageText relabels bands, items and their open windows from
 * MultiLanguage.multiStrings.
 */
using System;
using System.Data;
using System.Text;
using System.Drawing;
using System.Reflection;
using System.Xml.Serialization;
using System.Collections;
using System.ComponentModel;
using System.Collections.Generic;
using System.Windows.Forms;
using WeifenLuo.WinFormsUI.Docking;
using UtilityLibrary.WinControls;

namespace SerialTool
{
    public class LeftBar : DockContent, IViewData
    {
        private ImageList imageList1;
        /// <summary>
        /// Created in InitializeOutlookBar rather than by the designer, so it stays null until the
        /// constructor has run that method.
        /// </summary>
        public OutlookBar2 outlookBar1 = null;
        private System.ComponentModel.IContainer components = null;

        public LeftBar()
        {
            // The order matters: InitializeComponent creates imageList1, which every band
            // receives, and LoadLanguageText walks the bands that InitializeOutlookBar has just
            // added.
            InitializeComponent();
            InitializeOutlookBar();
            LoadLanguageText();
        }

        private void InitializeOutlookBar()
        {
            outlookBar1 = new OutlookBar2();
            //读配置文件， 初始化所有的左边栏设置
            Dictionary<string, string> leftBarlist = AppConfig.GetLeftBarList();
            foreach (KeyValuePair<string, string> kv in leftBarlist)
            {
                // The configured value becomes the band's visible header, and the key becomes its
                // Name, which LoadLanguageText uses to look up translated text.
                OutlookBarBand band = new OutlookBarBand(kv.Value);
                band.LargeImageList = imageList1;
                band.Name = kv.Key;
                Dictionary<string, ArrayList> itemlist = AppConfig.GetLeftBarListItems(kv.Key);
                foreach (KeyValuePair<string, ArrayList> itemkv in itemlist)
                {
                    ArrayList itemsvalue = itemkv.Value;
                    // Each item's list holds the image index as a string at position 2, which
                    // int.Parse turns into a number and throws on if it is not numeric. Position 1
                    // holds the class name that a click instantiates. The "test" text stays only
                    // when multiStrings has no entry for the item's Name.
                    OutlookBarItem item = new OutlookBarItem("test", int.Parse((string)itemsvalue[2]));
                    item.Name = itemkv.Key;
                    item.Tag = itemsvalue[1];
                    item.TabIndex = 0;
                    band.Items.Add(item);
                    // Every pass overwrites the band's Tag, so the band ends up tagged with its
                    // last item's class name. GetBandIndex matches bands by this tag.
                    band.Tag = itemsvalue[1];
                }
                outlookBar1.Bands.Add(band);
            }
            outlookBar1.ItemClicked += new OutlookBarItemClickedHandler(OnOutlookBarItemClicked);
            outlookBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { outlookBar1 });
        }

        /// <summary>
        /// Static, so it is shared by every LeftBar instance and keeps windows across rebuilds of
        /// the bar.
        /// </summary>
        public static Dictionary<string, DockContent> frms = new Dictionary<string, DockContent>();
        public static DockContent currentFrm = new DockContent();
        /// <summary>
        /// A cached window is reused, and a new one is created only on the first click or after the
        /// cached one was disposed. The class name comes from the item's Tag: for items built by
        /// DataToView, a Tag of "Zone" creates SerialTool.Zone. The Tag must name a DockContent
        /// type in this assembly that has a parameterless constructor.
        /// </summary>
        private void OnOutlookBarItemClicked(OutlookBarBand band, OutlookBarItem item)
        {
            DockContent dlg = null;
            if (frms.ContainsKey(item.Name))
            {
                if (frms[item.Name].IsDisposed)
                {
                    // GetType().ToString() yields the full type name, so the same class is
                    // recreated and stored under the same key.
                    frms[item.Name] = (DockContent)Assembly.GetExecutingAssembly().CreateInstance(frms[item.Name].GetType().ToString(), false);
                }
                dlg = frms[item.Name];
                // The item's TabIndex is passed to the window as a string. For DataToView items it
                // is the record's list index, so a zone at index 3 opens with ToolTipText "3";
                // config items always pass "0".
                dlg.ToolTipText = item.TabIndex.ToString();
            }
            else
            {
                dlg = (DockContent)Assembly.GetExecutingAssembly().CreateInstance("SerialTool." + (string)(item.Tag));
                dlg.ToolTipText = item.TabIndex.ToString();
                // DataToView names items with new GUIDs on every rebuild, so after a rebuild the
                // same record gets a new key and a new window on its first click.
                frms.Add(item.Name, dlg);
            }
            dlg.Text = item.Text;
            dlg.Show(this.DockPanel);
        }

        /// <summary>
        /// 找到指定type的band的编号
        /// </summary>
        private int GetBandIndex(string type)
        {
            // Linear search by Tag text. It returns -1 when no band matches, and every caller then
            // skips that band.
            for (int i = 0; i < outlookBar1.Bands.Count; i++)
            {
                if (outlookBar1.Bands[i].Tag.ToString() == type)
                {
                    return i;
                }
            }
            return -1;
        }

        /// <param name="bandIndex">指定的band的编号</param>
        private void AddBandItem(int bandIndex, string type, string name, int tabIndex)
        {
            // These are indices into imageList1. A type not listed here keeps index 0.
            int imageindex = 0;
            switch (type)
            {
                case "DigCh":
                    imageindex = 2;
                    break;
                case "AnaCh":
                    imageindex = 2;
                    break;
                case "MiscCh":
                    imageindex = 2;
                    break;
                case "Zone":
                    imageindex = 10;
                    break;
                case "ReceiveGroup":
                    imageindex = 14;
                    break;
                case "ScanGroup":
                    imageindex = 8;
                    break;
            }
            OutlookBarItem item = new OutlookBarItem(name, imageindex);
            item.Name = System.Guid.NewGuid().ToString();
            item.Tag = type;
            item.TabIndex = tabIndex;
            // With bandIndex -1 the item is built but silently dropped.
            if (bandIndex != -1)
            {
                outlookBar1.Bands[bandIndex].Items.Add(item);
            }
        }
        /// <summary>
        /// The first byte of val is dropped and the rest is decoded whole, so val needs at least
        /// one byte. NUL characters become spaces and are trimmed away. Example with CODE_TYPE
        /// true: {0x02, 0x41, 0x00, 0x42, 0x00} becomes tmp {0x41, 0x00, 0x42, 0x00}, which decodes
        /// as UTF-16LE to "AB". With CODE_TYPE false, {0x05, 'Z', '1', 0, 0} decodes in the system
        /// ANSI code page to "Z1" plus two NULs, which trims to "Z1".
        /// </summary>
        private string ByteArrayToString(byte[] val)
        {
            // The starting size does not matter, because Array.Resize sets the final length from
            // val.
            byte[] tmp = new byte[1];
            Array.Resize(ref tmp, val.Length - 1);
            Array.Copy(val, 1, tmp, 0, tmp.Length);
            string ret;
            if (Cps.CODE_TYPE)
            {
                ret = Encoding.Unicode.GetString(tmp).Replace((char)(0x00), (char)(0x20)).Trim();
            }
            else
            {
                ret = Encoding.Default.GetString(tmp).Replace((char)(0x00), (char)(0x20)).Trim();
            }
            return ret;
        }
        /// <summary>
        /// Each of the six record bands is handled the same way: locate the band by its tag, clear
        /// it, and add one item per record that has a name field. The loop index is passed as the
        /// item's TabIndex.
        /// </summary>
        public void DataToView()
        {
            MultiLanguage.SetControlsText(this);
            //设置zone树
            byte[] tmp = new byte[0];
            string str = "";

            int num = GetBandIndex("Zone");
            if (num != -1)
            {
                // Clearing first keeps repeated calls from duplicating items.
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.CommonZoneList.Count; i++)
                {
                    // Records without a name get no item, but i still counts them, so TabIndex
                    // stays the index into the list.
                    if (Cps.CommonZoneList[i].TryGetValue((byte)ZoneParaIndex.ZONENAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "Zone", str, i);
                    }
                }
            }

            //设置数字通道树
            num = GetBandIndex("DigCh");
            if (num != -1)
            {
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.RadioDigChInfoList.Count; i++)
                {
                    if (Cps.RadioDigChInfoList[i].TryGetValue((byte)DigChParaIndex.CHANNELNAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "DigCh", str, i);
                    }
                }
            }

            //设置模拟通道树
            num = GetBandIndex("AnaCh");
            if (num != -1)
            {
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.RadioAnalogChInfoList.Count; i++)
                {
                    if (Cps.RadioAnalogChInfoList[i].TryGetValue((byte)AnalogChParaIndex.CHANNELNAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "AnaCh", str, i);
                    }
                }
            }

            //设置通道类型树
            num = GetBandIndex("MiscCh");
            if (num != -1)
            {
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.RadioMiscChInfoList.Count; i++)
                {
                    if (Cps.RadioMiscChInfoList[i].TryGetValue((byte)MiscChParaIndex.CHANNELNAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "MiscCh", str, i);
                    }
                }
            }
            //设置扫描组树
            num = GetBandIndex("ScanGroup");
            if (num != -1)
            {
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.CommonScanList.Count; i++)
                {
                    if (Cps.CommonScanList[i].TryGetValue((byte)ScanListParaIndex.NAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "ScanGroup", str, i);
                    }
                }
            }

            //设置接收组树
            num = GetBandIndex("ReceiveGroup");
            if (num != -1)
            {
                outlookBar1.Bands[num].Items.Clear();
                for (int i = 0; i < Cps.CommonRxGroupList.Count; i++)
                {
                    if (Cps.CommonRxGroupList[i].TryGetValue((byte)RxGroupListParaIndex.NAME, out tmp))
                    {
                        str = ByteArrayToString(tmp);
                        AddBandItem(num, "ReceiveGroup", str, i);
                    }
                }
            }
            this.Refresh();
        }

        public void ViewToData()
        {
        }

        private void LeftBar_Shown(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Lookups use the Name of each band and item, so bands use their config key and config
        /// items use their item key. Open windows listed in frms get the item's current text as
        /// their title.
        /// </summary>
        public void LoadLanguageText()
        {
            foreach (OutlookBarBand band in outlookBar1.Bands)
            {
                if (MultiLanguage.multiStrings.ContainsKey(band.Name))
                {
                    band.Text = MultiLanguage.multiStrings[band.Name].ToString();
                }

                foreach (OutlookBarItem item in band.Items)
                {
                    if (MultiLanguage.multiStrings.ContainsKey(item.Name))
                    {
                        item.Text = MultiLanguage.multiStrings[item.Name].ToString();
                    }
                    // This runs after the item text is updated, so an open window's title matches
                    // the relabelled item.
                    if (frms.ContainsKey(item.Name))
                    {
                        frms[item.Name].Text = item.Text;
                    }
                }
            }
            outlookBar1.CreateContextMenu();
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    // components owns imageList1, so disposing it releases the images. outlookBar1
                    // is a child control, and the base Form disposes it.
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LeftBar));
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.SuspendLayout();
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "iphone-png 036.png");
            this.imageList1.Images.SetKeyName(1, "iphone-png 012.png");
            this.imageList1.Images.SetKeyName(2, "iphone-png 074.png");
            this.imageList1.Images.SetKeyName(3, "iphone-png 099.png");
            this.imageList1.Images.SetKeyName(4, "iphone-png 071.png");
            this.imageList1.Images.SetKeyName(5, "iphone-png 059.png");
            this.imageList1.Images.SetKeyName(6, "iphone-png 004.png");
            this.imageList1.Images.SetKeyName(7, "iphone-png 058.png");
            this.imageList1.Images.SetKeyName(8, "iphone-png 063.png");
            this.imageList1.Images.SetKeyName(9, "iphone-png 064.png");
            this.imageList1.Images.SetKeyName(10, "iphone-png 082.png");
            this.imageList1.Images.SetKeyName(11, "iphone-png 001.png");
            this.imageList1.Images.SetKeyName(12, "iphone-png 062.png");
            this.imageList1.Images.SetKeyName(13, "iphone-png 069.png");
            this.imageList1.Images.SetKeyName(14, "iphone-png 062.png");
            // 
            // LeftBar
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(234, 312);
            this.CloseButton = false;
            this.CloseButtonVisible = false;
            this.ControlBox = false;
            this.DockAreas = ((WeifenLuo.WinFormsUI.Docking.DockAreas)((WeifenLuo.WinFormsUI.Docking.DockAreas.DockLeft | WeifenLuo.WinFormsUI.Docking.DockAreas.DockRight)));
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "LeftBar";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "LeftBar";
            this.TransparencyKey = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Shown += new System.EventHandler(this.LeftBar_Shown);
            this.ResumeLayout(false);

        }
        #endregion

    }
}
