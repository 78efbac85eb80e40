/*
 * Treats an XML file as a key/value store held in memory: a value is an attribute named key on an
 * element named section, found anywhere beneath the root element. The constructor loads the file
 * only if it exists; otherwise the document stays null, reads return "", and writes and Save do
 * nothing. WriteString changes only the in-memory document and needs a later Save, while
 * UpdateString saves by itself. Lookups take the first matching element in document order.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.IO;

/// <summary>
/// 读写XML配置文件的类
/// </summary>
public class Config
    {
        /// <summary>
        /// 文件名
        /// </summary>
        private string filename;
        /// <summary>
        /// 默认路径
        /// </summary>
        private string configcreatefile;
        /// <summary>
        /// XML文档对象
        /// </summary>
        private XmlDocument xdoc;
        /// <summary>
        /// 保存XML对象
        /// </summary>
        public void Save()
        {
            //这个地方不能try catch因为记录本地金额时，有异常
            if (this.xdoc != null)
                this.xdoc.Save(this.filename);
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="FileName"></param>
        public Config(string FileName)
        {
            this.filename = FileName;
            try
            {
                if (File.Exists(this.filename))
                {
                    // xdoc is set before Load, so a Load that throws leaves an empty document with
                    // no root element rather than null.
                    this.xdoc = new XmlDocument();
                    this.xdoc.Load(this.filename);
                }
            }
            catch(Exception)
            {
            }
        }
        /// <summary>
        /// 写入
        /// </summary>
        /// <param name="section">节点名称[如果存在则修改]</param>
        /// <param name="key">键</param>
        /// <param name="strVal">值</param>
        public void WriteString(string section, string key, string strVal)
        {
            //创建一个节点
            if (this.xdoc == null) return;
            // Example: with two elements named s, the first holding attribute a and the second
            // holding b, WriteString("s","b","9") skips the first, sets b to 9 on the second and
            // returns without adding anything.
            foreach (XmlNode xe in xdoc.DocumentElement.GetElementsByTagName(section))
            {
                XmlNode existing = xe.Attributes.GetNamedItem(key);
                if (existing != null)
                {
                    existing.Value = strVal;
                    return;
                }
            }
            // Appends a new element only when no existing section holds the key.
            XmlNode newElem = xdoc.CreateElement(section);

            // Reached only when no element named section holds key; a new element with just this
            // attribute is appended, so an existing key is updated rather than duplicated.
            newElem.Attributes.Append(xdoc.CreateAttribute(key));
            newElem.Attributes.GetNamedItem(key).InnerText = strVal;
            xdoc.DocumentElement.AppendChild(newElem);
        }
        /// <summary>
        /// 读取
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">键</param>
        /// <returns></returns>
        public string ReadString(string section, string key)
        {
            // Empty is returned for a missing document, section or key, the same as for a stored
            // empty value, so callers cannot tell these apart.
            string str = "";
            //判断文档是否为空，为空则返回空
            if (this.xdoc == null) return str;

            XmlNodeList configlistitem = this.xdoc.DocumentElement.GetElementsByTagName(section);
            XmlNode configNode;
            foreach (XmlNode xe in configlistitem)
            {
                configNode = xe.Attributes.GetNamedItem(key);
                if (configNode != null)
                {
                    str = configNode.Value;
                    break;
                }
            }
            return str;
        }
        /// <summary>
        /// 更新数据（修改）
        /// </summary>
        /// <param name="section">节点名称</param>
        /// <param name="key">key</param>
        /// <param name="strVal">值</param>
        public void UpdateString(string section, string key, string strVal)
        {
            try
            {
                if (this.xdoc == null) return;
                XmlNodeList configlistitem = this.xdoc.DocumentElement.GetElementsByTagName(section);
                XmlNode configNode;
                foreach (XmlNode xe in configlistitem)
                {
                    configNode = xe.Attributes.GetNamedItem(key);
                    if (configNode != null)
                    {
                        configNode.Value = strVal;
                        break;
                    }
                }
                // Saves whether or not a match was found; an exception from the lookup or the save
                // is caught below and the call returns normally.
                Save();
            }
            catch (Exception)
            {
                
            }
        }
    }
