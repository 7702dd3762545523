/*
 * Changes the radio's password through the dialog the menu opens, reads it back from the device,
 * and builds a write frame directly. Message boxes are caught by Ui.Answering, which also hands
 * the password dialog to ChangePassword's callback on each timer tick.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace SerialTool.Tests
{
    public class PasswordTests
    {
        /// <summary>
        /// Opens 修改密码 from Main's menu, enters the two passwords and presses the button; the
        /// message boxes' texts are returned.
        /// </summary>
        private static List<string> ChangePassword(Main main, string oldPassword, string newPassword)
        {
            return Ui.Answering(() => main.MainMenuStrip.Items[0].PerformClick(), dialog =>
            {
                // The callback runs on every tick while the dialog is open; the tag marks it as
                // filled so the fields are set and the button pressed only once.
                if (dialog.Tag != null)
                    return;
                dialog.Tag = "answered";
                Ui.Field<TextBox>(dialog, "old_password").Text = oldPassword;
                Ui.Field<TextBox>(dialog, "new_password").Text = newPassword;
                // Pressed from the dialog's own loop, so that the answer's message box is closed.
                dialog.BeginInvoke((MethodInvoker)(() =>
                {
                    Ui.Field<Button>(dialog, "button3").PerformClick();
                    dialog.Close();
                }));
            });
        }

        private static string StoredPassword(Main main)
        {
            byte[] reply = Ui.Field<UserDevice>(main, "device").FW_READ(ParameterType.COMMONBASE_TYPE, 0);
            // After 8 leading bytes the reply holds entries of an id byte followed by
            // CommonBaseInfoLenTable[id] bytes, so each step skips 1 plus that length.
            for (int i = 8; i < reply.Length; i += 1 + Cps.CommonBaseInfoLenTable[reply[i]])
            {
                // Entry 1 holds a length byte and then that many characters of the password.
                if (reply[i] == 1)
                    return new string(reply.Skip(i + 2).Take(reply[i + 1]).Select(b => (char)b).ToArray());
            }
            return null;
        }

        [Fact]
        public void ChangeChecksTheOldPasswordAgainstTheRadio()
        {
            using (Main main = Ui.Start())
            {
                Assert.Equal(new[] { "密码修改成功" }, ChangePassword(main, "888888", "1234"));
                Assert.Equal("1234", StoredPassword(main));

                Assert.Equal(new[] { "原密码错误" }, ChangePassword(main, "888888", "5678"));
                Assert.Equal("1234", StoredPassword(main));

                Assert.Equal(new[] { "密码修改成功" }, ChangePassword(main, "1234", "Ab9"));
                Assert.Equal("Ab9", StoredPassword(main));
            }
        }

        [Fact]
        public void WriteFrameHoldsEachIdWithItsTablesBytes()
        {
            var info = new Dictionary<byte, byte[]> { { 0, new byte[] { 1, 2, 3 } }, { 1, new byte[] { 4 } }, { 2, new byte[] { 5, 6, 7 } } };
            using (Password dialog = new Password(new UserDevice()))
            {
                byte[] frame = dialog.CreatFWriteCmd(ParameterType.COMMONBASE_TYPE, 3, info, new byte[] { 2, 1, 3 });
                // Each id is followed by as many bytes as the table gives: id 0's length 2 keeps
                // 1, 2 and drops the 3, id 1 takes 4, id 2 takes 5, 6, 7.
                Assert.Equal(new byte[] { 0xf0, 3, 0, 1, 2, 1, 4, 2, 5, 6, 7 }, frame);
            }
        }
    }
}
