// Stand-in for the SerializableDictionary helper (namespace DictionaryContainer) that the save
// file uses: a Dictionary that XmlSerializer can write and read, as
//   <field><item><key>KEY</key><value>VALUE</value></item>...</field>
// where KEY and VALUE are written by XmlSerializer for the key and value types.
using System.Collections.Generic;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace DictionaryContainer
{
    [XmlRoot("dictionary")]
    public class SerializableDictionary<TKey, TValue> : Dictionary<TKey, TValue>, IXmlSerializable
    {
        // Made on first use, so that a dictionary of a type XmlSerializer cannot handle still
        // works as a plain dictionary.
        static XmlSerializer keySerializer, valueSerializer;
        static XmlSerializer KeySerializer => keySerializer ??= new XmlSerializer(typeof(TKey));
        static XmlSerializer ValueSerializer => valueSerializer ??= new XmlSerializer(typeof(TValue));
        static readonly XmlSerializerNamespaces noNamespaces = NoNamespaces();

        public SerializableDictionary() { }

        static XmlSerializerNamespaces NoNamespaces()
        {
            var ns = new XmlSerializerNamespaces();
            ns.Add("", "");
            return ns;
        }

        public XmlSchema GetSchema() => null;

        /// <summary>
        /// Reads the items inside the current element and moves past its end. An entry read for a
        /// key that is already present replaces it.
        /// </summary>
        public void ReadXml(XmlReader reader)
        {
            bool empty = reader.IsEmptyElement;
            reader.Read();
            if (empty) return;
            reader.MoveToContent();
            while (reader.NodeType != XmlNodeType.EndElement && reader.NodeType != XmlNodeType.None)
            {
                if (reader.NodeType != XmlNodeType.Element || reader.LocalName != "item" || reader.IsEmptyElement)
                {
                    reader.Skip();
                    reader.MoveToContent();
                    continue;
                }
                reader.ReadStartElement("item");
                reader.ReadStartElement("key");
                var key = (TKey)KeySerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadStartElement("value");
                var value = (TValue)ValueSerializer.Deserialize(reader);
                reader.ReadEndElement();
                reader.ReadEndElement();
                this[key] = value;
                reader.MoveToContent();
            }
            reader.ReadEndElement();
        }

        public void WriteXml(XmlWriter writer)
        {
            foreach (var pair in this)
            {
                writer.WriteStartElement("item");
                writer.WriteStartElement("key");
                KeySerializer.Serialize(writer, pair.Key, noNamespaces);
                writer.WriteEndElement();
                writer.WriteStartElement("value");
                ValueSerializer.Serialize(writer, pair.Value, noNamespaces);
                writer.WriteEndElement();
                writer.WriteEndElement();
            }
        }
    }
}
