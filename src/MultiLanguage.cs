using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace SerialTool
{
    /// <summary>
    /// Texts of the chosen language, looked up by the text of any language. Language.txt beside
    /// the program holds one tab-separated row per text and a first row naming the languages.
    /// </summary>
    public static class MultiLanguage
    {
        public static Hashtable multiStrings = new Hashtable();

        public static void LoadLanguage(string language)
        {
            string[] rows = File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language.txt"), Encoding.UTF8);
            int column = Array.IndexOf(rows[0].Split('\t'), language);
            multiStrings.Clear();
            for (int i = 1; i < rows.Length; i++)
            {
                string[] texts = rows[i].Split('\t');
                // Every language's text is a key, so texts already switched can be switched again.
                foreach (string text in texts)
                {
                    multiStrings[text] = texts[column];
                }
            }
        }

        public static void SetControlsText(Control control)
        {
            if (multiStrings.ContainsKey(control.Text))
            {
                control.Text = (string)multiStrings[control.Text];
            }
            foreach (Control child in control.Controls)
            {
                SetControlsText(child);
            }
        }
    }
}
