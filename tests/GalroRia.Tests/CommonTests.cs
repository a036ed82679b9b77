/*
 * Checks the shared building blocks: an XMLNode tree written with Serialize and read back with
 * DeSerialize, the text parser that reads tags line by line, reading an XmlDocument into an
 * XMLNode tree, copying a DataComponents set, TxtFileLogger level filtering and the
 * culture-specific dialog chosen by DialogFactory. Each test builds its own data. The exceptions
 * are the logger tests, which use files in the startup folder, and the dialog test, which changes
 * the shared MultiLanguage.Default and DialogFactory.Default.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using GalroRia.Common;
using GalroRia.Common.Factory;
using GalroRia.ResourceManager;
using Xunit;

namespace GalroRia.Tests
{
    public class CommonTests
    {
        /// <summary>
        /// Minimal IComponent for the clone test. Clone is MemberwiseClone, a shallow copy, which
        /// is enough here because the test only changes Name and StartXCoordinate; the port and XML
        /// members return null or do nothing.
        /// </summary>
        class Part : IComponent
        {
            public string Name { get; set; }
            public string ObjectType { get; set; }
            public int StartXCoordinate { get; set; }
            public int StartYCoordinate { get; set; }
            public int EndXCoordinate { get; set; }
            public int EndYCoordinate { get; set; }
            public int Width { get; set; }
            public int Height { get; set; }
            public bool IsModified { get; set; }
            public string ImageName { get; set; }
            public string ProgramFileName { get; set; }
            public bool Reshape { get; set; }
            public Point Middle1 { get; set; }
            public Point Middle2 { get; set; }
            public IComponent Parent { get; set; }
            public string Comment { get; set; }
            public IPort CurrentPort { get { return null; } }
            public void AddPort(IPort port) { }
            public void DeletePort(IPort port) { }
            public void UpdatePort(IPort oldPort, IPort newPort) { }
            public IPort Port(Point pt) { return null; }
            public IComponent GetSubComponent(string name) { return null; }
            public string Serialize() { return null; }
            public void DeSerialize(string xmlString) { }
            public void DeSerialize(XMLNode xmlNode) { }
            public XMLNode CreateXMLStructure() { return null; }
            public object Clone() { return MemberwiseClone(); }
        }

        [Fact]
        public void DocumentTreeSurvivesSerializeAndDeSerialize()
        {
            // Nodes are found by Key, not by Name, which is why the PLC1 node is looked up as
            // "PLC1" further down.
            XMLNode root = new XMLNode { Name = "Plant", Key = "Plant" };
            root.AddElement("Version", "1.0");
            XMLNode plc = new XMLNode { Name = "StandardComponent", Key = "PLC1" };
            plc.AddElement("Name", "PLC1");
            plc.AddNode("Ports").AddElement("Port", "80");
            root.AddNode(plc);
            root.AddNode("ProgramFiles").AddElement("File", "a.pjw");
            // a child added again under a name it has already goes to the node in the tree
            root.AddNode("ProgramFiles").AddElement("Other", "b.pjw");

            XMLNode back = new XMLNode();
            back.DeSerialize(root.Serialize());

            Assert.Equal("Plant", back.Name);
            Assert.Equal("1.0", back.FindElement("Version").ElementValue);
            XMLNode keyed = back.FindNode("PLC1");
            // Trim allows for white space around the name after the round trip.
            Assert.Equal("StandardComponent", keyed.Name.Trim());
            Assert.Equal("PLC1", keyed.FindElement("Name").ElementValue);
            Assert.Equal("80", keyed.FindNode("Ports").FindElement("Port").ElementValue);
            Assert.Equal("a.pjw", back.FindNode("ProgramFiles").FindElement("File").ElementValue);
            Assert.Equal("b.pjw", back.FindNode("ProgramFiles").FindElement("Other").ElementValue);
            // Only PLC1 and ProgramFiles count as nodes: Version is an element, and the second
            // AddNode("ProgramFiles") reused the first node.
            Assert.Equal(2, back.Nodes.Count);
        }

        [Fact]
        public void LineParserReadsIndentedLinesAndSkipsTheLastLine()
        {
            XMLNode node = new XMLNode();
            // Nesting follows the tag on each line. C comes after the closing Child tag, so it
            // belongs to Root. The last line, D, is never read.
            node.DeSerialize("<Root>\n  <A>1</A>\n  <Child>\n    <B>2</B>\n  </Child>\n  <C>3</C>\n<D>4</D>");

            Assert.Equal("3", node.FindElement("C").ElementValue);
            Assert.Equal("2", node.FindNode("Child").FindElement("B").ElementValue);
            Assert.Null(node.FindNode("Child").FindElement("C"));
            Assert.Null(node.FindElement("D"));
        }

        [Fact]
        public void CatalogueKeysComeFromTheFirstAttribute()
        {
            XmlDocument doc = new XmlDocument();
            // An element with child elements becomes a node keyed by its first attribute (U1). A
            // text element with an attribute becomes an element keyed by that attribute (m). An
            // element without attributes is found by its name, with an empty value.
            doc.LoadXml("<Root><Unit ID=\"U1\"><Voltage>24</Voltage></Unit><Model type=\"m\">X</Model><Empty/></Root>");
            XMLNode node = new XMLNode();
            // The given element is added as a child of node, so the tree starts at Nodes["Root"].
            node.DeSerialize(node, doc.DocumentElement);

            XMLNode root = node.Nodes["Root"];
            Assert.Equal("24", root.Nodes["U1"].FindElement("Voltage").ElementValue);
            Assert.Equal("X", root.Elements["m"].ElementValue);
            Assert.Equal("", root.FindElement("Empty").ElementValue);
        }

        [Fact]
        public void ClonedComponentsAreIndependent()
        {
            DataComponents<IComponent> set = new DataComponents<IComponent>();
            set.Add(new Part { Name = "PLC1", StartXCoordinate = 10 });

            // clone copies each component through its Clone, so the copy holds separate objects
            // rather than the same references.
            DataComponents<IComponent> copy = set.clone();
            copy.FindComponent("PLC1").StartXCoordinate = 30;
            copy.List[0].Name = "PLC2";

            Assert.Equal(10, set.FindComponent("PLC1").StartXCoordinate);
            // FindComponent matches on the current Name, so after the rename the original still
            // answers to PLC1 and the copy to PLC2.
            Assert.Null(set.FindComponent("PLC2"));
            Assert.Equal(30, copy.FindComponent("PLC2").StartXCoordinate);
        }

        /// <summary>
        /// Deletes any file of that name left in the startup folder and returns its path. The
        /// logger gets only the name, so the test reads the file where it expects the logger to
        /// write.
        /// </summary>
        static string LogPath(string name)
        {
            string path = Application.StartupPath + @"\" + name;
            File.Delete(path);
            return path;
        }

        [Fact]
        public void TextLoggerWritesOnlyEnabledLevels()
        {
            string path = LogPath("CommonTests1.txt");
            // With the level taken from LogLevel "ERROR", a WARN message is dropped and an ERROR
            // message is written.
            ILogger logger = new TxtFileLogger("CommonTests1.txt", new LoggerInfo { LogLevel = "ERROR" }.Level, true);
            logger.Log(WCFLogLevel.WARN, "skipped");
            // braces in a message are text, not a format
            logger.Log(WCFLogLevel.ERROR, "written {0}");

            string text = File.ReadAllText(path);
            File.Delete(path);
            Assert.Contains("ERROR ] written {0}", text);
            Assert.DoesNotContain("skipped", text);
        }

        [Fact]
        public void DisabledTextLoggerWritesNothing()
        {
            string path = LogPath("CommonTests2.txt");
            // The last argument false turns the logger off, so not even an ERROR message creates
            // the file.
            new TxtFileLogger("CommonTests2.txt", 32, false).Log(WCFLogLevel.ERROR, "x");
            Assert.False(File.Exists(path));
        }

        [Fact]
        public void DialogFactoryCreatesEnglishDialog()
        {
            MultiLanguage.Default.ActiveCulture = "en-US";
            DialogFactory.Default.DialogType = WCFDialogs.ABOUT;
            using (Form dialog = DialogFactory.Default.CreateMLDialog())
            {
                // The class comes from the namespace of the active culture, with en-US written as
                // en_US.
                Assert.Equal("GalroRia.ResourceManager.Dialogs.en_US.DlgAbout", dialog.GetType().FullName);
            }
            // A dialog type with no dialog behind it raises DialogNotFoundException instead of
            // returning null.
            DialogFactory.Default.DialogType = (WCFDialogs)99;
            Assert.Throws<DialogNotFoundException>(() => DialogFactory.Default.CreateMLDialog());
        }
    }
}
