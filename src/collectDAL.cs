using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace collectService
{
    /// <summary>
    /// Icollect kept in an XML data file: root collects, one collect element a rule holding the text
    /// elements id, url, ntStart, ntEnd, ftStart and ftEnd. Every call reads the file anew.
    /// </summary>
    public class collectDAL : Icollect
    {
        private readonly string _xmlPath;

        /// <summary>
        /// Creates the data file when it doesn't exist; an existing file is kept as it is.
        /// </summary>
        /// <param name="xmlPath">xml文件地址</param>
        public collectDAL(string xmlPath)
        {
            _xmlPath = xmlPath;
            if (!File.Exists(xmlPath))
            {
                xmlHelper.createXMLDOC(xmlPath, "collects");
            }
        }

        /// <summary>
        /// Gives the rule the next id (one more than the largest stored), stores it and returns that id.
        /// </summary>
        public int insert(collectModel o)
        {
            int maxId = 0;
            foreach (collectModel c in getAll())
            {
                if (c.id > maxId)
                {
                    maxId = c.id;
                }
            }
            o.id = maxId + 1;
            xmlHelper.createNode(_xmlPath, "collect", "collects");
            string[] names = { "id", "url", "ntStart", "ntEnd", "ftStart", "ftEnd" };
            string[] values = { o.id.ToString(), o.url, o.ntStart, o.ntEnd, o.ftStart, o.ftEnd };
            for (int i = 0; i < names.Length; i++)
            {
                xmlHelper.createNode(_xmlPath, names[i], "collects/collect[last()]", values[i]);
            }
            return o.id;
        }

        /// <summary>
        /// Removes the rule and returns 1, or returns 0 when no rule has that id.
        /// </summary>
        public int del(int Id)
        {
            XmlDocument doc = load();
            XmlNode node = find(doc, Id);
            if (node == null)
            {
                return 0;
            }
            node.ParentNode.RemoveChild(node);
            doc.Save(_xmlPath);
            return 1;
        }

        /// <summary>
        /// Replaces url and the four markers of the rule whose id is o.id and returns 1, or returns 0
        /// when no rule has that id.
        /// </summary>
        public int update(collectModel o)
        {
            XmlDocument doc = load();
            XmlNode node = find(doc, o.id);
            if (node == null)
            {
                return 0;
            }
            node["url"].InnerText = o.url;
            node["ntStart"].InnerText = o.ntStart;
            node["ntEnd"].InnerText = o.ntEnd;
            node["ftStart"].InnerText = o.ftStart;
            node["ftEnd"].InnerText = o.ftEnd;
            doc.Save(_xmlPath);
            return 1;
        }

        /// <summary>
        /// The rule with that id, or null when no rule has it.
        /// </summary>
        public collectModel getById(int Id)
        {
            XmlNode node = find(load(), Id);
            return node == null ? null : toModel(node);
        }

        /// <summary>
        /// Every stored rule, in file order.
        /// </summary>
        public IList<collectModel> getAll()
        {
            IList<collectModel> list = new List<collectModel>();
            foreach (XmlNode node in load().SelectNodes("collects/collect"))
            {
                list.Add(toModel(node));
            }
            return list;
        }

        private XmlDocument load()
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(_xmlPath);
            return doc;
        }

        private static XmlNode find(XmlDocument doc, int Id)
        {
            return doc.SelectSingleNode("collects/collect[id='" + Id + "']");
        }

        private static collectModel toModel(XmlNode node)
        {
            return new collectModel(int.Parse(node["id"].InnerText), node["url"].InnerText, node["ntStart"].InnerText,
                node["ntEnd"].InnerText, node["ftStart"].InnerText, node["ftEnd"].InnerText);
        }
    }
}
