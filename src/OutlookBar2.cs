/*
 * Extends the OutlookBar navigation control so that entries in the DigCh, AnaCh, MiscCh, Zone,
 * ScanGroup and ReceiveGroup bands can be added, deleted, copied and renamed, while the shared Cps
 * record lists stay in step. The band item at position i stands for entry i of the matching Cps
 * list, so each handler changes the band and the list at the same index. The context-menu handlers
 * find their target item by hit-testing lastClickedPoint. Each handler then calls RefreshContact
 * so that open editors whose data refers to the changed list reload. Open editors are kept in
 * LeftBar.frms, keyed by the item's Name; items added here get a fresh GUID as their Name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

using UtilityLibrary.WinControls;
using UtilityLibrary.Menus;
using WeifenLuo.WinFormsUI.Docking;


namespace SerialTool
{
    public class OutlookBar2 : OutlookBar
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public OutlookBar2()
        {
            // Rename editing ends when the inline text box is hidden, so hooking VisibleChanged
            // lets ChangeItemText write the new name into the record data.
            this.textBox.VisibleChanged += new EventHandler(ChangeItemText);
        }

        /// <summary>
        /// Builds the four-entry menu in a fixed order, because ContextMenuPopup reads the entries
        /// back by position 0 to 3 and casts each one to MenuItemEx.
        /// </summary>
        public override void CreateContextMenu()
        {
            ContextMenu menu = new ContextMenu();
            menu.MenuItems.Add(0, new MenuItemEx(MultiLanguage.multiStrings["添加"].ToString(), AddHandle));
            menu.MenuItems.Add(1, new MenuItemEx(MultiLanguage.multiStrings["删除"].ToString(), DelHandle));
            menu.MenuItems.Add(2, new MenuItemEx(MultiLanguage.multiStrings["复制"].ToString(), CopyHandle));
            menu.MenuItems.Add(3, new MenuItemEx(MultiLanguage.multiStrings["重命名"].ToString(), RenameHandle));
            // Visibility is decided on each popup, not once here, because it depends on the band
            // and on where the user clicked.
            menu.Popup += new EventHandler(this.ContextMenuPopup);
            ContextMenu = menu;
        }

        /// <summary>
        /// Shows or hides the menu entries for the current band and the point last clicked. In
        /// bands outside the six record types, and on a band header, every entry is hidden. On an
        /// item, the delete and copy entries show. In empty band space, only the add entry shows.
        /// RenameHandle's entry is hidden in every branch here.
        /// </summary>
        public override void ContextMenuPopup(object sender, EventArgs e)
        {
            OutlookBarBand band = bands[currentBandIndex];

            MenuItemEx menuAdd = (MenuItemEx)ContextMenu.MenuItems[0];
            MenuItemEx menuRemove = (MenuItemEx)ContextMenu.MenuItems[1];
            MenuItemEx menuCopy = (MenuItemEx)ContextMenu.MenuItems[2];
            MenuItemEx menuRename = (MenuItemEx)ContextMenu.MenuItems[3];

            int index;
            // The hit test gives the click region; the index it returns is not used in this
            // method.
            HitTestType hitType = HitTest(this.lastClickedPoint, out index, false);

            // The band type comes from the Tag of the band's first item, so this assumes the
            // current band has at least one item.
            string type = band.Items[0].Tag.ToString();
            if (type != "DigCh" && type != "AnaCh" && type != "MiscCh" && type != "Zone" && type != "ScanGroup" && type != "ReceiveGroup")
            {
                menuAdd.Visible = false;
                menuRemove.Visible = false;
                menuCopy.Visible = false;
                menuRename.Visible = false;
            }
            else
            {
                if (hitType == HitTestType.Header)
                {
                    menuAdd.Visible = false;
                    menuRemove.Visible = false;
                    menuCopy.Visible = false;
                    menuRename.Visible = false;
                }
                else if (hitType == HitTestType.Item)
                {
                    menuAdd.Visible = false;
                    menuRemove.Visible = true;
                    menuRemove.Enabled = true;
                    menuCopy.Visible = true;
                    menuRename.Visible = false;
                    // Delete is disabled when only one item is left, so a band is never emptied.
                    // The other handlers depend on this, because they read band.Items[0] after
                    // making changes.
                    if (band.Items.Count <= 1)
                    {
                        menuRemove.Enabled = false;
                    }
                }
                else
                {
                    menuAdd.Visible = true;
                    menuRemove.Visible = false;
                    menuCopy.Visible = false;
                    menuRename.Visible = false;
                }
            }
        }

        /// <summary>
        /// Linear search over the band Tags; returns -1 when no band carries that Tag.
        /// </summary>
        private int GetBandIndex(string type)
        { 
            for (int i = 0; i < this.Bands.Count; i++)
            {
                if (this.Bands[i].Tag.ToString() == type)
                {
                    return i;
                }
            }
            return -1;
        }


        /// <summary>
        /// Returns true, after showing a message, when the band is already full and nothing may be
        /// added; returns false otherwise. AddHandle and CopyHandle call it before changing
        /// anything. The test uses &gt;=, so with a limit of 4 a band holding 4 items refuses a
        /// fifth, and a band holding 3 accepts one more.
        /// </summary>
        private bool LimitCheck(OutlookBarBand band)
        {
            string type = band.Items[0].Tag.ToString();
            if (type == "Zone")
            {
                if (band.Items.Count >= Cps.zone_max_leng)
                {
                    MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
                    return true;
                }
            }
            if (type == "ScanGroup")
            {
                if (band.Items.Count >= Cps.scanlist_max_leng)
                {
                    MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
                    return true;
                }
            }
            if (type == "ReceiveGroup")
            {
                if (band.Items.Count >= Cps.rxgrouplist_max_leng)
                {
                    MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
                    return true;
                }
            }
            // The three channel kinds share one channel budget, so the test adds up the item
            // counts of the separate channel bands rather than counting only the band clicked.
            if (type == "DigCh" || type == "AnaCh" || type == "MiscCh")
            {
                int digIndex = GetBandIndex("DigCh");
                int analogIndex = GetBandIndex("AnaCh");
                int miscIndex = GetBandIndex("MiscCh");
                // When Cps.Radio_Func is 2, MiscCh items are left out of the total; in every other
                // case, all three bands count toward Cps.channel_max_leng.
                if (Cps.Radio_Func == 2)
                {
                    if ((Bands[digIndex].Items.Count + Bands[analogIndex].Items.Count) >= Cps.channel_max_leng)
                    {
                        MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
                        return true;
                    }
                }
                else
                {
                    if ((Bands[digIndex].Items.Count + Bands[analogIndex].Items.Count + Bands[miscIndex].Items.Count) >= Cps.channel_max_leng)
                    {
                        MessageBox.Show(MultiLanguage.multiStrings["已经达到最大长度限制了"].ToString());
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// Appends a new item to the current band and a matching new record to the Cps list for
        /// that band type.
        /// </summary>
        private void AddHandle(object sender, EventArgs e)
        {
            OutlookBarBand band = bands[currentBandIndex];

            // Picks the icon index per band type; types not listed keep index 0.
            int imageIndex = 0;
            switch ((string)band.Items[0].Tag)
            {
                case "DigCh": imageIndex = 2; break;
                case "AnaCh": imageIndex = 2; break;
                case "MiscCh": imageIndex = 2; break;
                case "Zone": imageIndex = 10; break;
                case "ReceiveGroup": imageIndex = 14; break;
                case "ScanGroup": imageIndex = 8; break;
            }

            // The limit is checked before anything is added, so a refused add leaves both the band
            // and the data untouched.
            if(LimitCheck(band))
            {
                return;
            }
                        
            // Default name is the band text plus the new one-based position; a band with text
            // "Zone" that holds 3 items gets "Zone4".
            string itemText = band.Text + (band.Items.Count + 1).ToString();
            OutlookBarItem item = new OutlookBarItem(itemText, imageIndex);
            item.Tag = band.Items[0].Tag;
            // TabIndex records the item's position, which is the same as the index of its record
            // in the Cps list.
            item.TabIndex = band.Items.Count;
            item.Name = Guid.NewGuid().ToString();
            band.Items.Add(item);
            Refresh();

            // The data record is appended after the band item, so both land at the same index;
            // RefreshContact then reloads editors that refer to this list.
            AddItemToData(item.Tag.ToString(), itemText);
            RefreshContact(item.Tag.ToString());
        }

        /// <summary>
        /// Deletes the clicked item, its open editor and its record, then renumbers the items that
        /// remain and fixes the stored references to the deleted list in the channel records.
        /// </summary>
        private void DelHandle(object sender, EventArgs e)
        {
            int index;
            HitTestType hitType = HitTest(this.lastClickedPoint, out index, false);

            OutlookBarBand band = bands[currentBandIndex];
            // Any editor open for this item is closed and unregistered before the item goes, so
            // LeftBar.frms holds no entry for a removed item.
            if (LeftBar.frms.ContainsKey(band.Items[index].Name))
            {
                LeftBar.frms[band.Items[index].Name].Close();
                LeftBar.frms.Remove(band.Items[index].Name);
            }

            band.Items.RemoveAt(index);
            Refresh();

            // Items after the deleted one move down a place, so TabIndex is renumbered and each
            // open editor's ToolTipText is set to its item's new position.
            for (int i = 0; i < band.Items.Count; i++)
            {
                band.Items[i].TabIndex = i;
                if (LeftBar.frms.ContainsKey(band.Items[i].Name) && !LeftBar.frms[band.Items[i].Name].IsDisposed)
                {
                    LeftBar.frms[band.Items[i].Name].ToolTipText = i.ToString();
                    LeftBar.frms[band.Items[i].Name].Refresh();
                }
            }


            // The record is removed from the Cps list at the same index as the band item, which
            // keeps band and data aligned.
            switch (((string)band.Items[0].Tag))
            { 
                case "DigCh": Cps.RadioDigChInfoList.RemoveAt(index); break;
                case "AnaCh": Cps.RadioAnalogChInfoList.RemoveAt(index); break;
                case "MiscCh": Cps.RadioMiscChInfoList.RemoveAt(index); break;
                case "Zone": Cps.CommonZoneList.RemoveAt(index); break;
                // Channel records store a receive-group reference as a one-based number, where 0
                // means none. After deleting index 2 (reference 3), a stored 3 becomes 0, a stored
                // 5 becomes 4, and 1 and 2 stay as they are.
                case "ReceiveGroup":
                    Cps.CommonRxGroupList.RemoveAt(index);

                    {
                        for (int i = 0; i < Cps.RadioDigChInfoList.Count; ++i)
                        {
                            byte[] rxGroup;
                            bool bExist = false;

                            bExist = Cps.RadioDigChInfoList[i].TryGetValue((byte)DigChParaIndex.RXGROUPLIST, out rxGroup);
                            if (bExist)
                            {
                                if (rxGroup[0] == index + 1)
                                {
                                    rxGroup[0] = 0;
                                }
                                else if (rxGroup[0] > index + 1)
                                {
                                    rxGroup[0] -= 1;
                                }
                            }

                            // The byte array is changed in place. It is then removed and added
                            // again under the same key, so the record ends up holding the adjusted
                            // array.
                            if (Cps.RadioDigChInfoList[i].ContainsKey((byte)DigChParaIndex.RXGROUPLIST))
                            {
                                Cps.RadioDigChInfoList[i].Remove((byte)DigChParaIndex.RXGROUPLIST);
                            }
                            Cps.RadioDigChInfoList[i].Add((byte)DigChParaIndex.RXGROUPLIST, rxGroup);
                        }
                    }
                    break;
                // Scan-list references use the same one-based scheme, and both DigCh and AnaCh
                // records hold them, so the shift is run over both lists.
                case "ScanGroup":
                    Cps.CommonScanList.RemoveAt(index);

                    {
                        for (int i = 0; i < Cps.RadioDigChInfoList.Count; ++i)
                        {
                            byte[] scanIndex;
                            bool bExist = false;

                            bExist = Cps.RadioDigChInfoList[i].TryGetValue((byte)DigChParaIndex.SCAN, out scanIndex);
                            if (bExist)
                            {
                                if (scanIndex[0] == index + 1)
                                {
                                    scanIndex[0] = 0;
                                }
                                else if (scanIndex[0] > index + 1)
                                {
                                    scanIndex[0] -= 1;
                                }
                            }

                            if (Cps.RadioDigChInfoList[i].ContainsKey((byte)DigChParaIndex.SCAN))
                            {
                                Cps.RadioDigChInfoList[i].Remove((byte)DigChParaIndex.SCAN);
                            }
                            Cps.RadioDigChInfoList[i].Add((byte)DigChParaIndex.SCAN, scanIndex);
                        }

                        for (int i = 0; i < Cps.RadioAnalogChInfoList.Count; ++i)
                        {
                            byte[] scanIndex;
                            bool bExist = false;

                            bExist = Cps.RadioAnalogChInfoList[i].TryGetValue((byte)AnalogChParaIndex.SCAN, out scanIndex);
                            if (bExist)
                            {
                                if (scanIndex[0] == index + 1)
                                {
                                    scanIndex[0] = 0;
                                }
                                else if (scanIndex[0] > index + 1)
                                {
                                    scanIndex[0] -= 1;
                                }
                            }

                            if (Cps.RadioAnalogChInfoList[i].ContainsKey((byte)AnalogChParaIndex.SCAN))
                            {
                                Cps.RadioAnalogChInfoList[i].Remove((byte)AnalogChParaIndex.SCAN);
                            }
                            Cps.RadioAnalogChInfoList[i].Add((byte)AnalogChParaIndex.SCAN, scanIndex);
                        }
                    }
                    break;
            }

            // Reads the type from the first item that remains, which exists because delete is
            // disabled on a one-item band.
            RefreshContact(band.Items[0].Tag.ToString());
        }

        /// <summary>
        /// Appends a copy of the clicked item as a new last item, with its record cloned from the
        /// source record.
        /// </summary>
        private void CopyHandle(object sender, EventArgs e)
        {
            int index;
            HitTestType hitType = HitTest(this.lastClickedPoint, out index, false);

            OutlookBarBand band = bands[currentBandIndex];

            int imageIndex = 0;
            switch ((string)band.Items[0].Tag)
            {
                case "DigCh": imageIndex = 2; break;
                case "AnaCh": imageIndex = 2; break;
                case "MiscCh": imageIndex = 2; break;
                case "Zone": imageIndex = 10; break;
                case "ReceiveGroup": imageIndex = 14; break;
                case "ScanGroup": imageIndex = 8; break;
            }

            // The same limit applies as for an add, so copying into a full band does nothing.
            if (LimitCheck(band))
            {
                return;
            }

            // Each open record editor writes its on-screen values back to the data first, so the
            // copy includes edits not yet saved to the Cps lists.
            foreach (KeyValuePair<string, DockContent> item in LeftBar.frms)
            {
                string formType = item.Value.GetType().ToString();
                if (formType == "SerialTool.ScanGroup" || formType == "SerialTool.ReceiveGroup" || formType == "SerialTool.Zone" || formType == "SerialTool.MiscCh" || formType == "SerialTool.DigCh" || formType == "SerialTool.AnaCh")
                {
                    ((IViewData)item.Value).ViewToData();
                }
            }


            // The band item shows the source's text followed by the localized copy suffix.
            string newItemText = band.Items[index].Text + " " + MultiLanguage.multiStrings["副本"];
            OutlookBarItem item2 = new OutlookBarItem(newItemText, imageIndex);
            newItemText = band.Text + (band.Items.Count + 1).ToString();
            item2.Tag = band.Items[index].Tag;
            item2.TabIndex = band.Items.Count;
            item2.Name = Guid.NewGuid().ToString();
            band.Items.Add(item2);
            Refresh();

            // The record name passed here is the band text plus the new position, set on the line
            // that reassigns newItemText.
            CopyItemToData(item2.Tag.ToString(), index, newItemText);
            RefreshContact(item2.Tag.ToString());
        }

        /// <summary>
        /// Starts the base control's inline rename; the name reaches the data later, through
        /// ChangeItemText.
        /// </summary>
        private void RenameHandle(object sender, EventArgs e)
        {
            RenameItem();
        }

        /// <summary>
        /// Runs on each visibility change of the rename text box, but acts only when the box
        /// becomes hidden, that is, when editing has finished.
        /// </summary>
        private void ChangeItemText(object sender, EventArgs e)
        {
            TextBox tb = (TextBox)sender;
            if (tb.Visible == false)
            {
                OutlookBarBand band = bands[currentBandIndex];
                int index;
                // The item being renamed is found again by hit-testing the last clicked point, so
                // that point must not have changed since the rename began.
                HitTestType hitType = HitTest(this.lastClickedPoint, out index, false);

                string newText = tb.Text;

                byte[] textarry;

                // Each case encodes the text the same way and stores it under that record type's
                // name key, in the list entry whose index matches the band item.
                switch ((string)band.Items[index].Tag)
                {
                    case "DigCh":
                        // When Cps.CODE_TYPE is true, names are stored as UTF-16 (two bytes per
                        // character, so "Ch1" becomes 6 bytes); otherwise the system default
                        // encoding is used.
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.RadioDigChInfoList[index][(byte)DigChParaIndex.CHANNELNAME] = NameField(textarry);
                        break;
                    case "AnaCh":
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.RadioAnalogChInfoList[index][(byte)AnalogChParaIndex.CHANNELNAME] = NameField(textarry);
                        break;
                    case "MiscCh":
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.RadioMiscChInfoList[index][(byte)MiscChParaIndex.CHANNELNAME] = NameField(textarry);
                        break;
                    case "Zone":
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.CommonZoneList[index][(byte)ZoneParaIndex.ZONENAME] = NameField(textarry);
                        break;
                    case "ReceiveGroup":
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.CommonRxGroupList[index][(byte)RxGroupListParaIndex.NAME] = NameField(textarry);
                        break;
                    case "ScanGroup":
                        if (Cps.CODE_TYPE)
                        {
                            textarry = Encoding.Unicode.GetBytes(newText);
                        }
                        else
                        {
                            textarry = Encoding.Default.GetBytes(newText);
                        }
                        Cps.CommonScanList[index][(byte)ScanListParaIndex.NAME] = NameField(textarry);
                        break;
                }
                // Editors that show this list's names are reloaded so they show the new name.
                RefreshContact((string)band.Items[index].Tag);
            }
        }


        /// <summary>
        /// The name field of every record type: a length byte, then the encoded text.
        /// </summary>
        private static byte[] NameField(byte[] text)
        {
            // The buffer length comes from entry 0 of the DigCh length table and is used for every
            // record type. Byte 0 holds the byte count of the text, the text follows from byte 1,
            // and any unused bytes stay zero; for "Ch1" in UTF-16, byte 0 is 6 and bytes 1 to 6
            // hold the text.
            byte[] bytes = new byte[(int)Cps.DigChParaLenTable[0]];
            bytes[0] = (byte)text.Length;
            for (int i = 0; i < text.Length; i++) bytes[i + 1] = text[i];
            return bytes;
        }

        /// <summary>
        /// Appends a new record for the given type, named itemText, to the end of the matching Cps
        /// list. AddHandle calls it right after adding the band item, so the new record's index
        /// matches the new item's position.
        /// </summary>
        internal void AddItemToData(string type, string itemText)
        {
            byte[] array;

            // Same encoding rule as in ChangeItemText, so names added here and names changed by a
            // rename are stored alike.
            if (Cps.CODE_TYPE)
            {
                array = System.Text.Encoding.Unicode.GetBytes(itemText);
            }
            else
            {
                array = System.Text.Encoding.Default.GetBytes(itemText);
            }

            byte[] bytes = NameField(array);

            switch (type)
            {
                case "DigCh":
                    Dictionary<byte, byte[]> DigChInfo = new Dictionary<byte, byte[]>();
                    // The new record starts out holding only the name field under key 0; it is
                    // then passed, now the last entry in the list, to the Main init routine for
                    // its type.
                    DigChInfo.Add(0, bytes);
                    Cps.RadioDigChInfoList.Add(DigChInfo);
                    Main.RadioDigCh_Init(Cps.RadioDigChInfoList[Cps.RadioDigChInfoList.Count - 1]);
                    break;
                case "AnaCh":
                    Dictionary<byte, byte[]> AnaChInfo = new Dictionary<byte, byte[]>();
                    AnaChInfo.Add(0, bytes);
                    Cps.RadioAnalogChInfoList.Add(AnaChInfo);
                    Main.RadioAnalogCh_Init(Cps.RadioAnalogChInfoList[Cps.RadioAnalogChInfoList.Count - 1]);
                    break;
                case "MiscCh":
                    Dictionary<byte, byte[]> MisChInfo = new Dictionary<byte, byte[]>();
                    MisChInfo.Add(0, bytes);
                    Cps.RadioMiscChInfoList.Add(MisChInfo);
                    Main.RadioMiscCh_Init(Cps.RadioMiscChInfoList[Cps.RadioMiscChInfoList.Count - 1]);
                    break;
                case "Zone":
                    Dictionary<byte, byte[]> Zone = new Dictionary<byte, byte[]>();
                    Zone.Add(0, bytes);
                    Cps.CommonZoneList.Add(Zone);
                    Main.CommonZone_Init(Cps.CommonZoneList[Cps.CommonZoneList.Count - 1]);
                    break;
                case "ReceiveGroup":
                    Dictionary<byte, byte[]> RxGroupList = new Dictionary<byte, byte[]>();
                    RxGroupList.Add(0, bytes);
                    Cps.CommonRxGroupList.Add(RxGroupList);
                    Main.ReceiveGroup_Init(Cps.CommonRxGroupList[Cps.CommonRxGroupList.Count - 1]);
                    break;
                case "ScanGroup":
                    Dictionary<byte, byte[]> ScanList = new Dictionary<byte, byte[]>();
                    ScanList.Add(0, bytes);
                    Cps.CommonScanList.Add(ScanList);
                    Main.ScanGroup_Init(Cps.CommonScanList[Cps.CommonScanList.Count - 1]);
                    break;
            }
        }


        /// <summary>
        /// Appends a copy of record itemindex to the end of the matching Cps list and gives the
        /// copy the name newitemText.
        /// </summary>
        private void CopyItemToData(string type, int itemindex, string newitemText)
        {
            byte[] array;

            if (Cps.CODE_TYPE)
            {
                array = System.Text.Encoding.Unicode.GetBytes(newitemText);
            }
            else
            {
                array = System.Text.Encoding.Default.GetBytes(newitemText);
            }

            byte[] bytes = NameField(array);

            switch (type)
            {
                case "DigCh":
                    {
                        Dictionary<byte, byte[]> DigChInfo = new Dictionary<byte, byte[]>();
                        // The empty record is added first and then filled. The source index is
                        // below the new last index, so the loop reads the source, never the record
                        // being filled.
                        Cps.RadioDigChInfoList.Add(DigChInfo);

                        foreach (byte key in Cps.RadioDigChInfoList[itemindex].Keys)
                        {
                            Cps.RadioDigChInfoList[Cps.RadioDigChInfoList.Count - 1].Remove(key);
                            // Each value is cloned, so the copy and the source do not share byte
                            // arrays and editing one leaves the other unchanged.
                            Cps.RadioDigChInfoList[Cps.RadioDigChInfoList.Count - 1].Add(key, (byte[])Cps.RadioDigChInfoList[itemindex][key].Clone());
                        }
                        // The cloned name is replaced with the new name field.
                        Cps.RadioDigChInfoList[Cps.RadioDigChInfoList.Count - 1].Remove((byte)DigChParaIndex.CHANNELNAME);
                        Cps.RadioDigChInfoList[Cps.RadioDigChInfoList.Count - 1].Add((byte)DigChParaIndex.CHANNELNAME, bytes);
                    }
                    break;
                case "AnaCh":
                    {
                        Dictionary<byte, byte[]> AnaChInfo = new Dictionary<byte, byte[]>();
                        Cps.RadioAnalogChInfoList.Add(AnaChInfo);

                        foreach (byte key in Cps.RadioAnalogChInfoList[itemindex].Keys)
                        {
                            Cps.RadioAnalogChInfoList[Cps.RadioAnalogChInfoList.Count - 1].Remove(key);
                            Cps.RadioAnalogChInfoList[Cps.RadioAnalogChInfoList.Count - 1].Add(key, (byte[])Cps.RadioAnalogChInfoList[itemindex][key].Clone());
                        }
                        Cps.RadioAnalogChInfoList[Cps.RadioAnalogChInfoList.Count - 1].Remove((byte)AnalogChParaIndex.CHANNELNAME);
                        Cps.RadioAnalogChInfoList[Cps.RadioAnalogChInfoList.Count - 1].Add((byte)AnalogChParaIndex.CHANNELNAME, bytes);
                    }
                    break;
                case "MiscCh":
                    {
                        Dictionary<byte, byte[]> MisChInfo = new Dictionary<byte, byte[]>();
                        Cps.RadioMiscChInfoList.Add(MisChInfo);

                        foreach (byte key in Cps.RadioMiscChInfoList[itemindex].Keys)
                        {
                            Cps.RadioMiscChInfoList[Cps.RadioMiscChInfoList.Count - 1].Remove(key);
                            Cps.RadioMiscChInfoList[Cps.RadioMiscChInfoList.Count - 1].Add(key, (byte[])Cps.RadioMiscChInfoList[itemindex][key].Clone());
                        }
                        Cps.RadioMiscChInfoList[Cps.RadioMiscChInfoList.Count - 1].Remove((byte)MiscChParaIndex.CHANNELNAME);
                        Cps.RadioMiscChInfoList[Cps.RadioMiscChInfoList.Count - 1].Add((byte)MiscChParaIndex.CHANNELNAME, bytes);
                    }
                    break;
                case "Zone":
                    {
                        Dictionary<byte, byte[]> Zone = new Dictionary<byte, byte[]>();
                        Cps.CommonZoneList.Add(Zone);

                        foreach (byte key in Cps.CommonZoneList[itemindex].Keys)
                        {
                            Cps.CommonZoneList[Cps.CommonZoneList.Count - 1].Remove(key);
                            Cps.CommonZoneList[Cps.CommonZoneList.Count - 1].Add(key, (byte[])Cps.CommonZoneList[itemindex][key].Clone());
                        }
                        Cps.CommonZoneList[Cps.CommonZoneList.Count - 1].Remove((byte)ZoneParaIndex.ZONENAME);
                        Cps.CommonZoneList[Cps.CommonZoneList.Count - 1].Add((byte)ZoneParaIndex.ZONENAME, bytes);
                    }
                    break;
                case "ReceiveGroup":
                    {
                        Dictionary<byte, byte[]> RxGroupList = new Dictionary<byte, byte[]>();
                        Cps.CommonRxGroupList.Add(RxGroupList);

                        foreach (byte key in Cps.CommonRxGroupList[itemindex].Keys)
                        {
                            Cps.CommonRxGroupList[Cps.CommonRxGroupList.Count - 1].Remove(key);
                            Cps.CommonRxGroupList[Cps.CommonRxGroupList.Count - 1].Add(key, (byte[])Cps.CommonRxGroupList[itemindex][key].Clone());
                        }
                        Cps.CommonRxGroupList[Cps.CommonRxGroupList.Count - 1].Remove((byte)RxGroupListParaIndex.NAME);
                        Cps.CommonRxGroupList[Cps.CommonRxGroupList.Count - 1].Add((byte)RxGroupListParaIndex.NAME, bytes);
                    }
                    break;
                case "ScanGroup":
                    {
                        Dictionary<byte, byte[]> ScanList = new Dictionary<byte, byte[]>();
                        Cps.CommonScanList.Add(ScanList);

                        foreach (byte key in Cps.CommonScanList[itemindex].Keys)
                        {
                            Cps.CommonScanList[Cps.CommonScanList.Count - 1].Remove(key);
                            Cps.CommonScanList[Cps.CommonScanList.Count - 1].Add(key, (byte[])Cps.CommonScanList[itemindex][key].Clone());
                        }
                        Cps.CommonScanList[Cps.CommonScanList.Count - 1].Remove((byte)ScanListParaIndex.NAME);
                        Cps.CommonScanList[Cps.CommonScanList.Count - 1].Add((byte)ScanListParaIndex.NAME, bytes);
                    }
                    break;
            }
        }


        /// <summary>
        /// Refreshes the open editors that show data related to the band type. For example, after a
        /// scan-list change, open digital and analog channel editors reload so their scan-list
        /// references show the current entries.
        /// </summary>
        public void RefreshContact(string type)
        {
            switch (type)
            {
                case "DigCh":
                case "AnaCh":
                case "MiscCh":
                    foreach (KeyValuePair<string, DockContent> item in LeftBar.frms)
                    {
                        // Editors are matched by their runtime type name, so renaming or moving
                        // one of those form classes would stop it being refreshed here.
                        string formType = item.Value.GetType().ToString();
                        if (formType == "SerialTool.Zone" || formType == "SerialTool.ScanGroup" || formType == "SerialTool.MiscCh")
                        {
                            ((IViewData)item.Value).DataToView();
                        }
                    }
                    break;
                case "Zone":
                    foreach (KeyValuePair<string, DockContent> item in LeftBar.frms)
                    {
                        string formType = item.Value.GetType().ToString();
                        if (formType == "SerialTool.BasicSet")
                        {
                            ((IViewData)item.Value).DataToView();
                        }
                    }
                    break;
                case "ReceiveGroup":
                    foreach (KeyValuePair<string, DockContent> item in LeftBar.frms)
                    {
                        string formType = item.Value.GetType().ToString();
                        if (formType == "SerialTool.DigCh")
                        {
                            ((IViewData)item.Value).DataToView();
                        }
                    }
                    break;
                case "ScanGroup":
                    foreach (KeyValuePair<string, DockContent> item in LeftBar.frms)
                    {
                        string formType = item.Value.GetType().ToString();
                        if (formType == "SerialTool.DigCh" || formType == "SerialTool.AnaCh")
                        {
                            ((IViewData)item.Value).DataToView();
                        }
                    }
                    break;
                // Any other type string refreshes nothing.
                default: break;
            }
        }
    }
}
