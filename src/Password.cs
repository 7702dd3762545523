/*
 * Dialog that reads the device's common base record through _device and compares the typed old
 * password with the one stored in that record. On a match it writes a new record holding the
 * serial number, the new password and Cps.Machine_num. readinfo_process parses the read reply into
 * Cps.CommonBaseInfo using the field lengths in Cps.CommonBaseInfoLenTable, while CreatFWriteCmd
 * builds the reverse layout of header bytes followed by id-tagged fields. Both password boxes
 * accept only ASCII letters, digits and Backspace.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;

namespace SerialTool
{
    public class Password : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox new_password;
        private System.Windows.Forms.TextBox old_password;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox baseinfo_sn;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox baseinfo_machnum;
        private System.Windows.Forms.Label label4;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Device link used for the read and the write in button3_Click.
        /// </summary>
        private UserDevice _device = null;

        public Password(UserDevice dev)
        {
            _device = dev;
            InitializeComponent();
            label1.Text = (string)MultiLanguage.multiStrings["旧密码"];
            label2.Text = (string)MultiLanguage.multiStrings["新密码"];
            button3.Text = (string)MultiLanguage.multiStrings["修改密码"];
        }


        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.baseinfo_machnum = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.baseinfo_sn = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.button3 = new System.Windows.Forms.Button();
            this.new_password = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.old_password = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.AutoSize = true;
            this.panel1.Controls.Add(this.baseinfo_machnum);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.baseinfo_sn);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.button3);
            this.panel1.Controls.Add(this.new_password);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.old_password);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(515, 300);
            this.panel1.TabIndex = 61;
            // 
            // baseinfo_machnum
            // 
            this.baseinfo_machnum.Location = new System.Drawing.Point(229, 44);
            this.baseinfo_machnum.MaxLength = 16;
            this.baseinfo_machnum.Name = "baseinfo_machnum";
            this.baseinfo_machnum.ReadOnly = true;
            this.baseinfo_machnum.Size = new System.Drawing.Size(194, 21);
            this.baseinfo_machnum.TabIndex = 13;
            this.baseinfo_machnum.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(92, 53);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(53, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "机型码：";
            this.label4.Visible = false;
            // 
            // baseinfo_sn
            // 
            this.baseinfo_sn.Location = new System.Drawing.Point(229, 17);
            this.baseinfo_sn.MaxLength = 16;
            this.baseinfo_sn.Name = "baseinfo_sn";
            this.baseinfo_sn.Size = new System.Drawing.Size(194, 21);
            this.baseinfo_sn.TabIndex = 11;
            this.baseinfo_sn.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(92, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 12);
            this.label3.TabIndex = 10;
            this.label3.Text = "序列号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label3.Visible = false;
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button3.Location = new System.Drawing.Point(113, 185);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(259, 30);
            this.button3.TabIndex = 4;
            this.button3.Text = "修改密码";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // new_password
            // 
            this.new_password.Location = new System.Drawing.Point(178, 158);
            this.new_password.MaxLength = 8;
            this.new_password.Name = "new_password";
            this.new_password.Size = new System.Drawing.Size(194, 21);
            this.new_password.TabIndex = 9;
            this.new_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.new_password_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(111, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 1;
            this.label1.Text = "原密码：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // old_password
            // 
            this.old_password.Location = new System.Drawing.Point(178, 103);
            this.old_password.MaxLength = 8;
            this.old_password.Name = "old_password";
            this.old_password.Size = new System.Drawing.Size(194, 21);
            this.old_password.TabIndex = 8;
            this.old_password.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.old_password_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(111, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(55, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "新密码：";
            // 
            // Password
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(515, 300);
            this.Controls.Add(this.panel1);
            this.Name = "Password";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Bytes 0 and 1 are skipped as a header. The rest is a run of records, each an id byte
        /// followed by infolentabl[id] bytes, and each record replaces any existing entry for its
        /// id. Example with table {2, 3}: data {h0, h1, 0, a, b, 1, c, d, e} stores info[0] = {a,
        /// b} and info[1] = {c, d, e}, then returns true. An id outside the table, or a record cut
        /// short, returns false, and the records parsed before it stay in info.
        /// </summary>
        private bool readinfo_process(ParameterType ptype, Dictionary<byte, byte[]> info, byte[] infolentabl, byte[] data)
        {
            bool ret = true;
            int ptr = 0;
            if (data == null || data.Length == 0)
                return false;
            while (ptr < data.Length)
            {
                if (ptr == 0)
                {
                    ptr++;
                    continue;
                }
                if (ptr == 1)
                {
                    ptr++;
                    continue;
                }

                if (data[ptr] >= infolentabl.Length)
                {
                    ret = false;
                    break;
                }
                int len = infolentabl[data[ptr]];
                byte[] tmp = new byte[len];
                // The record must fit completely within data; otherwise parsing stops with false.
                if (data.Length < ptr + 1 + len)
                {
                    ret = false;
                    break;
                }
                Array.Copy(data, ptr + 1, tmp, 0, len);
                if (info.ContainsKey(data[ptr]))
                {
                    info.Remove(data[ptr]);
                }
                info.Add(data[ptr], tmp);
                ptr = ptr + len + 1;
            }
            return ret;
        }

        /// <summary>
        /// 创建下载命令的发送数据
        /// </summary>
        public byte[] CreatFWriteCmd(ParameterType ptype, byte ch_n, Dictionary<byte, byte[]> info, byte[] infolentabl)
        {
            byte[] records = new byte[0];
            byte[] value = new byte[0];
            byte[] cmd = new byte[0];
            // Every id from 0 up to the table length is written in order, so info needs an entry
            // for each id with at least infolen bytes. Example: table {2, 3}, ptype P, ch_n 5
            // gives {P, 5, 0, a, b, 1, c, d, e}, which is 9 bytes.
            for (int id = 0; id < infolentabl.Length; id++)
            {
                info.TryGetValue((byte)id, out value);
                int offset = records.Length;
                int infolen = infolentabl[id];
                Array.Resize(ref records, infolen + offset + 1);
                records[offset] = (byte)id;
                Array.Copy(value, 0, records, offset + 1, infolen);
            }
            Array.Resize(ref cmd, records.Length + 2);
            cmd[0] = (byte)ptype;
            cmd[1] = ch_n;
            Array.Copy(records, 0, cmd, 2, records.Length);
            return cmd;
        }
        private void button3_Click(object sender, EventArgs e)
        {

            byte[] readcmd = new byte[0];
            bool flag = false;
            string old = "888888";
            readcmd = _device.FW_READ(ParameterType.COMMONBASE_TYPE, 0);
            readcmd = _device.FW_READ(ParameterType.COMMONBASE_TYPE, 0);
            byte[] basedata;
            // The first 6 reply bytes are stripped here, and readinfo_process skips 2 more, so the
            // field records start at reply byte 8.
            if (readcmd != null && readcmd.Length > 8)
            {
                basedata = new byte[readcmd.Length - 6];
                Array.Copy(readcmd, 6, basedata, 0, basedata.Length);
                /*save custom data*/
                if (!readinfo_process(ParameterType.COMMONBASE_TYPE, Cps.CommonBaseInfo, Cps.CommonBaseInfoLenTable, basedata))
                {
                    MessageBox.Show((string)MultiLanguage.multiStrings["COM错误"]);
                    return;
                }
            }
            else
            {
                MessageBox.Show((string)MultiLanguage.multiStrings["COM错误"]);
                return;
            }
            // Field 0 holds a length byte followed by characters: {3, 'A', 'B', 'C', …} becomes
            // "ABC". The readcmd variable is reused to hold the field.
            flag = Cps.CommonBaseInfo.TryGetValue(0, out readcmd);
            if (flag)
            {
                baseinfo_sn.Text = "";
                for (int i = 0; i < readcmd[0]; i++)
                    baseinfo_sn.Text += (char)(readcmd[1 + i]);
            }
            baseinfo_machnum.Text = Cps.Machine_num;
            // Field 1 is the stored password in the same length-prefixed form. If the field is
            // absent, the typed password is compared with "888888".
            flag = Cps.CommonBaseInfo.TryGetValue(1, out readcmd);
            if (flag)
            {
                old = "";
                for (int i = 0; i < readcmd[0]; i++)
                    old += (char)(readcmd[1 + i]);
            }
            // The comparison is exact and case-sensitive.
            if (old_password.Text == old)
            {

                byte[] newdata = { 0xf0, 0x00,
                                        0x00, 0x01,
                                        0x00, 0x02, 0x00, 0x03, 0x00, 0x04, 0x00, 0x05, 0x00, 0x06, 0x00, 0x07, 0x00, 0x08, 0x00, 0x09,
                                        0x01, 0x01, 0x00, 0x02, 0x00, 0x03, 0x00, 0x04, 0x00, 0x05, 0x00, 0x06, 0x00, 0x07, 0x00, 0x08,
                                        0x00,0x02,1,0,2,0,3,0,4,0,5,0,6,0,7,0,8,0};


                // Each text is written into the template as a length byte followed by the low byte
                // of each character. The serial number goes to offsets 3 and 4, the new password
                // to 21 and 22, and the machine number to 38 and 39. Example: new password "ab12"
                // sets newdata[21] = 4 and newdata[22..25] = 'a', 'b', '1', '2'; all other bytes
                // keep their template values.
                char[] arr = baseinfo_sn.Text.ToCharArray();
                newdata[3] = (byte)arr.Length;
                for (int i = 0; i < arr.Length; i++)
                {
                    newdata[4 + i] = (byte)arr[i];
                }
                arr = new_password.Text.ToCharArray();
                newdata[21] = (byte)arr.Length;
                for (int i = 0; i < arr.Length; i++)
                {
                    newdata[22 + i] = (byte)arr[i];
                }
                // The machine number is assigned from code, so the box's MaxLength does not limit
                // its length here.
                arr = baseinfo_machnum.Text.ToCharArray();
                newdata[38] = (byte)arr.Length;
                for (int i = 0; i < arr.Length; i++)
                {
                    newdata[39 + i] = (byte)arr[i];
                }
                byte[] writeReply = _device.FW_WRITE(newdata);

                // Success requires reply byte 6 to be 0xfa and byte 7 to be 0. Anything else,
                // including no reply or a shorter one, shows the COM error.
                if (writeReply != null && writeReply.Length >= 8 && writeReply[6] == 0xfa && writeReply[7] == 0)
                {
                    MessageBox.Show((string)MultiLanguage.multiStrings["密码修改成功"]);
                }
                else
                {
                    MessageBox.Show((string)MultiLanguage.multiStrings["COM错误"]);
                }
            }
            else
            {
                MessageBox.Show((string)MultiLanguage.multiStrings["原密码错误"]);
            }


        }

        private void old_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Key 8 is Backspace. Setting Handled to true discards every other key, including
            // control combinations that produce other characters.
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }

        private void new_password_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Uses the same filter as the old-password box, so the new password's characters each
            // fit in the single byte written per character.
            if ((e.KeyChar >= 'A' && e.KeyChar <= 'Z') || (e.KeyChar >= 'a' && e.KeyChar <= 'z') || (e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == 8)
            {
                e.Handled = false;
            }
            else
                e.Handled = true;
        }
    }
}
