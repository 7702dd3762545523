/*
 * Edits the radio's prompt-tone switches, two alarm-tone durations, indicator-light switches and
 * backlight mode, all stored in the shared Cps.CommonBaseInfo dictionary under OtherOperationTable
 * byte keys. When the form is shown, DataToView resets both combo boxes and decodes each stored
 * byte array into the controls. When the form is deactivated, ViewToData packs the controls into
 * new arrays and replaces the matching dictionary entries. The constructor translates texts and
 * shows or hides rows based on Cps.Radio_Func and Cps.Machine_num. Selecting mute disables the
 * tone checkboxes but keeps their values.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

namespace SerialTool
{
    /// <summary>
    /// 提示音
    /// </summary>
    public class BasicTone : WeifenLuo.WinFormsUI.Docking.DockContent, IViewData
    {
        private System.Windows.Forms.GroupBox groupBox1;
        /// <summary>
        /// Range 0..120 with a designer default of 6; saved as the single byte of
        /// P_LOWPWRSOUND_TIME.
        /// </summary>
        private System.Windows.Forms.NumericUpDown basictone_lowpwrsoundtime;
        private System.Windows.Forms.Label label13;
        /// <summary>
        /// Range 0..120 with a designer default of 3; saved as the single byte of P_UGSOUND_TIME.
        /// </summary>
        private System.Windows.Forms.NumericUpDown basictone_ugsoundtime;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.CheckBox basictone_lowpwrsound_en;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.CheckBox basictone_smsgrxoksound_en;
        private System.Windows.Forms.CheckBox basictone_smsgtxoksound_en;
        private System.Windows.Forms.CheckBox basictone_smsgtxfailsound_en;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.CheckBox basictone_trastoutsound_en;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.CheckBox basictone_chshsound_en;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.CheckBox basictone_pwronsound_en;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox basictone_keysound_en;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.CheckBox basictone_groupcallsound_en;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox basictone_indcall_sounden;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// Index 0 or 1 maps to bit 0x01 of the first P_SLIENCE_CTRL byte; changing it enables or
        /// disables the tone checkboxes.
        /// </summary>
        private System.Windows.Forms.ComboBox basictone_sliencectl;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Hidden by the designer and never shown here, yet its bit 0x20 is still loaded and saved.
        /// </summary>
        private System.Windows.Forms.CheckBox basictone_carrierled_en;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.CheckBox basictone_pwronled_en;
        private System.Windows.Forms.Label label19;
        /// <summary>
        /// Hidden unless Cps.Radio_Func is 1; saved as the second P_BACKLIGHT byte within 0..120.
        /// </summary>
        private System.Windows.Forms.NumericUpDown basictone_backlight_times;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label15;
        /// <summary>
        /// Hidden by the designer and never shown here, yet its bit 0x04 is still loaded and saved.
        /// </summary>
        private System.Windows.Forms.CheckBox basictone_scanled_en;
        private System.Windows.Forms.CheckBox basictone_chswitchled_en;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.CheckBox basictone_rxled_en;
        private System.Windows.Forms.CheckBox basictone_txled_en;
        private System.Windows.Forms.Label label22;
        /// <summary>
        /// The selected index (0..2) is stored directly as the first P_BACKLIGHT byte; hidden
        /// unless Cps.Radio_Func is 1.
        /// </summary>
        private System.Windows.Forms.ComboBox basictone_backlight_en;
        private System.Windows.Forms.CheckBox basictone_hangtimeled_en;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.CheckBox basictone_anacallsound_en;
        private System.Windows.Forms.CheckBox basictone_callendsound_en;
        private System.Windows.Forms.Label label24;
        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // The designer code never assigns components, so only the base class disposes the
            // child controls unless something else fills it.
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
		this.groupBox1 = new System.Windows.Forms.GroupBox();
		this.basictone_lowpwrsoundtime = new System.Windows.Forms.NumericUpDown();
		this.label13 = new System.Windows.Forms.Label();
		this.basictone_ugsoundtime = new System.Windows.Forms.NumericUpDown();
		this.label14 = new System.Windows.Forms.Label();
		this.basictone_lowpwrsound_en = new System.Windows.Forms.CheckBox();
		this.label12 = new System.Windows.Forms.Label();
		this.basictone_smsgrxoksound_en = new System.Windows.Forms.CheckBox();
		this.basictone_smsgtxoksound_en = new System.Windows.Forms.CheckBox();
		this.basictone_smsgtxfailsound_en = new System.Windows.Forms.CheckBox();
		this.label11 = new System.Windows.Forms.Label();
		this.label9 = new System.Windows.Forms.Label();
		this.basictone_trastoutsound_en = new System.Windows.Forms.CheckBox();
		this.label10 = new System.Windows.Forms.Label();
		this.label8 = new System.Windows.Forms.Label();
		this.label6 = new System.Windows.Forms.Label();
		this.basictone_chshsound_en = new System.Windows.Forms.CheckBox();
		this.label7 = new System.Windows.Forms.Label();
		this.basictone_pwronsound_en = new System.Windows.Forms.CheckBox();
		this.label5 = new System.Windows.Forms.Label();
		this.basictone_keysound_en = new System.Windows.Forms.CheckBox();
		this.label4 = new System.Windows.Forms.Label();
		this.basictone_groupcallsound_en = new System.Windows.Forms.CheckBox();
		this.label3 = new System.Windows.Forms.Label();
		this.basictone_callendsound_en = new System.Windows.Forms.CheckBox();
		this.basictone_anacallsound_en = new System.Windows.Forms.CheckBox();
		this.basictone_indcall_sounden = new System.Windows.Forms.CheckBox();
		this.label24 = new System.Windows.Forms.Label();
		this.label2 = new System.Windows.Forms.Label();
		this.basictone_sliencectl = new System.Windows.Forms.ComboBox();
		this.label1 = new System.Windows.Forms.Label();
		this.groupBox2 = new System.Windows.Forms.GroupBox();
		this.label22 = new System.Windows.Forms.Label();
		this.basictone_backlight_en = new System.Windows.Forms.ComboBox();
		this.basictone_hangtimeled_en = new System.Windows.Forms.CheckBox();
		this.basictone_carrierled_en = new System.Windows.Forms.CheckBox();
		this.label21 = new System.Windows.Forms.Label();
		this.label20 = new System.Windows.Forms.Label();
		this.basictone_pwronled_en = new System.Windows.Forms.CheckBox();
		this.label19 = new System.Windows.Forms.Label();
		this.basictone_backlight_times = new System.Windows.Forms.NumericUpDown();
		this.label23 = new System.Windows.Forms.Label();
		this.label17 = new System.Windows.Forms.Label();
		this.label15 = new System.Windows.Forms.Label();
		this.basictone_scanled_en = new System.Windows.Forms.CheckBox();
		this.basictone_chswitchled_en = new System.Windows.Forms.CheckBox();
		this.label16 = new System.Windows.Forms.Label();
		this.label18 = new System.Windows.Forms.Label();
		this.basictone_rxled_en = new System.Windows.Forms.CheckBox();
		this.basictone_txled_en = new System.Windows.Forms.CheckBox();
		this.groupBox1.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.basictone_lowpwrsoundtime)).BeginInit();
		((System.ComponentModel.ISupportInitialize)(this.basictone_ugsoundtime)).BeginInit();
		this.groupBox2.SuspendLayout();
		((System.ComponentModel.ISupportInitialize)(this.basictone_backlight_times)).BeginInit();
		this.SuspendLayout();
		// 
		// groupBox1
		// 
		this.groupBox1.Controls.Add(this.basictone_lowpwrsoundtime);
		this.groupBox1.Controls.Add(this.label13);
		this.groupBox1.Controls.Add(this.basictone_ugsoundtime);
		this.groupBox1.Controls.Add(this.label14);
		this.groupBox1.Controls.Add(this.basictone_lowpwrsound_en);
		this.groupBox1.Controls.Add(this.label12);
		this.groupBox1.Controls.Add(this.basictone_smsgrxoksound_en);
		this.groupBox1.Controls.Add(this.basictone_smsgtxoksound_en);
		this.groupBox1.Controls.Add(this.basictone_smsgtxfailsound_en);
		this.groupBox1.Controls.Add(this.label11);
		this.groupBox1.Controls.Add(this.label9);
		this.groupBox1.Controls.Add(this.basictone_trastoutsound_en);
		this.groupBox1.Controls.Add(this.label10);
		this.groupBox1.Controls.Add(this.label8);
		this.groupBox1.Controls.Add(this.label6);
		this.groupBox1.Controls.Add(this.basictone_chshsound_en);
		this.groupBox1.Controls.Add(this.label7);
		this.groupBox1.Controls.Add(this.basictone_pwronsound_en);
		this.groupBox1.Controls.Add(this.label5);
		this.groupBox1.Controls.Add(this.basictone_keysound_en);
		this.groupBox1.Controls.Add(this.label4);
		this.groupBox1.Controls.Add(this.basictone_groupcallsound_en);
		this.groupBox1.Controls.Add(this.label3);
		this.groupBox1.Controls.Add(this.basictone_callendsound_en);
		this.groupBox1.Controls.Add(this.basictone_anacallsound_en);
		this.groupBox1.Controls.Add(this.basictone_indcall_sounden);
		this.groupBox1.Controls.Add(this.label24);
		this.groupBox1.Controls.Add(this.label2);
		this.groupBox1.Controls.Add(this.basictone_sliencectl);
		this.groupBox1.Controls.Add(this.label1);
		this.groupBox1.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.groupBox1.Location = new System.Drawing.Point(30, 45);
		this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.groupBox1.Name = "groupBox1";
		this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.groupBox1.Size = new System.Drawing.Size(635, 592);
		this.groupBox1.TabIndex = 3;
		this.groupBox1.TabStop = false;
		this.groupBox1.Text = "提示音";
		// 
		// basictone_lowpwrsoundtime
		// 
		this.basictone_lowpwrsoundtime.Location = new System.Drawing.Point(453, 496);
		this.basictone_lowpwrsoundtime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_lowpwrsoundtime.Maximum = new decimal(new int[] {
		120,
		0,
		0,
		0});
		this.basictone_lowpwrsoundtime.Name = "basictone_lowpwrsoundtime";
		this.basictone_lowpwrsoundtime.Size = new System.Drawing.Size(166, 23);
		this.basictone_lowpwrsoundtime.TabIndex = 89;
		this.basictone_lowpwrsoundtime.Value = new decimal(new int[] {
		6,
		0,
		0,
		0});
		// 
		// label13
		// 
		this.label13.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label13.Location = new System.Drawing.Point(115, 499);
		this.label13.Name = "label13";
		this.label13.Size = new System.Drawing.Size(334, 22);
		this.label13.TabIndex = 88;
		this.label13.Text = "低电报警提示音时间[秒]：";
		this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_ugsoundtime
		// 
		this.basictone_ugsoundtime.Location = new System.Drawing.Point(454, 540);
		this.basictone_ugsoundtime.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_ugsoundtime.Maximum = new decimal(new int[] {
		120,
		0,
		0,
		0});
		this.basictone_ugsoundtime.Name = "basictone_ugsoundtime";
		this.basictone_ugsoundtime.Size = new System.Drawing.Size(166, 23);
		this.basictone_ugsoundtime.TabIndex = 87;
		this.basictone_ugsoundtime.Value = new decimal(new int[] {
		3,
		0,
		0,
		0});
		// 
		// label14
		// 
		this.label14.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label14.Location = new System.Drawing.Point(197, 544);
		this.label14.Name = "label14";
		this.label14.Size = new System.Drawing.Size(253, 19);
		this.label14.TabIndex = 86;
		this.label14.Text = "远程报警提示音时间[秒]：";
		this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_lowpwrsound_en
		// 
		this.basictone_lowpwrsound_en.AutoSize = true;
		this.basictone_lowpwrsound_en.Location = new System.Drawing.Point(454, 460);
		this.basictone_lowpwrsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_lowpwrsound_en.Name = "basictone_lowpwrsound_en";
		this.basictone_lowpwrsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_lowpwrsound_en.TabIndex = 85;
		this.basictone_lowpwrsound_en.UseVisualStyleBackColor = true;
		// 
		// label12
		// 
		this.label12.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label12.Location = new System.Drawing.Point(151, 461);
		this.label12.Name = "label12";
		this.label12.Size = new System.Drawing.Size(299, 19);
		this.label12.TabIndex = 84;
		this.label12.Text = "低电报警提示音：";
		this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_smsgrxoksound_en
		// 
		this.basictone_smsgrxoksound_en.AutoSize = true;
		this.basictone_smsgrxoksound_en.Location = new System.Drawing.Point(454, 424);
		this.basictone_smsgrxoksound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_smsgrxoksound_en.Name = "basictone_smsgrxoksound_en";
		this.basictone_smsgrxoksound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_smsgrxoksound_en.TabIndex = 74;
		this.basictone_smsgrxoksound_en.UseVisualStyleBackColor = true;
		// 
		// basictone_smsgtxoksound_en
		// 
		this.basictone_smsgtxoksound_en.AutoSize = true;
		this.basictone_smsgtxoksound_en.Location = new System.Drawing.Point(454, 351);
		this.basictone_smsgtxoksound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_smsgtxoksound_en.Name = "basictone_smsgtxoksound_en";
		this.basictone_smsgtxoksound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_smsgtxoksound_en.TabIndex = 66;
		this.basictone_smsgtxoksound_en.UseVisualStyleBackColor = true;
		// 
		// basictone_smsgtxfailsound_en
		// 
		this.basictone_smsgtxfailsound_en.AutoSize = true;
		this.basictone_smsgtxfailsound_en.Location = new System.Drawing.Point(454, 388);
		this.basictone_smsgtxfailsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_smsgtxfailsound_en.Name = "basictone_smsgtxfailsound_en";
		this.basictone_smsgtxfailsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_smsgtxfailsound_en.TabIndex = 76;
		this.basictone_smsgtxfailsound_en.UseVisualStyleBackColor = true;
		// 
		// label11
		// 
		this.label11.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label11.Location = new System.Drawing.Point(141, 424);
		this.label11.Name = "label11";
		this.label11.Size = new System.Drawing.Size(309, 19);
		this.label11.TabIndex = 77;
		this.label11.Text = "短消息接收成功提示音：";
		this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label9
		// 
		this.label9.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label9.Location = new System.Drawing.Point(9, 350);
		this.label9.Name = "label9";
		this.label9.Size = new System.Drawing.Size(442, 21);
		this.label9.TabIndex = 67;
		this.label9.Text = "短消息发送成功提示音：";
		this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_trastoutsound_en
		// 
		this.basictone_trastoutsound_en.AutoSize = true;
		this.basictone_trastoutsound_en.Location = new System.Drawing.Point(454, 315);
		this.basictone_trastoutsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_trastoutsound_en.Name = "basictone_trastoutsound_en";
		this.basictone_trastoutsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_trastoutsound_en.TabIndex = 83;
		this.basictone_trastoutsound_en.UseVisualStyleBackColor = true;
		// 
		// label10
		// 
		this.label10.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label10.Location = new System.Drawing.Point(121, 388);
		this.label10.Name = "label10";
		this.label10.Size = new System.Drawing.Size(330, 18);
		this.label10.TabIndex = 75;
		this.label10.Text = "短消息发送失败提示音：";
		this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label8
		// 
		this.label8.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label8.Location = new System.Drawing.Point(118, 314);
		this.label8.Name = "label8";
		this.label8.Size = new System.Drawing.Size(332, 19);
		this.label8.TabIndex = 82;
		this.label8.Text = "禁发提示音：";
		this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label6
		// 
		this.label6.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label6.Location = new System.Drawing.Point(195, 242);
		this.label6.Name = "label6";
		this.label6.Size = new System.Drawing.Size(255, 19);
		this.label6.TabIndex = 81;
		this.label6.Text = "开机提示音：";
		this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_chshsound_en
		// 
		this.basictone_chshsound_en.AutoSize = true;
		this.basictone_chshsound_en.Location = new System.Drawing.Point(454, 279);
		this.basictone_chshsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_chshsound_en.Name = "basictone_chshsound_en";
		this.basictone_chshsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_chshsound_en.TabIndex = 80;
		this.basictone_chshsound_en.UseVisualStyleBackColor = true;
		// 
		// label7
		// 
		this.label7.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label7.Location = new System.Drawing.Point(138, 279);
		this.label7.Name = "label7";
		this.label7.Size = new System.Drawing.Size(312, 19);
		this.label7.TabIndex = 73;
		this.label7.Text = "信道切换提示音：";
		this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_pwronsound_en
		// 
		this.basictone_pwronsound_en.AutoSize = true;
		this.basictone_pwronsound_en.Location = new System.Drawing.Point(454, 242);
		this.basictone_pwronsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_pwronsound_en.Name = "basictone_pwronsound_en";
		this.basictone_pwronsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_pwronsound_en.TabIndex = 72;
		this.basictone_pwronsound_en.UseVisualStyleBackColor = true;
		// 
		// label5
		// 
		this.label5.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label5.Location = new System.Drawing.Point(144, 208);
		this.label5.Name = "label5";
		this.label5.Size = new System.Drawing.Size(306, 19);
		this.label5.TabIndex = 71;
		this.label5.Text = "按键提示音：";
		this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_keysound_en
		// 
		this.basictone_keysound_en.AutoSize = true;
		this.basictone_keysound_en.Location = new System.Drawing.Point(454, 206);
		this.basictone_keysound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_keysound_en.Name = "basictone_keysound_en";
		this.basictone_keysound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_keysound_en.TabIndex = 70;
		this.basictone_keysound_en.UseVisualStyleBackColor = true;
		// 
		// label4
		// 
		this.label4.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label4.Location = new System.Drawing.Point(149, 116);
		this.label4.Name = "label4";
		this.label4.Size = new System.Drawing.Size(302, 19);
		this.label4.TabIndex = 69;
		this.label4.Text = "数字组呼提示音：";
		this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_groupcallsound_en
		// 
		this.basictone_groupcallsound_en.AutoSize = true;
		this.basictone_groupcallsound_en.Location = new System.Drawing.Point(455, 116);
		this.basictone_groupcallsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_groupcallsound_en.Name = "basictone_groupcallsound_en";
		this.basictone_groupcallsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_groupcallsound_en.TabIndex = 68;
		this.basictone_groupcallsound_en.UseVisualStyleBackColor = true;
		// 
		// label3
		// 
		this.label3.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label3.Location = new System.Drawing.Point(152, 82);
		this.label3.Name = "label3";
		this.label3.Size = new System.Drawing.Size(299, 19);
		this.label3.TabIndex = 65;
		this.label3.Text = "数字个呼提示音：";
		this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_callendsound_en
		// 
		this.basictone_callendsound_en.AutoSize = true;
		this.basictone_callendsound_en.Location = new System.Drawing.Point(454, 175);
		this.basictone_callendsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_callendsound_en.Name = "basictone_callendsound_en";
		this.basictone_callendsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_callendsound_en.TabIndex = 64;
		this.basictone_callendsound_en.UseVisualStyleBackColor = true;
		// 
		// basictone_anacallsound_en
		// 
		this.basictone_anacallsound_en.AutoSize = true;
		this.basictone_anacallsound_en.Location = new System.Drawing.Point(455, 146);
		this.basictone_anacallsound_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_anacallsound_en.Name = "basictone_anacallsound_en";
		this.basictone_anacallsound_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_anacallsound_en.TabIndex = 64;
		this.basictone_anacallsound_en.UseVisualStyleBackColor = true;
		// 
		// basictone_indcall_sounden
		// 
		this.basictone_indcall_sounden.AutoSize = true;
		this.basictone_indcall_sounden.Location = new System.Drawing.Point(455, 82);
		this.basictone_indcall_sounden.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_indcall_sounden.Name = "basictone_indcall_sounden";
		this.basictone_indcall_sounden.Size = new System.Drawing.Size(15, 14);
		this.basictone_indcall_sounden.TabIndex = 64;
		this.basictone_indcall_sounden.UseVisualStyleBackColor = true;
		// 
		// label24
		// 
		this.label24.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label24.Location = new System.Drawing.Point(147, 174);
		this.label24.Name = "label24";
		this.label24.Size = new System.Drawing.Size(304, 19);
		this.label24.TabIndex = 61;
		this.label24.Text = "呼叫结束提示音：";
		this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label2
		// 
		this.label2.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label2.Location = new System.Drawing.Point(139, 145);
		this.label2.Name = "label2";
		this.label2.Size = new System.Drawing.Size(312, 19);
		this.label2.TabIndex = 61;
		this.label2.Text = "模拟呼叫提示音：";
		this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_sliencectl
		// 
		this.basictone_sliencectl.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.basictone_sliencectl.Font = new System.Drawing.Font("SimSun-ExtB", 10.50F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.basictone_sliencectl.FormattingEnabled = true;
		this.basictone_sliencectl.Items.AddRange(new object[] {
		"静音关",
		"静音开"});
		this.basictone_sliencectl.Location = new System.Drawing.Point(453, 46);
		this.basictone_sliencectl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_sliencectl.Name = "basictone_sliencectl";
		this.basictone_sliencectl.Size = new System.Drawing.Size(165, 22);
		this.basictone_sliencectl.TabIndex = 59;
		this.basictone_sliencectl.SelectedIndexChanged += new System.EventHandler(this.basictone_sliencectl_SelectedIndexChanged);
		// 
		// label1
		// 
		this.label1.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label1.Location = new System.Drawing.Point(196, 46);
		this.label1.Name = "label1";
		this.label1.Size = new System.Drawing.Size(255, 19);
		this.label1.TabIndex = 58;
		this.label1.Text = "对讲机静音：";
		this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// groupBox2
		// 
		this.groupBox2.Controls.Add(this.label22);
		this.groupBox2.Controls.Add(this.basictone_backlight_en);
		this.groupBox2.Controls.Add(this.basictone_hangtimeled_en);
		this.groupBox2.Controls.Add(this.basictone_carrierled_en);
		this.groupBox2.Controls.Add(this.label21);
		this.groupBox2.Controls.Add(this.label20);
		this.groupBox2.Controls.Add(this.basictone_pwronled_en);
		this.groupBox2.Controls.Add(this.label19);
		this.groupBox2.Controls.Add(this.basictone_backlight_times);
		this.groupBox2.Controls.Add(this.label23);
		this.groupBox2.Controls.Add(this.label17);
		this.groupBox2.Controls.Add(this.label15);
		this.groupBox2.Controls.Add(this.basictone_scanled_en);
		this.groupBox2.Controls.Add(this.basictone_chswitchled_en);
		this.groupBox2.Controls.Add(this.label16);
		this.groupBox2.Controls.Add(this.label18);
		this.groupBox2.Controls.Add(this.basictone_rxled_en);
		this.groupBox2.Controls.Add(this.basictone_txled_en);
		this.groupBox2.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
		this.groupBox2.Location = new System.Drawing.Point(684, 44);
		this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.groupBox2.Name = "groupBox2";
		this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.groupBox2.Size = new System.Drawing.Size(407, 334);
		this.groupBox2.TabIndex = 4;
		this.groupBox2.TabStop = false;
		this.groupBox2.Text = "指示灯/背光灯";
		// 
		// label22
		// 
		this.label22.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label22.Location = new System.Drawing.Point(84, 245);
		this.label22.Name = "label22";
		this.label22.Size = new System.Drawing.Size(185, 25);
		this.label22.TabIndex = 90;
		this.label22.Text = "背光灯：";
		this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label22.Visible = false;
		// 
		// basictone_backlight_en
		// 
		this.basictone_backlight_en.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
		this.basictone_backlight_en.FormattingEnabled = true;
		this.basictone_backlight_en.Items.AddRange(new object[] {
		"关闭",
		"开启",
		"定时"});
		this.basictone_backlight_en.Location = new System.Drawing.Point(273, 246);
		this.basictone_backlight_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_backlight_en.Name = "basictone_backlight_en";
		this.basictone_backlight_en.Size = new System.Drawing.Size(116, 20);
		this.basictone_backlight_en.TabIndex = 89;
		this.basictone_backlight_en.Visible = false;
		// 
		// basictone_hangtimeled_en
		// 
		this.basictone_hangtimeled_en.AutoSize = true;
		this.basictone_hangtimeled_en.Location = new System.Drawing.Point(276, 146);
		this.basictone_hangtimeled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_hangtimeled_en.Name = "basictone_hangtimeled_en";
		this.basictone_hangtimeled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_hangtimeled_en.TabIndex = 87;
		this.basictone_hangtimeled_en.UseVisualStyleBackColor = true;
		// 
		// basictone_carrierled_en
		// 
		this.basictone_carrierled_en.AutoSize = true;
		this.basictone_carrierled_en.Location = new System.Drawing.Point(276, 201);
		this.basictone_carrierled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_carrierled_en.Name = "basictone_carrierled_en";
		this.basictone_carrierled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_carrierled_en.TabIndex = 87;
		this.basictone_carrierled_en.UseVisualStyleBackColor = true;
		this.basictone_carrierled_en.Visible = false;
		// 
		// label21
		// 
		this.label21.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label21.Location = new System.Drawing.Point(12, 145);
		this.label21.Name = "label21";
		this.label21.Size = new System.Drawing.Size(258, 19);
		this.label21.TabIndex = 88;
		this.label21.Text = "呼叫挂起指示灯：";
		this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label20
		// 
		this.label20.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label20.Location = new System.Drawing.Point(36, 200);
		this.label20.Name = "label20";
		this.label20.Size = new System.Drawing.Size(234, 19);
		this.label20.TabIndex = 88;
		this.label20.Text = "载波指示灯：";
		this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label20.Visible = false;
		// 
		// basictone_pwronled_en
		// 
		this.basictone_pwronled_en.AutoSize = true;
		this.basictone_pwronled_en.Location = new System.Drawing.Point(276, 119);
		this.basictone_pwronled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_pwronled_en.Name = "basictone_pwronled_en";
		this.basictone_pwronled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_pwronled_en.TabIndex = 85;
		this.basictone_pwronled_en.UseVisualStyleBackColor = true;
		// 
		// label19
		// 
		this.label19.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label19.Location = new System.Drawing.Point(30, 118);
		this.label19.Name = "label19";
		this.label19.Size = new System.Drawing.Size(240, 19);
		this.label19.TabIndex = 86;
		this.label19.Text = "开机指示灯：";
		this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_backlight_times
		// 
		this.basictone_backlight_times.Location = new System.Drawing.Point(273, 281);
		this.basictone_backlight_times.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_backlight_times.Maximum = new decimal(new int[] {
		120,
		0,
		0,
		0});
		this.basictone_backlight_times.Name = "basictone_backlight_times";
		this.basictone_backlight_times.Size = new System.Drawing.Size(117, 23);
		this.basictone_backlight_times.TabIndex = 84;
		this.basictone_backlight_times.Visible = false;
		// 
		// label23
		// 
		this.label23.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label23.Location = new System.Drawing.Point(89, 285);
		this.label23.Name = "label23";
		this.label23.Size = new System.Drawing.Size(181, 19);
		this.label23.TabIndex = 83;
		this.label23.Text = "背光灯时间[秒]：";
		this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label23.Visible = false;
		// 
		// label17
		// 
		this.label17.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label17.Location = new System.Drawing.Point(9, 172);
		this.label17.Name = "label17";
		this.label17.Size = new System.Drawing.Size(261, 19);
		this.label17.TabIndex = 81;
		this.label17.Text = "扫描状态指示灯：";
		this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		this.label17.Visible = false;
		// 
		// label15
		// 
		this.label15.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label15.Location = new System.Drawing.Point(49, 35);
		this.label15.Name = "label15";
		this.label15.Size = new System.Drawing.Size(221, 19);
		this.label15.TabIndex = 77;
		this.label15.Text = "发射指示灯：";
		this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_scanled_en
		// 
		this.basictone_scanled_en.AutoSize = true;
		this.basictone_scanled_en.Location = new System.Drawing.Point(276, 174);
		this.basictone_scanled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_scanled_en.Name = "basictone_scanled_en";
		this.basictone_scanled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_scanled_en.TabIndex = 80;
		this.basictone_scanled_en.UseVisualStyleBackColor = true;
		this.basictone_scanled_en.Visible = false;
		// 
		// basictone_chswitchled_en
		// 
		this.basictone_chswitchled_en.AutoSize = true;
		this.basictone_chswitchled_en.Location = new System.Drawing.Point(276, 91);
		this.basictone_chswitchled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_chswitchled_en.Name = "basictone_chswitchled_en";
		this.basictone_chswitchled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_chswitchled_en.TabIndex = 74;
		this.basictone_chswitchled_en.UseVisualStyleBackColor = true;
		// 
		// label16
		// 
		this.label16.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label16.Location = new System.Drawing.Point(52, 62);
		this.label16.Name = "label16";
		this.label16.Size = new System.Drawing.Size(218, 19);
		this.label16.TabIndex = 79;
		this.label16.Text = "接收指示灯：";
		this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// label18
		// 
		this.label18.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.label18.Location = new System.Drawing.Point(6, 90);
		this.label18.Name = "label18";
		this.label18.Size = new System.Drawing.Size(264, 19);
		this.label18.TabIndex = 75;
		this.label18.Text = "信道切换指示灯：";
		this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
		// 
		// basictone_rxled_en
		// 
		this.basictone_rxled_en.AutoSize = true;
		this.basictone_rxled_en.Location = new System.Drawing.Point(276, 64);
		this.basictone_rxled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_rxled_en.Name = "basictone_rxled_en";
		this.basictone_rxled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_rxled_en.TabIndex = 78;
		this.basictone_rxled_en.UseVisualStyleBackColor = true;
		// 
		// basictone_txled_en
		// 
		this.basictone_txled_en.AutoSize = true;
		this.basictone_txled_en.Location = new System.Drawing.Point(276, 36);
		this.basictone_txled_en.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.basictone_txled_en.Name = "basictone_txled_en";
		this.basictone_txled_en.Size = new System.Drawing.Size(15, 14);
		this.basictone_txled_en.TabIndex = 76;
		this.basictone_txled_en.UseVisualStyleBackColor = true;
		// 
		// BasicTone
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.AutoScroll = true;
		this.ClientSize = new System.Drawing.Size(1101, 702);
		this.Controls.Add(this.groupBox2);
		this.Controls.Add(this.groupBox1);
		this.Font = new System.Drawing.Font("Segoe UI Symbol", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
		this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
		this.Name = "BasicTone";
		this.Text = "Tone";
		this.Deactivate += new System.EventHandler(this.BasicTone_Deactivate);
		this.Shown += new System.EventHandler(this.BasicTone_Shown);
		this.groupBox1.ResumeLayout(false);
		this.groupBox1.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.basictone_lowpwrsoundtime)).EndInit();
		((System.ComponentModel.ISupportInitialize)(this.basictone_ugsoundtime)).EndInit();
		this.groupBox2.ResumeLayout(false);
		this.groupBox2.PerformLayout();
		((System.ComponentModel.ISupportInitialize)(this.basictone_backlight_times)).EndInit();
		this.ResumeLayout(false);

        }
        #endregion
    /// <summary>
    /// Checked by Dispose; InitializeComponent leaves it null.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// InitializeComponent must run before LoadLanguageText, because that method replaces combo
        /// items by index and would fail on empty item lists.
        /// </summary>
        public BasicTone()
        {
            InitializeComponent();
            LoadLanguageText();

            // Backlight rows start hidden, but their values are still loaded and saved whatever
            // this flag is.
            if (Cps.Radio_Func == 1)
            {
                label22.Visible = true;
                label23.Visible = true;
                basictone_backlight_en.Visible = true;
                basictone_backlight_times.Visible = true;
            }
            // PH300 and PH310 hide the SMS-received row; RadioTone_ViewToSave also skips its bit
            // for these two models.
            if (Cps.Machine_num == "PH300" || Cps.Machine_num == "PH310")
            {
                label11.Visible = false;
                basictone_smsgrxoksound_en.Visible = false;
            }
            else
            {
                label11.Visible = true;
                basictone_smsgrxoksound_en.Visible = true;
            }
            // PH300 also hides both SMS-send rows, but bits 0x02 and 0x08 are still packed from
            // these hidden checkboxes.
            if (Cps.Machine_num == "PH300")
            {
                label9.Visible = false;
                label10.Visible = false;
                basictone_smsgtxoksound_en.Visible = false;
                basictone_smsgtxfailsound_en.Visible = false;
            }
        }
        /// <summary>
        /// Each key is optional: a missing entry leaves its controls as they were. The
        /// P_SLIENCE_CTRL array must hold at least two bytes and P_BACKLIGHT two, or indexing
        /// throws. Example: a first byte of 0x23 selects mute on (0x01) and checks individual call
        /// (0x02) and power-on (0x20); the other five flags in that byte clear.
        /// </summary>
        private void RadioTone_SaveToView(Dictionary<byte, byte[]> info)
        {
            byte[] view = new byte[0];
            bool result = false;
            result = info.TryGetValue((byte)OtherOperationTable.P_SLIENCE_CTRL, out view);
            if (result)
            {
                basictone_sliencectl.SelectedIndex = (view[0] & 0x01) > 0 ? 1 : 0;
                basictone_indcall_sounden.Checked = (view[0] & 0x02) > 0;
                basictone_groupcallsound_en.Checked = (view[0] & 0x04) > 0;
                basictone_anacallsound_en.Checked = (view[0] & 0x08) > 0;
                basictone_keysound_en.Checked = (view[0] & 0x10) > 0;
                basictone_pwronsound_en.Checked = (view[0] & 0x20) > 0;
                basictone_chshsound_en.Checked = (view[0] & 0x40) > 0;
                basictone_trastoutsound_en.Checked = (view[0] & 0x80) > 0;

                // Bit 0x04 is SMS-received and 0x08 is SMS-send-failure, the reverse of the visual
                // row order; RadioTone_ViewToSave uses the same bit positions.
                basictone_lowpwrsound_en.Checked = (view[1] & 0x01) > 0;
                basictone_smsgtxoksound_en.Checked = (view[1] & 0x02) > 0;
                basictone_smsgtxfailsound_en.Checked = (view[1] & 0x08) > 0;
                basictone_smsgrxoksound_en.Checked = (view[1] & 0x04) > 0;
                basictone_callendsound_en.Checked = (view[1] & 0x10) > 0;
            }

            result = info.TryGetValue((byte)OtherOperationTable.P_LOWPWRSOUND_TIME, out view);
            if (result)
            {
                // NumericUpDown throws ArgumentOutOfRangeException for a stored byte above its
                // Maximum of 120.
                basictone_lowpwrsoundtime.Value = view[0];
            }

            result = info.TryGetValue((byte)OtherOperationTable.P_UGSOUND_TIME, out view);
            if (result)
            {
                basictone_ugsoundtime.Value = view[0];
            }
            result = info.TryGetValue((byte)OtherOperationTable.P_LED_CTRL, out view);
            if (result)
            {
                basictone_txled_en.Checked = (view[0] & 0x01) > 0;
                basictone_rxled_en.Checked = (view[0] & 0x02) > 0;
                basictone_scanled_en.Checked = (view[0] & 0x04) > 0;
                basictone_chswitchled_en.Checked = (view[0] & 0x08) > 0;
                basictone_pwronled_en.Checked = (view[0] & 0x10) > 0;
                basictone_carrierled_en.Checked = (view[0] & 0x20) > 0;
                basictone_hangtimeled_en.Checked = (view[0] & 0x40) > 0;
            }
            result = info.TryGetValue((byte)OtherOperationTable.P_BACKLIGHT, out view);
            if (result)
            {
                // A stored value above 2 throws, because the list holds only three items.
                basictone_backlight_en.SelectedIndex = view[0];
                basictone_backlight_times.Value = view[1];
            }
        }

        /// <summary>
        /// Each array is allocated at the length given in Cps.CommonBaseInfoLenTable, so any bytes
        /// beyond those written here stay zero. The bit layout mirrors RadioTone_SaveToView, so
        /// saving and then loading round-trips every visible and hidden flag, apart from the model
        /// exception below.
        /// </summary>
        private void RadioTone_ViewToSave(Dictionary<byte, byte[]> info)
        {

            byte[] view = new byte[Cps.CommonBaseInfoLenTable[(int)OtherOperationTable.P_SLIENCE_CTRL]];
            view[0] = 0x00;
            view[0] |= (byte)(basictone_sliencectl.SelectedIndex > 0 ? 0x01 : 0x00);
            view[0] |= (byte)(basictone_indcall_sounden.Checked ? 0x02 : 0x00);
            view[0] |= (byte)(basictone_groupcallsound_en.Checked ? 0x04 : 0x00);
            view[0] |= (byte)(basictone_anacallsound_en.Checked ? 0x08 : 0x00);
            view[0] |= (byte)(basictone_keysound_en.Checked ? 0x10 : 0x00);
            view[0] |= (byte)(basictone_pwronsound_en.Checked ? 0x20 : 0x00);
            view[0] |= (byte)(basictone_chshsound_en.Checked ? 0x40 : 0x00);
            view[0] |= (byte)(basictone_trastoutsound_en.Checked ? 0x80 : 0x00);

            view[1] = 0x00;
            view[1] |= (byte)(basictone_lowpwrsound_en.Checked ? 0x01 : 0x00);
            view[1] |= (byte)(basictone_smsgtxoksound_en.Checked ? 0x02 : 0x00);
            view[1] |= (byte)(basictone_smsgtxfailsound_en.Checked ? 0x08 : 0x00);
            view[1] |= (byte)(basictone_callendsound_en.Checked ? 0x10 : 0x00);
            // On PH300 and PH310, bit 0x04 is always saved clear, even if a loaded value had it
            // set.
            if (Cps.Machine_num == "PH300" || Cps.Machine_num == "PH310")
            {
            }
            else
            {
                view[1] |= (byte)(basictone_smsgrxoksound_en.Checked ? 0x04 : 0x00);
            }

            // Removing first lets Add replace the entry; Add alone throws ArgumentException when
            // the key already exists.
            if (info.ContainsKey((byte)OtherOperationTable.P_SLIENCE_CTRL))
                info.Remove((byte)OtherOperationTable.P_SLIENCE_CTRL);
            info.Add((byte)OtherOperationTable.P_SLIENCE_CTRL, view);

            byte[] lowPwrSoundTime = new byte[Cps.CommonBaseInfoLenTable[(int)OtherOperationTable.P_LOWPWRSOUND_TIME]];
            // The spinner is capped at 120, so the decimal-to-byte cast cannot overflow.
            lowPwrSoundTime[0] = (byte)basictone_lowpwrsoundtime.Value;
            if (info.ContainsKey((byte)OtherOperationTable.P_LOWPWRSOUND_TIME))
                info.Remove((byte)OtherOperationTable.P_LOWPWRSOUND_TIME);
            info.Add((byte)OtherOperationTable.P_LOWPWRSOUND_TIME, lowPwrSoundTime);

            byte[] ugSoundTime = new byte[Cps.CommonBaseInfoLenTable[(int)OtherOperationTable.P_UGSOUND_TIME]];
            ugSoundTime[0] = (byte)basictone_ugsoundtime.Value;
            if (info.ContainsKey((byte)OtherOperationTable.P_UGSOUND_TIME))
                info.Remove((byte)OtherOperationTable.P_UGSOUND_TIME);
            info.Add((byte)OtherOperationTable.P_UGSOUND_TIME, ugSoundTime);

            byte[] led = new byte[Cps.CommonBaseInfoLenTable[(int)OtherOperationTable.P_LED_CTRL]];
            led[0] = 0x00;
            led[0] |= (byte)(basictone_txled_en.Checked ? 0x01 : 0x00);
            led[0] |= (byte)(basictone_rxled_en.Checked ? 0x02 : 0x00);
            led[0] |= (byte)(basictone_scanled_en.Checked ? 0x04 : 0x00);
            led[0] |= (byte)(basictone_chswitchled_en.Checked ? 0x08 : 0x00);
            led[0] |= (byte)(basictone_pwronled_en.Checked ? 0x10 : 0x00);
            led[0] |= (byte)(basictone_carrierled_en.Checked ? 0x20 : 0x00);
            led[0] |= (byte)(basictone_hangtimeled_en.Checked ? 0x40 : 0x00);
            if (info.ContainsKey((byte)OtherOperationTable.P_LED_CTRL))
                info.Remove((byte)OtherOperationTable.P_LED_CTRL);
            info.Add((byte)OtherOperationTable.P_LED_CTRL, led);

            byte[] backlight = new byte[Cps.CommonBaseInfoLenTable[(int)OtherOperationTable.P_BACKLIGHT]];
            // DataToView sets this index to 0 before loading, so it is not -1 here once the form
            // has been shown; -1 would become 255 under the default unchecked cast.
            backlight[0] = (byte)basictone_backlight_en.SelectedIndex;
            backlight[1] = (byte)basictone_backlight_times.Value;
            if (info.ContainsKey((byte)OtherOperationTable.P_BACKLIGHT))
                info.Remove((byte)OtherOperationTable.P_BACKLIGHT);
            info.Add((byte)OtherOperationTable.P_BACKLIGHT, backlight);
        }
        /// <summary>
        /// 数据到界面
        /// </summary>
        public void DataToView()
        {
            // The defaults give the combos a valid index when a key is missing. If the index
            // changes, the mute handler fires and re-enables the tone checkboxes before the stored
            // flags are applied.
            basictone_sliencectl.SelectedIndex = 0;
            basictone_backlight_en.SelectedIndex = 0;
            RadioTone_SaveToView(Cps.CommonBaseInfo);
        }
        /// <summary>
        /// 界面到数据
        /// </summary>
        public void ViewToData()
        {
            // Overwrites all five entries in the shared dictionary with the current control
            // states.
            RadioTone_ViewToSave(Cps.CommonBaseInfo);
        }

        /// <summary>
        /// Loads the stored values into the controls when the form is first displayed.
        /// </summary>
        private void BasicTone_Shown(object sender, EventArgs e)
        {
            DataToView();
        }

        /// <summary>
        /// Saving on every loss of activation pushes edits into the shared dictionary as soon as
        /// focus moves elsewhere.
        /// </summary>
        private void BasicTone_Deactivate(object sender, EventArgs e)
        {
            ViewToData();
        }
        /// <summary>
        /// 语言切换
        /// </summary>
        public void LoadLanguageText()
        {
            // Combo items are replaced by position, using the Chinese designer texts as lookup
            // keys. The designer item order (off/on; off/on/timed) must stay aligned with the
            // stored indexes.
            MultiLanguage.SetControlsText(this);
            basictone_sliencectl.Items[1] = MultiLanguage.multiStrings["静音开"];
            basictone_sliencectl.Items[0] = MultiLanguage.multiStrings["静音关"];
            basictone_backlight_en.Items[0] = MultiLanguage.multiStrings["关闭"];
            basictone_backlight_en.Items[1] = MultiLanguage.multiStrings["开启"];
            basictone_backlight_en.Items[2] = MultiLanguage.multiStrings["定时"];
        }

        /// <summary>
        /// Index 0 (mute off) enables all twelve tone checkboxes; any other index disables them.
        /// Checked states are kept and still saved, and the two alarm-time spinners are not
        /// affected.
        /// </summary>
        private void basictone_sliencectl_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (basictone_sliencectl.SelectedIndex == 0)
            {
                basictone_indcall_sounden.Enabled = true;
                basictone_groupcallsound_en.Enabled = true;
                basictone_anacallsound_en.Enabled = true;
                basictone_keysound_en.Enabled = true;
                basictone_pwronsound_en.Enabled = true;
                basictone_chshsound_en.Enabled = true;
                basictone_trastoutsound_en.Enabled = true;
                basictone_lowpwrsound_en.Enabled = true;
                basictone_smsgtxoksound_en.Enabled = true;
                basictone_smsgtxfailsound_en.Enabled = true;
                basictone_smsgrxoksound_en.Enabled = true;
                basictone_callendsound_en.Enabled = true;    
            }
            else
            {
                basictone_indcall_sounden.Enabled = false;
                basictone_groupcallsound_en.Enabled = false;
                basictone_anacallsound_en.Enabled = false;
                basictone_keysound_en.Enabled = false;
                basictone_pwronsound_en.Enabled = false;
                basictone_chshsound_en.Enabled = false;
                basictone_trastoutsound_en.Enabled = false;
                basictone_lowpwrsound_en.Enabled = false;
                basictone_smsgtxoksound_en.Enabled = false;
                basictone_smsgtxfailsound_en.Enabled = false;
                basictone_smsgrxoksound_en.Enabled = false;
                basictone_callendsound_en.Enabled = false;   
            }
        }
    }
}
