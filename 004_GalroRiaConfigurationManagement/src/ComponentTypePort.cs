/*
 * Pairs a component type number with a port and converts that pair to and from an XMLNode.
 * CreateXMLStructure writes only TypeNo and Port. CombinationID is not written; instead it is
 * taken from the key of the node being read, which Combination sets when it numbers its port
 * nodes. Serialize and DeSerialize(string) wrap these node methods and swallow every exception.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// 组件型号和接口对应关系的类
    /// </summary>
    public class ComponentTypePort : IXMLSerialize
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public ComponentTypePort()
        {

        }
        #endregion

        #region 属性

        /// <summary>
        /// 组件型号
        /// </summary>
        public string TypeNo
        {
            get { return typeNo; }
            set { typeNo = value; }
        }
        /// <summary>
        /// 组件接口
        /// </summary>
        public string Port 
        {
            get { return port; }
            set { port = value; }
        }

        /// <summary>
        /// 组件组成结构串ID
        /// </summary>
        public string CombinationID
        {
            get { return combinationID; }
            set { combinationID = value; }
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
                // A failure while building or writing the node falls through to the empty string
                // below.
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

                // CombinationID is left out of the node, so it survives a round trip only through
                // the key the parent assigns.
                rootNode.AddElement("TypeNo", this.TypeNo, "TypeNo");
                rootNode.AddElement("Port", this.Port, "Port");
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
                this.TypeNo = Convert.ToString(rootNode.FindElement("TypeNo").ElementValue);
                this.Port = Convert.ToString(rootNode.FindElement("Port").ElementValue);
                // The key is copied last, so if either element lookup throws, CombinationID keeps
                // its previous value. Read from a Combination tree, it becomes a key such as
                // "ComponentTypePort2".
                this.CombinationID = rootNode.Key;
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// Unlike the other classes here, these fields start as null. An unassigned TypeNo or Port
        /// is therefore passed to AddElement as null.
        /// </summary>
        private string typeNo;
        private string port;
        private string combinationID;
        #endregion
    }

    /// <summary>
    /// 为序列化和反序列化准备的类
    /// </summary>
    internal class ComponentPorts
    {
        /// <summary>
        /// The list starts empty. The setter replaces it with whatever list is given, null
        /// included.
        /// </summary>
        List<ComponentTypePort> componenetPorts = new List<ComponentTypePort>();

        public ComponentPorts()
        { 
        }

        public List<ComponentTypePort> ComponenetPorts
        {
            get { return componenetPorts; }
            set { componenetPorts = value; }
        }

    }
}
