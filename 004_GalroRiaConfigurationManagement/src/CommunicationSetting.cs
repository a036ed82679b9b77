/*
 * Stores serial-line communication parameters (baud rate, data bits, stop bits, parity and flow
 * control) and maps them onto an XMLNode with one element per property. Combination embeds the
 * node from CreateXMLStructure and reads it back through DeSerialize(XMLNode). DeSerialize(string)
 * parses text first and then delegates to that method.
 */
using System;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// 组件通讯设定
    /// </summary>
    public class CommunicationSetting : ICommunicationSettings, IXMLSerialize
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public CommunicationSetting()
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// 波特率
        /// </summary>
        public long BaudRate { get {return baudRate;  } set { baudRate = value; } }
        /// <summary>
        /// 数据位
        /// </summary>
        public ushort DataBit { get {return dataBit;  } set { dataBit = value; } }
        /// <summary>
        /// 停止位
        /// </summary>
        public ushort StopBit { get {return stopBit;  } set { stopBit = value; } }
        /// <summary>
        /// 奇偶校验
        /// </summary>
        public string Parity { get {return parity;} set {parity = value;}}
        /// <summary>
        /// 数据流控制
        /// </summary>
        public string FlowControl { get {return flowControl;} set {flowControl = value;}}
        #endregion

        #region 接口实现
        /// <summary>
        /// 序列化成字符串（始终返回空串）
        /// </summary>
        public string Serialize()
        {
            // No text is built here. To get this setting as XML, a caller has to go through
            // CreateXMLStructure, as Combination does when it nests the node.
            return string.Empty;
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            XMLNode rootNode = new XMLNode();
            // The node is named after the class, "CommunicationSetting", which is the name
            // Combination.DeSerialize looks up with FindNode.
            rootNode.Name = this.GetType().ToString().Substring(this.GetType().ToString().LastIndexOf(".") + 1);
            rootNode.Key = rootNode.Name;

            // There is no try block here, so exceptions reach the caller. Inside
            // Combination.CreateXMLStructure, they are caught.
            rootNode.AddElement("BaudRate", this.BaudRate, "BaudRate");
            rootNode.AddElement("DataBit", this.DataBit, "DataBit");
            rootNode.AddElement("StopBit", this.StopBit, "StopBit");
            rootNode.AddElement("Parity", this.Parity, "Parity");
            rootNode.AddElement("FlowControl", this.FlowControl, "FlowControl");
            return rootNode;
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public void DeSerialize(string xmlString)
        {
            try
            {
                XMLNode rootNode = new XMLNode();
                rootNode.DeSerialize(xmlString);

                this.DeSerialize(rootNode);
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 反序列化
        /// </summary>
        public void DeSerialize(XMLNode rootNode)
        {
            try
            {
                // The values are read in a fixed order inside one try, so any exception aborts the
                // rest. For example, a DataBit of 70000 overflows the UInt16 conversion, and
                // StopBit, Parity and FlowControl keep their previous values. A null rootNode
                // throws on the first lookup and changes nothing.
                this.BaudRate = Convert.ToInt64(rootNode.FindElement("BaudRate").ElementValue);
                this.DataBit = Convert.ToUInt16(rootNode.FindElement("DataBit").ElementValue);
                this.StopBit = Convert.ToUInt16(rootNode.FindElement("StopBit").ElementValue);
                this.Parity = Convert.ToString(rootNode.FindElement("Parity").ElementValue);
                this.FlowControl = Convert.ToString(rootNode.FindElement("FlowControl").ElementValue);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// These zero and empty-string defaults are what a new setting writes into its node before
        /// any property is assigned.
        /// </summary>
        private long baudRate = 0;
        private ushort dataBit = 0;
        private ushort stopBit = 0;
        private string parity = string.Empty;
        private string flowControl = string.Empty;
        #endregion
    }
}
