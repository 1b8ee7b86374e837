using System;
using System.Xml;

namespace collectService
{
    public static class xmlHelper
    {
        /// <summary>
        /// One document instance is shared by every method: createXMLDOC empties it and createNode
        /// loads the file into it before saving.
        /// </summary>
        private static XmlDocument _xml = new XmlDocument();
        private readonly static object _lockobj = new object();
        static xmlHelper()
        {
            _xml = new XmlDocument();
            if (_xml == null)
            {
                lock (_lockobj)
                {
                    if (_xml == null)
                    {
                        _xml = new XmlDocument();
                    }
                }
            }
        }
       

        /// <summary>
        /// 创建XML文档（用于数据初始化）
        /// </summary>
        /// <param name="fileName">XML文件完整路径</param>
        /// <param name="rootName">根元素名称</param> 
        public static void createXMLDOC(string fileName, string rootName)
        {     
            try
            {
                _xml.RemoveAll();
                XmlElement en = _xml.CreateElement(rootName);
                _xml.AppendChild(en);
                // Save writes the whole document to fileName and replaces any existing file.
                _xml.Save(fileName);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建节点对象
        /// </summary>
        /// <param name="xmlPath">xml文件地址</param>
        /// <param name="nodeName">新节点名</param>
        /// <param name="fatherNode">父节点结构（如：BooksDoc/Catagory/Books）</param>
        public static void createNode(string xmlPath, string nodeName, string fatherNode)
        {
            try
            {
                // Load discards whatever the shared document held before, so only the file's saved
                // content is used.
                _xml.Load(xmlPath);
                // fatherNode is an XPath expression. When it matches nothing, root is null,
                // AppendChild throws, and the exception is rethrown.
                XmlNode root = _xml.SelectSingleNode(fatherNode);//查找父节点
                XmlNode elem = _xml.CreateElement(nodeName); //创建一个<Node>节点
                root.AppendChild(elem);
                _xml.Save(xmlPath);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 创建节点对象
        /// </summary>
        /// <param name="xmlPath">xml文件地址</param>
        /// <param name="nodeName">新节点名</param>
        /// <param name="fatherNode">父节点结构（如：BooksDoc/Catagory/Books）</param>
        /// <param name="textValue">节点所存储文本值</param>
        public static void createNode(string xmlPath, string nodeName, string fatherNode, string textValue)
        {
            try
            {
                _xml.Load(xmlPath);
                // Only the first node matching the XPath gets the new child.
                XmlNode root = _xml.SelectSingleNode(fatherNode);//查找父节点
                XmlElement elem = _xml.CreateElement(nodeName);//创建一个<Node>节点
                // InnerText escapes markup, so "<b>" is stored as &lt;b&gt;.
                elem.InnerText = textValue; //填充节点数据
                root.AppendChild(elem);

                _xml.Save(xmlPath);//保存
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }




    }
}
