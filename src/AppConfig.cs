using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SerialTool
{
    /// <summary>
    /// Reads the side bar's bands and items from AppConfig.xml beside the program.
    /// </summary>
    public static class AppConfig
    {
        private static XmlNodeList Bands()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AppConfig.xml"));
            return doc.SelectNodes("/LeftBar/Band");
        }

        /// <summary>
        /// Band key to band text, in file order.
        /// </summary>
        public static Dictionary<string, string> GetLeftBarList()
        {
            Dictionary<string, string> list = new Dictionary<string, string>();
            foreach (XmlElement band in Bands())
            {
                list.Add(band.GetAttribute("key"), band.GetAttribute("text"));
            }
            return list;
        }

        /// <summary>
        /// Item key to { text, form class name, image index }, in file order.
        /// </summary>
        public static Dictionary<string, ArrayList> GetLeftBarListItems(string bandKey)
        {
            Dictionary<string, ArrayList> items = new Dictionary<string, ArrayList>();
            foreach (XmlElement band in Bands())
            {
                if (band.GetAttribute("key") != bandKey)
                    continue;
                foreach (XmlElement item in band.SelectNodes("Item"))
                {
                    items.Add(item.GetAttribute("key"), new ArrayList { item.GetAttribute("text"), item.GetAttribute("form"), item.GetAttribute("image") });
                }
            }
            return items;
        }
    }
}
