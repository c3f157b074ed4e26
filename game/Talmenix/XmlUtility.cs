/*
 * Deserialises XML bytes. Most types go straight to XmlSerializer, but a list of string-object
 * pairs is read by hand from the element tree, and each value's type comes from its xsi:type
 * attribute.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Talmenix
{
    public static class XmlUtility
    {
        /// <summary>
        /// Attributes such as xsi:type are namespace-qualified, so they are looked up by this
        /// namespace URI and not by their prefix.
        /// </summary>
        private static readonly XNamespace Xsi = "http://www.w3.org/2001/XMLSchema-instance";

        /// <summary>
        /// XmlSerializer读不了KeyValuePair，List&lt;KeyValuePair&lt;string, object&gt;&gt;自己读：
        /// 每个带Key和Value子元素的元素是一项，Value的类型按XmlSerializer的写法由xsi:type给出
        /// （xsd:int、xsd:boolean、xsd:base64Binary…；没有xsi:type为string，xsi:nil="true"为null）
        /// </summary>
        public static T DeserializeXml<T>(byte[] bytes)
        {
            if (typeof(T) != typeof(List<KeyValuePair<string, object>>))
                return (T)new XmlSerializer(typeof(T)).Deserialize(new MemoryStream(bytes));

            var root = XDocument.Load(new MemoryStream(bytes)).Root;
            var list = root.Elements()
                .Where(e => e.Element("Key") != null && e.Element("Value") != null)
                .Select(e => new KeyValuePair<string, object>(e.Element("Key").Value, ParseValue(e.Element("Value"))))
                .ToList();
            // T is known here to be the list type, but the compiler still needs the cast to go
            // through object.
            return (T)(object)list;
        }

        private static object ParseValue(XElement value)
        {
            if ((string)value.Attribute(Xsi + "nil") == "true")
                return null;
            var type = (string)value.Attribute(Xsi + "type");
            var text = value.Value;
            // The prefix is dropped: "xsd:int" has its colon at index 3 and leaves "int", while a
            // type with no colon gives IndexOf -1 and keeps the whole string.
            switch (type == null ? "string" : type.Substring(type.IndexOf(':') + 1))
            {
                case "string": return text;
                case "boolean": return XmlConvert.ToBoolean(text);
                case "unsignedByte": return XmlConvert.ToByte(text);
                case "byte": return XmlConvert.ToSByte(text);
                case "base64Binary": return Convert.FromBase64String(text);
                // A char is stored as its numeric code, so "65" becomes 'A'.
                case "char": return (char)XmlConvert.ToUInt16(text);
                case "decimal": return XmlConvert.ToDecimal(text);
                case "double": return XmlConvert.ToDouble(text);
                case "float": return XmlConvert.ToSingle(text);
                case "short": return XmlConvert.ToInt16(text);
                case "int": return XmlConvert.ToInt32(text);
                case "long": return XmlConvert.ToInt64(text);
                case "unsignedShort": return XmlConvert.ToUInt16(text);
                case "unsignedInt": return XmlConvert.ToUInt32(text);
                case "unsignedLong": return XmlConvert.ToUInt64(text);
                // Any other type, or a value that one of the conversions above rejects, throws and
                // aborts the whole list.
                default: throw new NotSupportedException("xsi:type " + type);
            }
        }
    }
}
