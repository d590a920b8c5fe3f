using System.Xml;

namespace GtaToFps.Utils
{
    /// <summary>
    /// Small helpers for building XML. CreateDocument returns the new root element, not the
    /// document, so later nodes and attributes reach the document through OwnerDocument. All
    /// elements are created with an empty namespace.
    /// </summary>
    class XmlHelper
    {
        public static XmlNode CreateDocument(string name)
        {
            XmlDocument doc = new XmlDocument();

            // The root is appended to the document before it is returned, so the caller can save
            // it through root.OwnerDocument.
            XmlNode root = doc.CreateNode(XmlNodeType.Element, name, "");
            doc.AppendChild(root);

            return root;
        }

        public static XmlNode CreateAndAppendNode(XmlNode parent, string name)
        {
            XmlNode child = parent.OwnerDocument.CreateNode(XmlNodeType.Element, name, "");
            parent.AppendChild(child);

            return child;
        }

        public static void AddAttribute(XmlNode node, string name, string value)
        {
            XmlAttribute attribute = node.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;

            // The new attribute is appended to the node's existing attributes.
            node.Attributes.Append(attribute);
        }
    }
}
