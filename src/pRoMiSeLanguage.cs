/*
 * Reads localized text from an XML file: every Text element under each Page whose ID and LangID
 * attributes match, in document order.
 */
using System.Collections.Generic;
using System.Xml;

namespace pRoMiSeLanguage
{
    public class Language_Data
    {
        public string Lang;
    }

    public class pRoMiSeLanguage
    {
        // The two middle ids are not used.
        public static List<Language_Data> ListLangInfo(int pageId, int id2, int id3, int langId, string fileName)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            List<Language_Data> list = new List<Language_Data>();
            // Each match yields one entry holding its inner text; no match yields an empty list.
            foreach (XmlNode node in doc.SelectNodes("//Page[@ID=" + pageId + " and @LangID=" + langId + "]/Text"))
            {
                list.Add(new Language_Data { Lang = node.InnerText });
            }
            return list;
        }
    }
}
