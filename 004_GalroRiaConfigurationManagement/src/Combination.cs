/*
 * Holds one product combination from the structure diagram (its component-to-port pairs, a
 * communication setting, diagram text, type number, product name, price and comment) and converts
 * it to and from the shared XMLNode tree. CreateXMLStructure asks each ComponentTypePort and the
 * CommunicationSetting for their own nodes and nests them under a root named after the class, and
 * Serialize turns that tree into text. DeSerialize(string) parses text into an XMLNode and passes
 * it to DeSerialize(XMLNode), which reads the same node and element names back. Every conversion
 * method catches all exceptions, so a failure shows up only as an empty or partly filled result.
 */
using System;
using System.Collections.Generic;
using GalroRia.Common;

namespace GalroRia.ConfigurationManagement
{
    /// <summary>
    /// 构成结构图中列出来的配置参数的类
    /// </summary>
    public class Combination : IXMLSerialize
    {
        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        public Combination()
        {
        }

        #endregion

        #region 属性

        /// <summary>
        /// 组件型号和接口关系集。
        /// </summary>
        public List<ComponentTypePort> ComponentTypePorts
        {
            get { return componentTypePorts; }
            // Setting the list to null makes the foreach in CreateXMLStructure throw. That
            // exception is swallowed there, and the node comes back without the communication
            // setting or any element.
            set { componentTypePorts = value; }
        }
        /// <summary>
        /// 组件通讯设定
        /// </summary>
        public CommunicationSetting CommunicationSetting
        {
            get { return communicationSetting; }
            set { communicationSetting = value; }
        }
        /// <summary>
        /// 组合的图形
        /// </summary>
        public string Diagram
        {
            get { return diagram; }
            set { diagram = value; }
        }
        /// <summary>
        /// 组合的型号
        /// </summary>
        public string TypeNo
        {
            get { return typeno; }
            set { typeno = value; }
        }
        /// <summary>
        /// 产品名称
        /// </summary>
        public string ProductName
        {
            get { return productName; }
            set { productName = value; }
        }
        /// <summary>
        /// 报价
        /// </summary>
        public double Price
        {
            get { return price; }
            set { price = value; }
        }
        /// <summary>
        /// 备注
        /// </summary>
        public string Comment
        {
            get { return comment; }
            set { comment = value; }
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
                // An exception while building or writing the tree is swallowed, and the method
                // falls through to the empty string, so a caller cannot tell a failure from an
                // empty result.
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
            // Takes the text after the last dot of the full type name, e.g.
            // "GalroRia.ConfigurationManagement.Combination" becomes "Combination"; a derived
            // type would write its own name.
            string className = this.GetType().ToString();
            className = className.Substring(className.LastIndexOf(".") + 1);
            XMLNode rootNode = new XMLNode();

            try
            {
                rootNode.Name = className;
                rootNode.Key = className;

                //组件型号和接口
                XMLNode portRootNode = new XMLNode();
                portRootNode.Name = "ComponentTypePorts";
                portRootNode.Key = portRootNode.Name;

                XMLNode portNode;
                // Port keys are numbered from 1. With two ports, whose nodes are named
                // "ComponentTypePort", the keys become "ComponentTypePort1" and
                // "ComponentTypePort2".
                int ind = 1;
                foreach (ComponentTypePort ctp in this.ComponentTypePorts)
                {
                    portNode = ctp.CreateXMLStructure();
                    // ComponentTypePort.DeSerialize copies the key of the node it reads into
                    // CombinationID, because that class writes no CombinationID element of its
                    // own.
                    portNode.Key = portNode.Name + ind.ToString();
                    portRootNode.AddNode(portNode);
                    ind++;
                }
                // The ports container is attached even when the list is empty, giving an empty
                // ComponentTypePorts node. The communication setting and the five elements follow
                // it, and an exception past this point leaves the later entries out.
                rootNode.AddNode(portRootNode);
                //组件通讯设定
                rootNode.AddNode(this.CommunicationSetting.CreateXMLStructure());

                //组合图形
                rootNode.AddElement("Diagram", this.Diagram, "Diagram");
                //组合型号
                rootNode.AddElement("TypeNo", this.TypeNo, "TypeNo");
                //产品名称
                rootNode.AddElement("ProductName", this.ProductName, "ProductName");
                //价格
                rootNode.AddElement("Price", this.price, "Price");
                //备注
                rootNode.AddElement("Comment", this.Comment, "Comment");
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

                // Exceptions from parsing or reading are swallowed. Fields assigned before the
                // failure keep their new values, and the rest keep their old ones.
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
                ComponentTypePort ctp = null;
                //解析组件和接口对应关系集
                XMLNode ctpsRootNode = rootNode.FindNode("ComponentTypePorts");
                // A missing ComponentTypePorts node only skips the port list, and the remaining
                // fields are still read.
                if (ctpsRootNode != null)
                {
                    foreach (KeyValuePair<string, XMLNode> ctpNodes in ctpsRootNode.Nodes)
                    {
                        // A new ComponentTypePort is made for each child node, whatever that
                        // child's name is. Its CombinationID takes the child's key, such as
                        // "ComponentTypePort1".
                        ctp = new ComponentTypePort();
                        ctp.DeSerialize(ctpNodes.Value);
                        // Ports are appended to the list already held, which is not cleared first.
                        // Reading into an instance that already has ports keeps them alongside the
                        // new ones.
                        componentTypePorts.Add(ctp);
                    }
                }

                //解析组件通讯设定
                communicationSetting.DeSerialize(rootNode.FindNode("CommunicationSetting"));

                //组合图形
                this.Diagram = Convert.ToString(rootNode.FindElement("Diagram").ElementValue);
                //组合型号
                this.TypeNo = Convert.ToString(rootNode.FindElement("TypeNo").ElementValue);
                //产品名称
                this.ProductName = Convert.ToString(rootNode.FindElement("ProductName").ElementValue);
                //价格
                this.Price = Convert.ToDouble(rootNode.FindElement("Price").ElementValue);
                //备注
                this.Comment = Convert.ToString(rootNode.FindElement("Comment").ElementValue);
            }
            catch (Exception)
            {
            }
        }
        #endregion

        #region 字段
        /// <summary>
        /// Both reference fields start non-null, so a new Combination can build its structure
        /// without first assigning the port list or the communication setting.
        /// </summary>
        List<ComponentTypePort> componentTypePorts = new List<ComponentTypePort>();
        CommunicationSetting communicationSetting = new CommunicationSetting();
        string diagram = string.Empty;
        string typeno = string.Empty;
        string productName = string.Empty;
        double price = 0;
        string comment = string.Empty;
        #endregion
    }
}
