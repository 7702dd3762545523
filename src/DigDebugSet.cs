/*
 * Lets the user view and edit a set of digital/DMR debug parameters in a docking window. The
 * parameters are stored as byte arrays in one of two shared Cps dictionaries, keyed by DebugDig
 * values. When the window is first shown, DataToView picks the dictionary by comparing the window
 * caption with a multiStrings entry, then unpacks each entry that exists into a NumericUpDown.
 * When the window is deactivated, ViewToData packs every control into newly sized arrays and
 * replaces the entries. Two-byte values are stored high byte first; codec gains and the verify
 * count use one byte each.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using UtilityLibrary;

namespace SerialTool
{
    public class DigDebugSet : WeifenLuo.WinFormsUI.Docking.DockContent, IViewData
    {
        /// <summary>
        /// Designer container; Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Each diggebug_ control edits one field of a dictionary entry. Its Maximum matches the
        /// bytes it is packed into: 65535 for two-byte values and 255 for one-byte values. With the
        /// default minimum of 0, any decoded value can be shown and any saved value fits its bytes.
        /// </summary>
        private System.Windows.Forms.NumericUpDown diggebug_digitalmodgain;
        private System.Windows.Forms.NumericUpDown diggebug_digitalmicgain;
        private System.Windows.Forms.NumericUpDown diggebug_digitalspeekgain;
        private System.Windows.Forms.NumericUpDown diggebug_digitaldemodgain;
        private System.Windows.Forms.NumericUpDown diggebug_codecspeakgain;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.NumericUpDown diggebug_codecdemodgain;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown diggebug_codecmodrightgain;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown diggebug_codecmodleftgain;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown diggebug_codecmicagcgain;
        private System.Windows.Forms.NumericUpDown diggebug_codecmicgain;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.NumericUpDown diggebug_digoobelow;
        private System.Windows.Forms.NumericUpDown diggebug_digoobehi;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.NumericUpDown diggebug_dmrverifynum;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown diggebug_37offoffset;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.NumericUpDown diggebug_37onoffset;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.NumericUpDown diggebug_rftiminglength;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.NumericUpDown diggebug_rftimingoffset;
        private System.Windows.Forms.Label label17;

        /// <summary>
        /// Releases the designer container when managed resources are being disposed, then lets the
        /// docking base class dispose the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds four group boxes of labelled inputs. Labels pair with inputs by Location, not by
        /// number; for example label14 sits beside diggebug_rftimingoffset at y 40–42. groupBox2
        /// and the digital mod gain input are hidden, but they are still loaded and saved like the
        /// visible ones. diggebug_codecmicgain is the only input shown in decimal rather than
        /// hexadecimal.
        /// </summary>
        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.diggebug_digitalmicgain = new System.Windows.Forms.NumericUpDown();
            this.diggebug_digitalspeekgain = new System.Windows.Forms.NumericUpDown();
            this.diggebug_digitaldemodgain = new System.Windows.Forms.NumericUpDown();
            this.diggebug_digitalmodgain = new System.Windows.Forms.NumericUpDown();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.diggebug_codecmicagcgain = new System.Windows.Forms.NumericUpDown();
            this.diggebug_codecmicgain = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.diggebug_codecspeakgain = new System.Windows.Forms.NumericUpDown();
            this.label8 = new System.Windows.Forms.Label();
            this.diggebug_codecdemodgain = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.diggebug_codecmodrightgain = new System.Windows.Forms.NumericUpDown();
            this.label6 = new System.Windows.Forms.Label();
            this.diggebug_codecmodleftgain = new System.Windows.Forms.NumericUpDown();
            this.label5 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.diggebug_digoobelow = new System.Windows.Forms.NumericUpDown();
            this.diggebug_digoobehi = new System.Windows.Forms.NumericUpDown();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.diggebug_dmrverifynum = new System.Windows.Forms.NumericUpDown();
            this.label13 = new System.Windows.Forms.Label();
            this.diggebug_37offoffset = new System.Windows.Forms.NumericUpDown();
            this.label14 = new System.Windows.Forms.Label();
            this.diggebug_37onoffset = new System.Windows.Forms.NumericUpDown();
            this.label15 = new System.Windows.Forms.Label();
            this.diggebug_rftiminglength = new System.Windows.Forms.NumericUpDown();
            this.label16 = new System.Windows.Forms.Label();
            this.diggebug_rftimingoffset = new System.Windows.Forms.NumericUpDown();
            this.label17 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalmicgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalspeekgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitaldemodgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalmodgain)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmicagcgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmicgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecspeakgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecdemodgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmodrightgain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmodleftgain)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digoobelow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digoobehi)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_dmrverifynum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_37offoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_37onoffset)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_rftiminglength)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_rftimingoffset)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.diggebug_digitalmicgain);
            this.groupBox1.Controls.Add(this.diggebug_digitalspeekgain);
            this.groupBox1.Controls.Add(this.diggebug_digitaldemodgain);
            this.groupBox1.Controls.Add(this.diggebug_digitalmodgain);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Location = new System.Drawing.Point(25, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(334, 255);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Digit Gain Setting";
            // 
            // diggebug_digitalmicgain
            // 
            this.diggebug_digitalmicgain.Hexadecimal = true;
            this.diggebug_digitalmicgain.Location = new System.Drawing.Point(144, 184);
            this.diggebug_digitalmicgain.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digitalmicgain.Name = "diggebug_digitalmicgain";
            this.diggebug_digitalmicgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digitalmicgain.TabIndex = 7;
            // 
            // diggebug_digitalspeekgain
            // 
            this.diggebug_digitalspeekgain.Hexadecimal = true;
            this.diggebug_digitalspeekgain.Location = new System.Drawing.Point(144, 136);
            this.diggebug_digitalspeekgain.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digitalspeekgain.Name = "diggebug_digitalspeekgain";
            this.diggebug_digitalspeekgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digitalspeekgain.TabIndex = 6;
            // 
            // diggebug_digitaldemodgain
            // 
            this.diggebug_digitaldemodgain.Hexadecimal = true;
            this.diggebug_digitaldemodgain.Location = new System.Drawing.Point(144, 87);
            this.diggebug_digitaldemodgain.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digitaldemodgain.Name = "diggebug_digitaldemodgain";
            this.diggebug_digitaldemodgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digitaldemodgain.TabIndex = 5;
            // 
            // diggebug_digitalmodgain
            // 
            this.diggebug_digitalmodgain.Hexadecimal = true;
            this.diggebug_digitalmodgain.Location = new System.Drawing.Point(144, 39);
            this.diggebug_digitalmodgain.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digitalmodgain.Name = "diggebug_digitalmodgain";
            this.diggebug_digitalmodgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digitalmodgain.TabIndex = 4;
            this.diggebug_digitalmodgain.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(31, 189);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(107, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "Digital Mic Gain:";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(19, 141);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(119, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "Digital Speak Gain:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 92);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(119, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "Digital Demod Gain:";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(31, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(107, 12);
            this.label1.TabIndex = 0;
            this.label1.Text = "Digital Mod Gain:";
            this.label1.Visible = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.diggebug_codecmicagcgain);
            this.groupBox2.Controls.Add(this.diggebug_codecmicgain);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.diggebug_codecspeakgain);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.diggebug_codecdemodgain);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.diggebug_codecmodrightgain);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.diggebug_codecmodleftgain);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Location = new System.Drawing.Point(377, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(334, 255);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Codec Gain Setting";
            this.groupBox2.Visible = false;
            // 
            // diggebug_codecmicagcgain
            // 
            this.diggebug_codecmicagcgain.Hexadecimal = true;
            this.diggebug_codecmicagcgain.Location = new System.Drawing.Point(150, 205);
            this.diggebug_codecmicagcgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecmicagcgain.Name = "diggebug_codecmicagcgain";
            this.diggebug_codecmicagcgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecmicagcgain.TabIndex = 19;
            // 
            // diggebug_codecmicgain
            // 
            this.diggebug_codecmicgain.Location = new System.Drawing.Point(150, 173);
            this.diggebug_codecmicgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecmicgain.Name = "diggebug_codecmicgain";
            this.diggebug_codecmicgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecmicgain.TabIndex = 18;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(49, 175);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(95, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "Codec Mic Gain:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(25, 209);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(119, 12);
            this.label10.TabIndex = 17;
            this.label10.Text = "Codec Mic AGC Gain:";
            // 
            // diggebug_codecspeakgain
            // 
            this.diggebug_codecspeakgain.Hexadecimal = true;
            this.diggebug_codecspeakgain.Location = new System.Drawing.Point(150, 139);
            this.diggebug_codecspeakgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecspeakgain.Name = "diggebug_codecspeakgain";
            this.diggebug_codecspeakgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecspeakgain.TabIndex = 15;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(19, 39);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(125, 12);
            this.label8.TabIndex = 8;
            this.label8.Text = "Codec Mod Left Gain:";
            // 
            // diggebug_codecdemodgain
            // 
            this.diggebug_codecdemodgain.Hexadecimal = true;
            this.diggebug_codecdemodgain.Location = new System.Drawing.Point(150, 105);
            this.diggebug_codecdemodgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecdemodgain.Name = "diggebug_codecdemodgain";
            this.diggebug_codecdemodgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecdemodgain.TabIndex = 14;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 73);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(131, 12);
            this.label7.TabIndex = 9;
            this.label7.Text = "Codec Mod Right Gain:";
            // 
            // diggebug_codecmodrightgain
            // 
            this.diggebug_codecmodrightgain.Hexadecimal = true;
            this.diggebug_codecmodrightgain.Location = new System.Drawing.Point(150, 71);
            this.diggebug_codecmodrightgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecmodrightgain.Name = "diggebug_codecmodrightgain";
            this.diggebug_codecmodrightgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecmodrightgain.TabIndex = 13;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(37, 107);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(107, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "Codec Demod Gain:";
            // 
            // diggebug_codecmodleftgain
            // 
            this.diggebug_codecmodleftgain.Hexadecimal = true;
            this.diggebug_codecmodleftgain.Location = new System.Drawing.Point(150, 37);
            this.diggebug_codecmodleftgain.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_codecmodleftgain.Name = "diggebug_codecmodleftgain";
            this.diggebug_codecmodleftgain.Size = new System.Drawing.Size(120, 23);
            this.diggebug_codecmodleftgain.TabIndex = 12;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(37, 141);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(107, 12);
            this.label5.TabIndex = 11;
            this.label5.Text = "Codec Speak Gain:";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.diggebug_digoobelow);
            this.groupBox3.Controls.Add(this.diggebug_digoobehi);
            this.groupBox3.Controls.Add(this.label11);
            this.groupBox3.Controls.Add(this.label12);
            this.groupBox3.Location = new System.Drawing.Point(25, 273);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(334, 266);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "RF SQ Setting";
            // 
            // diggebug_digoobelow
            // 
            this.diggebug_digoobelow.Hexadecimal = true;
            this.diggebug_digoobelow.Location = new System.Drawing.Point(132, 74);
            this.diggebug_digoobelow.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digoobelow.Name = "diggebug_digoobelow";
            this.diggebug_digoobelow.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digoobelow.TabIndex = 23;
            // 
            // diggebug_digoobehi
            // 
            this.diggebug_digoobehi.Hexadecimal = true;
            this.diggebug_digoobehi.Location = new System.Drawing.Point(132, 42);
            this.diggebug_digoobehi.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_digoobehi.Name = "diggebug_digoobehi";
            this.diggebug_digoobehi.Size = new System.Drawing.Size(120, 23);
            this.diggebug_digoobehi.TabIndex = 22;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(43, 44);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(83, 12);
            this.label11.TabIndex = 20;
            this.label11.Text = "DIG_OOBE_HI :";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(37, 78);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(89, 12);
            this.label12.TabIndex = 21;
            this.label12.Text = "DIG_OOBE_LOW :";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.diggebug_dmrverifynum);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.diggebug_37offoffset);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.diggebug_37onoffset);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.diggebug_rftiminglength);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.diggebug_rftimingoffset);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Location = new System.Drawing.Point(377, 273);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(334, 266);
            this.groupBox4.TabIndex = 3;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "DMR Set";
            // 
            // diggebug_dmrverifynum
            // 
            this.diggebug_dmrverifynum.Hexadecimal = true;
            this.diggebug_dmrverifynum.Location = new System.Drawing.Point(144, 176);
            this.diggebug_dmrverifynum.Maximum = new decimal(new int[] { 255, 0, 0, 0 });
            this.diggebug_dmrverifynum.Name = "diggebug_dmrverifynum";
            this.diggebug_dmrverifynum.Size = new System.Drawing.Size(120, 23);
            this.diggebug_dmrverifynum.TabIndex = 28;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(43, 178);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 12);
            this.label13.TabIndex = 27;
            this.label13.Text = "DMR Verify Num:";
            // 
            // diggebug_37offoffset
            // 
            this.diggebug_37offoffset.Hexadecimal = true;
            this.diggebug_37offoffset.Location = new System.Drawing.Point(144, 142);
            this.diggebug_37offoffset.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_37offoffset.Name = "diggebug_37offoffset";
            this.diggebug_37offoffset.Size = new System.Drawing.Size(120, 23);
            this.diggebug_37offoffset.TabIndex = 26;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(31, 42);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(107, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "RF_TIMING Offset:";
            // 
            // diggebug_37onoffset
            // 
            this.diggebug_37onoffset.Hexadecimal = true;
            this.diggebug_37onoffset.Location = new System.Drawing.Point(144, 108);
            this.diggebug_37onoffset.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_37onoffset.Name = "diggebug_37onoffset";
            this.diggebug_37onoffset.Size = new System.Drawing.Size(120, 23);
            this.diggebug_37onoffset.TabIndex = 25;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(31, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(107, 12);
            this.label15.TabIndex = 20;
            this.label15.Text = "RF_TIMING Lenght:";
            // 
            // diggebug_rftiminglength
            // 
            this.diggebug_rftiminglength.Hexadecimal = true;
            this.diggebug_rftiminglength.Location = new System.Drawing.Point(144, 74);
            this.diggebug_rftiminglength.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_rftiminglength.Name = "diggebug_rftiminglength";
            this.diggebug_rftiminglength.Size = new System.Drawing.Size(120, 23);
            this.diggebug_rftiminglength.TabIndex = 24;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(25, 110);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(113, 12);
            this.label16.TabIndex = 21;
            this.label16.Text = "SCT3700 On Offset:";
            // 
            // diggebug_rftimingoffset
            // 
            this.diggebug_rftimingoffset.Hexadecimal = true;
            this.diggebug_rftimingoffset.Location = new System.Drawing.Point(144, 40);
            this.diggebug_rftimingoffset.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.diggebug_rftimingoffset.Name = "diggebug_rftimingoffset";
            this.diggebug_rftimingoffset.Size = new System.Drawing.Size(120, 23);
            this.diggebug_rftimingoffset.TabIndex = 23;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 144);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(119, 12);
            this.label17.TabIndex = 22;
            this.label17.Text = "SCT3700 Off Offset:";
            // 
            // DigDebugSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(734, 549);
            this.Controls.Add(this.groupBox4);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Name = "DigDebugSet";
            this.Text = "DigitSet";
            this.Deactivate += new System.EventHandler(this.DigDebugSet_Deactivate);
            this.Shown += new System.EventHandler(this.DigDebugSet_Shown);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalmicgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalspeekgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitaldemodgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digitalmodgain)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmicagcgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmicgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecspeakgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecdemodgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmodrightgain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_codecmodleftgain)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digoobelow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_digoobehi)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_dmrverifynum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_37offoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_37onoffset)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_rftiminglength)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.diggebug_rftimingoffset)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// When Cps.SU is false the constructor returns early, leaving every control field null and
        /// the window empty.
        /// </summary>
        public DigDebugSet()
        {
            if (!Cps.SU)
            {
                return;
            }
            InitializeComponent();
            // Runs after InitializeComponent because it hands the finished window, with its
            // controls, to MultiLanguage.SetControlsText.
            LoadLanguageText();
        }

        public void DataToView()
        {
            // The caption selects the dictionary. If this.Text equals the multiStrings entry for
            // that key, Cps.DebugDigInfo_uvf is edited; any other caption selects
            // Cps.DebugDigInfo.
            if (this.Text == (string)MultiLanguage.multiStrings["UVF数字参数设置"])
            {
                DebugDMRInfo_SaveToView(Cps.DebugDigInfo_uvf);
            }
            else
            {
                DebugDMRInfo_SaveToView(Cps.DebugDigInfo);
            }
        }

        public void ViewToData()
        {
            // Uses the same caption test as DataToView, so edits normally return to the dictionary
            // they were loaded from. If the caption changed in between, they go to the other one.
            if (this.Text == (string)MultiLanguage.multiStrings["UVF数字参数设置"])
            {
                DebugDMRInfo_ViewToSave(Cps.DebugDigInfo_uvf);
            }
            else
            {
                DebugDMRInfo_ViewToSave(Cps.DebugDigInfo);
            }
        }

        /// <summary>
        /// Shown fires on the first display, so values are loaded from the dictionary once at that
        /// point.
        /// </summary>
        private void DigDebugSet_Shown(object sender, EventArgs e)
        {
            DataToView();
        }

        /// <summary>
        /// Saving on Deactivate means every switch away from this window writes all fields back,
        /// even unchanged ones.
        /// </summary>
        private void DigDebugSet_Deactivate(object sender, EventArgs e)
        {
            ViewToData();
        }

        /// <summary>
        /// Copies each entry that exists into its control; a missing key leaves that control at its
        /// current value, zero on first load. Two-byte fields decode high byte first, so data
        /// {0x12, 0x34} gives 0x12 &lt;&lt; 8 | 0x34 = 0x1234 = 4660. A present entry must hold at
        /// least as many bytes as are read from it, or indexing throws. That means 4 for
        /// OOBE_HI_LOW, 2 for each digital gain, 8 for RF_TIMING and 1 for the rest.
        /// </summary>
        private void DebugDMRInfo_SaveToView(Dictionary<byte, byte[]> info)
        {
            // Placeholder only; each TryGetValue replaces it, with null when the key is absent.
            byte[] data = new byte[0];
            bool exists = false;
            //OOBE_HI, OOBE_LOW
            exists = info.TryGetValue((int)DebugDig.OOBE_HI_LOW, out data);
            if (exists)
            {
                // Bytes 0–1 form the high value and bytes 2–3 the low value; for example {0x01,
                // 0x00, 0x00, 0x80} gives 256 and 128.
                diggebug_digoobehi.Value = data[0] << 8 | data[1];
                diggebug_digoobelow.Value = data[2] << 8 | data[3];
            }

            //Digital gain of DMR_MOD table
            exists = info.TryGetValue((int)DebugDig.Digital_DMR_MOD, out data);
            if (exists)
            {
                diggebug_digitalmodgain.Value = data[0] << 8 | data[1];
            }

            //Digital gain of DMR_DEMOD table
            exists = info.TryGetValue((int)DebugDig.Digital_DMR_DEMOD, out data);
            if (exists)
            {
                diggebug_digitaldemodgain.Value = data[0] << 8 | data[1];
            }

            //Digital gain of analog_speek table
            exists = info.TryGetValue((int)DebugDig.Digital_SPEEK, out data);
            if (exists)
            {
                diggebug_digitalspeekgain.Value = data[0] << 8 | data[1];
            }
            //Digital gain of analog_mic table
            exists = info.TryGetValue((int)DebugDig.Digital_MIC, out data);
            if (exists)
            {
                diggebug_digitalmicgain.Value = data[0] << 8 | data[1];
            }

            //DMR Codeplug is closed, Codec : Codec_DMR_MOD_LEFT_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_LEFT_GAIN, out data);
            if (exists)
            {
                // Single-byte entries use only data[0]; any further bytes in the array are
                // ignored.
                diggebug_codecmodleftgain.Value = data[0];
            }
            //DMR Codeplug is closed, Codec : Codec_DMR_MOD_RIGHT_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_RIGHT_GAIN, out data);
            if (exists)
            {
                diggebug_codecmodrightgain.Value = data[0];
            }
            //DMR Codeplug is closed, Codec : Codec_DMR_DEMOD_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_DEMOD_GAIN, out data);
            if (exists)
            {
                diggebug_codecdemodgain.Value = data[0];
            }
            //DMR Codeplug is closed, Codec : Codec_SPEAK_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_SPEAK_GAIN, out data);
            if (exists)
            {
                diggebug_codecspeakgain.Value = data[0];
            }
            //DMR Codeplug is closed, Codec : Codec_MIC_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_MIC_GAIN, out data);
            if (exists)
            {
                diggebug_codecmicgain.Value = data[0];
            }
            //DMR Codeplug is closed, Codec : Codec_MIC_AGC_GAIN
            exists = info.TryGetValue((int)DebugDig.Codec_MIC_AGC_GAIN, out data);
            if (exists)
            {
                diggebug_codecmicagcgain.Value = data[0];
            }

            //RF Timing1
            exists = info.TryGetValue((int)DebugDig.RF_TIMING, out data);
            if (exists)
            {
                // RF_TIMING holds four 16-bit values, high byte first, in this order: timing
                // offset, timing length, then the values for diggebug_37onoffset and
                // diggebug_37offoffset.
                diggebug_rftimingoffset.Value = (data[0] << 8) | data[1];
                diggebug_rftiminglength.Value = (data[2] << 8) | data[3];
                diggebug_37onoffset.Value = (data[4] << 8) | data[5];
                diggebug_37offoffset.Value = (data[6] << 8) | data[7];
            }
            
            //DMR verify bytes
            exists = info.TryGetValue((int)DebugDig.DMR_VERIFY_NUM, out data);
            if (exists)
            {
                // One byte, read the same way as the codec gains.
                diggebug_dmrverifynum.Value = data[0];
            }
        }

        /// <summary>
        /// Save the gain written by user into a specified structure, in order that CPS can write it into codeplug
        /// </summary>
        /// <param name="info">A structure given by outer caller to save the changes</param>
        private void DebugDMRInfo_ViewToSave(Dictionary<byte, byte[]> info)
        {
            //OOBE_HI, OOBE_LOW
            byte[] OOBE_HI_LOW_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.OOBE_HI_LOW]];
            // Each array is sized from Cps.DebugDMRInfoLenTable for its key and must be at least
            // as long as the bytes written, here 4; any extra bytes stay zero. The decimal is
            // truncated to int, then (byte)(v >> 8) takes the high byte. The cast in (byte)(v >>
            // 0) keeps the low 8 bits, the same result as the & 0xff form used two lines down. For
            // example, 4660 becomes 0x12, 0x34.
            OOBE_HI_LOW_options[0] = (byte)((int)diggebug_digoobehi.Value >> 8);
            OOBE_HI_LOW_options[1] = (byte)((int)diggebug_digoobehi.Value >> 0);
            OOBE_HI_LOW_options[2] = (byte)((int)diggebug_digoobelow.Value >> 8);
            OOBE_HI_LOW_options[3] = (byte)((int)diggebug_digoobelow.Value & 0xff);
            // Remove then Add replaces the entry, since Add alone would throw ArgumentException on
            // a key that already exists. A newly allocated array is stored, so arrays read earlier
            // by DebugDMRInfo_SaveToView are not modified in place.
            if (info.ContainsKey((int)DebugDig.OOBE_HI_LOW))
            {
                info.Remove((int)DebugDig.OOBE_HI_LOW);
            }
            info.Add((int)DebugDig.OOBE_HI_LOW, OOBE_HI_LOW_options);

            //Digital gain of DMR_MOD table
            byte[] Digital_DMR_MOD_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Digital_DMR_MOD]];
            // Written even though this control is hidden. Whatever was loaded into it, or zero if
            // the entry was missing on load, goes back into the dictionary.
            Digital_DMR_MOD_options[0] = (byte)((int)diggebug_digitalmodgain.Value >> 8);
            Digital_DMR_MOD_options[1] = (byte)((int)diggebug_digitalmodgain.Value >> 0);
            if (info.ContainsKey((int)DebugDig.Digital_DMR_MOD))
            {
                info.Remove((int)DebugDig.Digital_DMR_MOD);
            }
            info.Add((int)DebugDig.Digital_DMR_MOD, Digital_DMR_MOD_options);

            //Digital gain of DMR_DEMOD table
            byte[] Digital_DMR_DEMOD_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Digital_DMR_DEMOD]];
            Digital_DMR_DEMOD_options[0] = (byte)((int)diggebug_digitaldemodgain.Value >> 8);
            Digital_DMR_DEMOD_options[1] = (byte)((int)diggebug_digitaldemodgain.Value >> 0);
            if (info.ContainsKey((int)DebugDig.Digital_DMR_DEMOD))
            {
                info.Remove((int)DebugDig.Digital_DMR_DEMOD);
            }
            info.Add((int)DebugDig.Digital_DMR_DEMOD, Digital_DMR_DEMOD_options);

            //Digital gain of analog_speek table
            byte[] Digital_SPEEK_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Digital_SPEEK]];
            Digital_SPEEK_options[0] = (byte)((int)diggebug_digitalspeekgain.Value >> 8);
            Digital_SPEEK_options[1] = (byte)((int)diggebug_digitalspeekgain.Value >> 0);
            if (info.ContainsKey((int)DebugDig.Digital_SPEEK))
            {
                info.Remove((int)DebugDig.Digital_SPEEK);
            }
            info.Add((int)DebugDig.Digital_SPEEK, Digital_SPEEK_options);

            //Digital gain of analog_mic table
            byte[] Digital_MIC_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Digital_MIC]];
            Digital_MIC_options[0] = (byte)((int)diggebug_digitalmicgain.Value >> 8);
            Digital_MIC_options[1] = (byte)((int)diggebug_digitalmicgain.Value >> 0);
            if (info.ContainsKey((int)DebugDig.Digital_MIC))
            {
                info.Remove((int)DebugDig.Digital_MIC);
            }
            info.Add((int)DebugDig.Digital_MIC, Digital_MIC_options);

            //DMR Codeplug is closed, Codec : Codec_DMR_MOD_LEFT_GAIN
            byte[] Codec_DMR_MOD_LEFT_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_LEFT_GAIN]];
            // The codec group is hidden, yet these six one-byte entries are rewritten from their
            // controls on every save. The (byte) conversion of the decimal cannot overflow,
            // because each control's Maximum is 255.
            Codec_DMR_MOD_LEFT_GAIN_options[0] = (byte)diggebug_codecmodleftgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_LEFT_GAIN))
            {
                info.Remove((int)DebugDig.Codec_LEFT_GAIN);
            }
            info.Add((int)DebugDig.Codec_LEFT_GAIN, Codec_DMR_MOD_LEFT_GAIN_options);

            //DMR Codeplug is closed, Codec : Codec_DMR_MOD_RIGHT_GAIN
            byte[] Codec_DMR_MOD_RIGHT_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_RIGHT_GAIN]];
            Codec_DMR_MOD_RIGHT_GAIN_options[0] = (byte)diggebug_codecmodrightgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_RIGHT_GAIN))
            {
                info.Remove((int)DebugDig.Codec_RIGHT_GAIN);
            }
            info.Add((int)DebugDig.Codec_RIGHT_GAIN, Codec_DMR_MOD_RIGHT_GAIN_options);

            //DMR Codeplug is closed, Codec : Codec_DMR_DEMOD_GAIN
            byte[] Codec_DMR_DEMOD_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_DEMOD_GAIN]];
            Codec_DMR_DEMOD_GAIN_options[0] = (byte)diggebug_codecdemodgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_DEMOD_GAIN))
            {
                info.Remove((int)DebugDig.Codec_DEMOD_GAIN);
            }
            info.Add((int)DebugDig.Codec_DEMOD_GAIN, Codec_DMR_DEMOD_GAIN_options);

            //DMR Codeplug is closed, Codec : Codec_SPEAK_GAIN
            byte[] Codec_SPEAK_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_SPEAK_GAIN]];
            Codec_SPEAK_GAIN_options[0] = (byte)diggebug_codecspeakgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_SPEAK_GAIN))
            {
                info.Remove((int)DebugDig.Codec_SPEAK_GAIN);
            }
            info.Add((int)DebugDig.Codec_SPEAK_GAIN, Codec_SPEAK_GAIN_options);

            //DMR Codeplug is closed, Codec : Codec_MIC_GAIN
            byte[] Codec_MIC_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_MIC_GAIN]];
            Codec_MIC_GAIN_options[0] = (byte)diggebug_codecmicgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_MIC_GAIN))
            {
                info.Remove((int)DebugDig.Codec_MIC_GAIN);
            }
            info.Add((int)DebugDig.Codec_MIC_GAIN, Codec_MIC_GAIN_options);

            //DMR Codeplug is closed, Codec : Codec_MIC_AGC_GAIN
            byte[] Codec_MIC_AGC_GAIN_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.Codec_MIC_AGC_GAIN]];
            Codec_MIC_AGC_GAIN_options[0] = (byte)diggebug_codecmicagcgain.Value;
            if (info.ContainsKey((int)DebugDig.Codec_MIC_AGC_GAIN))
            {
                info.Remove((int)DebugDig.Codec_MIC_AGC_GAIN);
            }
            info.Add((int)DebugDig.Codec_MIC_AGC_GAIN, Codec_MIC_AGC_GAIN_options);

            //RF Timing 2
            byte[] RFTiming_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.RF_TIMING]];
            // Packs the four timing values in the same order DebugDMRInfo_SaveToView reads them,
            // so the table length for RF_TIMING must be at least 8.
            RFTiming_options[0] = (byte)((int)diggebug_rftimingoffset.Value >> 8);
            RFTiming_options[1] = (byte)((int)diggebug_rftimingoffset.Value & 0xff);
            RFTiming_options[2] = (byte)((int)diggebug_rftiminglength.Value >> 8);
            RFTiming_options[3] = (byte)((int)diggebug_rftiminglength.Value & 0xff);
            RFTiming_options[4] = (byte)((int)diggebug_37onoffset.Value >> 8);
            RFTiming_options[5] = (byte)((int)diggebug_37onoffset.Value & 0xff);
            RFTiming_options[6] = (byte)((int)diggebug_37offoffset.Value >> 8);
            RFTiming_options[7] = (byte)((int)diggebug_37offoffset.Value & 0xff);
            if (info.ContainsKey((int)DebugDig.RF_TIMING))
            {
                info.Remove((int)DebugDig.RF_TIMING);
            }
            info.Add((int)DebugDig.RF_TIMING, RFTiming_options);

            //DMR verify bytes
            byte[] DMRVerify_options = new byte[Cps.DebugDMRInfoLenTable[(int)DebugDig.DMR_VERIFY_NUM]];
            // One byte, kept within range by the control's Maximum of 255.
            DMRVerify_options[0] = (byte)diggebug_dmrverifynum.Value;
            if (info.ContainsKey((int)DebugDig.DMR_VERIFY_NUM))
            {
                info.Remove((int)DebugDig.DMR_VERIFY_NUM);
            }
            info.Add((int)DebugDig.DMR_VERIFY_NUM, DMRVerify_options);
        }
        #region IViewData 成员

        /// <summary>
        /// Public IViewData member that the constructor also calls once the controls exist.
        /// </summary>
        public void LoadLanguageText()
        {
            MultiLanguage.SetControlsText(this);
        }

        #endregion
    }
}
