/*
 * Builds a SecurityElement tree from XML bytes by walking an XmlReader recursively. ReadElement
 * copies an element's attributes, then reads children and text up to its end tag, leaving the
 * reader just past the element. Comments, processing instructions and DTDs are skipped. Attribute
 * values and text are escaped before they are stored, so the tree's ToString, which WriteToXml
 * saves, produces well-formed XML again.
 */
using System.IO;
using System.Security;
using System.Xml;

namespace GalvaTra
{
    /// <summary>
    /// Reads XML into SecurityElement trees (tag, attributes, text, children) and writes them back.
    /// </summary>
    public class MiniXmlParser
    {
        public static MiniXmlParser Instance = new MiniXmlParser();

        /// <summary>
        /// Returns the top element, or null when the data is not XML.
        /// </summary>
        public SecurityElement ParseXml(byte[] data)
        {
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                settings.IgnoreComments = true;
                settings.IgnoreProcessingInstructions = true;
                settings.DtdProcessing = DtdProcessing.Ignore;
                using (XmlReader reader = XmlReader.Create(new MemoryStream(data), settings))
                {
                    reader.MoveToContent();
                    return ReadElement(reader);
                }
            }
            catch (XmlException)
            {
                // Only XML errors turn into null. Other exceptions, such as those from null data,
                // still propagate.
                return null;
            }
        }

        private SecurityElement ReadElement(XmlReader reader)
        {
            SecurityElement element = new SecurityElement(reader.Name);
            // Read before walking the attributes, since afterwards the reader sits on an attribute
            // node, not the element.
            bool empty = reader.IsEmptyElement;
            while (reader.MoveToNextAttribute())
            {
                element.AddAttribute(reader.Name, SecurityElement.Escape(reader.Value));
            }
            // Moves past the start tag. For an empty element such as <a x="1"/>, this already
            // steps past the whole element.
            reader.Read();
            if (empty)
            {
                return element;
            }
            while (reader.NodeType != XmlNodeType.EndElement)
            {
                if (reader.NodeType == XmlNodeType.Element)
                {
                    element.AddChild(ReadElement(reader));
                }
                else
                {
                    if (reader.NodeType == XmlNodeType.Text || reader.NodeType == XmlNodeType.CDATA)
                    {
                        // Each text node overwrites Text, so for <a>x<b/>y</a> the element's Text
                        // ends as "y".
                        element.Text = SecurityElement.Escape(reader.Value);
                    }
                    reader.Read();
                }
            }
            // Steps past the end tag so the caller's loop sees the next sibling.
            reader.Read();
            return element;
        }

        public void WriteToXml(SecurityElement element, string path)
        {
            File.WriteAllText(path, element.ToString());
        }
    }
}
