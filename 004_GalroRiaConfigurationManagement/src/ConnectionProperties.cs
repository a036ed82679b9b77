/*
 * Keeps a set of network connection properties, keyed by each ConnectionProperty's Network value,
 * and converts the set to and from an XMLNode. CreateXMLStructure nests each connection's own node
 * under a root named after the class. DeSerialize(XMLNode) rebuilds one ConnectionProperty per
 * child node and adds it under its Network.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// 网络连接属性
    /// </summary>
    public class ConnectionProperties : IXMLSerialize
    {
        #region 构造函数

        /// <summary>
        /// 构造函数
        /// </summary>
        public ConnectionProperties()
        {
        }
        #endregion

        #region 属性

        /// <summary>
        /// 网络连接属性集
        /// </summary>
        public Dictionary<string,ConnectionProperty> Connections
        {
            get {return connections;}
            set {this.connections = value;}
        }
        #endregion

        #region 接口实现

        /// <summary>
        /// 序列化成字符串
        /// </summary>
        public string Serialize()
        {
            string retString = string.Empty;

            try
            {
                return this.CreateXMLStructure().Serialize();
            }
            catch (Exception)
            {
            }

            return retString;
        }

        /// <summary>
        /// 创建节点
        /// </summary>
        public XMLNode CreateXMLStructure()
        {
            string className = this.GetType().ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode rootNode = new XMLNode();

            try
            {
                rootNode.Name = className;
                rootNode.Key = className;
                XMLNode cnNode;
                // Child nodes are added in dictionary enumeration order and keep whatever key
                // ConnectionProperty gives them. Unlike Combination's ports, no index is appended
                // here.
                foreach (KeyValuePair<string, ConnectionProperty> cns in this.Connections)
                {
                    cnNode = cns.Value.CreateXMLStructure();
                    rootNode.AddNode(cnNode);
                }

            }
            catch(Exception)
            {
            }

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
                ConnectionProperty cn;
                // Every child of the given node is treated as a connection, with no check of its
                // name.
                foreach (KeyValuePair<string, XMLNode> cns in rootNode.Nodes)
                {
                    cn = new ConnectionProperty();
                    cn.DeSerialize(cns.Value);
                    // Dictionary.Add throws on a null Network or one already present. The catch
                    // then ends the loop, keeping the connections added so far and dropping the
                    // remaining nodes. Entries from earlier reads stay, since the dictionary is
                    // not cleared.
                    this.Connections.Add(cn.Network,cn);
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// The dictionary starts empty rather than null, so CreateXMLStructure and DeSerialize can
        /// use it right away.
        /// </summary>
        private Dictionary<string, ConnectionProperty> connections = new Dictionary<string, ConnectionProperty>();
        #endregion
    }
}
