// Stand-in for the LiquidTechnologies XML data-binding runtime (a commercial library no registry serves),
// written from what WeltaVia calls. ClassFactory binds a FIBEX 3.x document into the classes of FibexSchema.cs
// by one set of naming rules instead of the generated per-class parsers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using LiquidTechnologies.Runtime;

namespace LiquidTechnologies.Runtime
{
    public interface XmlObjectInterface
    {
        string Namespace { get; }
    }

    public abstract class XmlObjectBase : XmlObjectInterface
    {
        public string Namespace
        {
            get { return fibex4flexrayLib.ClassFactory.Namespaces.FirstOrDefault(n => n.Value == GetType().Namespace).Key; }
        }
    }

    public abstract class XmlCollectionBase
    {
        public abstract int Count { get; }
        internal abstract void Add(object item);
    }

    public class XmlCollection<T> : XmlCollectionBase, IEnumerable<T>
    {
        private readonly List<T> items = new List<T>();
        public T this[int index] { get { return items[index]; } }
        public override int Count { get { return items.Count; } }
        internal override void Add(object item) { items.Add((T)item); }
        public IEnumerator<T> GetEnumerator() { return items.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return items.GetEnumerator(); }
    }

    // An element kept as it is, where the schema allows any content (fx:MANUFACTURER-EXTENSION).
    public class Element
    {
        public string Name { get; internal set; }
        public string Text { get; internal set; }
    }

    // xs:integer
    public class BigInteger
    {
        private readonly System.Numerics.BigInteger value;
        public BigInteger(string text) { value = System.Numerics.BigInteger.Parse(text, CultureInfo.InvariantCulture); }
        public int IntValue() { return (int)value; }
    }

    public class SerializationErrorEventArgs : EventArgs
    {
        public SerializationErrorEventArgs(string message) { Message = message; }
        public string Message { get; private set; }
    }

    public class SerializationContext
    {
        public delegate void SerializationErrorEvent(object sender, SerializationErrorEventArgs e);
        public event SerializationErrorEvent SerializationError;

        public bool IgnoreUnknownElements;
        public bool IgnoreUnknownAttributes;
        /// <summary>
        /// IgnoreInvalidCollectionCounts through DefaultNamespaceURI are never read by ClassFactory
        /// in this stub, so setting them changes nothing here, whereas the Liquid runtime applies
        /// such options while it reads a document.
        /// </summary>
        public bool IgnoreInvalidCollectionCounts;
        public bool IgnoreMissingMandatoryElements;
        public bool IgnoreMissingChoice;
        public bool PersistUnknownAttributes;
        public bool PersistUnknownElements;
        public string InLineSchema = "";
        public string DefaultNamespaceURI = "";

        public static SerializationContext Default { get { return new SerializationContext(); } }

        internal void Report(string message)
        {
            if (SerializationError != null)
                SerializationError(this, new SerializationErrorEventArgs(message));
        }
    }
}

namespace fibex4flexrayLib
{
    public static class ClassFactory
    {
        private const string XsiNamespace = "http://www.w3.org/2001/XMLSchema-instance";

        internal static readonly Dictionary<string, string> Namespaces = new Dictionary<string, string>
        {
            { "http://www.asam.net/xml/fbx", "FibexSchema" },
            { "http://www.asam.net/xml/fbx/flexray", "flexray" },
            { "http://www.asam.net/xml", "UnitSchema" },
        };

        public static XmlObjectBase FromXmlElement(XmlElement element, SerializationContext context)
        {
            if (element.LocalName != "FIBEX" || element.NamespaceURI != "http://www.asam.net/xml/fbx")
                throw new ArgumentException("The root element " + element.Name + " is not a FIBEX element.");
            object fibex = Create(typeof(FibexSchema.FIBEX));
            Bind(fibex, element, context);
            return (XmlObjectBase)fibex;
        }

        private static void Bind(object target, XmlElement element, SerializationContext context)
        {
            foreach (XmlAttribute attribute in element.Attributes)
            {
                if (attribute.NamespaceURI == XsiNamespace || attribute.Name == "xmlns" || attribute.Prefix == "xmlns")
                    continue;
                MemberInfo member = FindMember(target.GetType(), attribute.LocalName);
                if (member != null)
                {
                    object value = ParseOrReport(MemberType(member), attribute.Value, element.Name + "/@" + attribute.Name, context);
                    if (value != null)
                        Set(target, member, value);
                }
                else if (!context.IgnoreUnknownAttributes)
                    context.Report("Unknown attribute " + attribute.Name + " in " + element.Name);
            }
            MemberInfo text = FindMember(target.GetType(), "PrimitiveValue");
            if (text != null)
                Set(target, text, element.InnerText);
            foreach (XmlElement child in element.ChildNodes.OfType<XmlElement>())
                BindChild(target, child, context);
        }

        private static void BindChild(object target, XmlElement child, SerializationContext context)
        {
            MemberInfo member = FindMember(target.GetType(), child.LocalName);
            if (member != null)
            {
                Type itemType = ItemType(MemberType(member));
                if (itemType != null)
                {
                    object item = Value(itemType, child, context);
                    if (item != null)
                        ((XmlCollectionBase)Get(target, member)).Add(item);
                }
                else
                {
                    object value = Value(MemberType(member), child, context);
                    if (value != null)
                        Set(target, member, value);
                }
                MemberInfo choice = FindMember(target.GetType(), "ChoiceSelectedElement");
                if (choice != null)
                    Set(target, choice, member.Name);
                return;
            }

            // a child of a generated choice, sequence or group: into that holder, created when first needed
            foreach (MemberInfo holder in Members(target.GetType()).Where(IsHolder))
            {
                Type holderType = ItemType(MemberType(holder)) ?? MemberType(holder);
                if (!Holds(holderType, child.LocalName))
                    continue;
                object value = Get(target, holder);
                if (value is XmlCollectionBase)
                {
                    object item = Create(holderType);
                    ((XmlCollectionBase)value).Add(item);
                    value = item;
                }
                else if (value == null)
                {
                    value = Create(holderType);
                    Set(target, holder, value);
                }
                BindChild(value, child, context);
                return;
            }

            MemberInfo any = Members(target.GetType()).FirstOrDefault(m => MemberType(m) == typeof(XmlCollection<Element>));
            if (any != null)
                ((XmlCollectionBase)Get(target, any)).Add(new Element { Name = child.LocalName, Text = child.InnerText });
            else if (!context.IgnoreUnknownElements)
                context.Report("Unknown element " + child.Name + " in " + target.GetType().Name);
        }

        private static bool Holds(Type holderType, string localName)
        {
            return FindMember(holderType, localName) != null
                || Members(holderType).Any(m => IsHolder(m) && Holds(ItemType(MemberType(m)) ?? MemberType(m), localName));
        }

        private static bool IsHolder(MemberInfo member)
        {
            return member.Name.Contains("_Choice") || member.Name.Contains("_Seq") || member.Name.Contains("_Group");
        }

        private static object Value(Type type, XmlElement element, SerializationContext context)
        {
            if (!IsComplex(type))
                return ParseOrReport(type, element.InnerText, element.Name, context);
            Type actual = type;
            XmlAttribute xsiType = element.GetAttributeNode("type", XsiNamespace);
            if (xsiType != null)
            {
                string[] name = xsiType.Value.Split(':');
                string csNamespace;
                if (Namespaces.TryGetValue(element.GetNamespaceOfPrefix(name.Length > 1 ? name[0] : "") ?? "", out csNamespace))
                    actual = typeof(ClassFactory).Assembly.GetType(csNamespace + "." + name[name.Length - 1].Replace('-', '_')) ?? type;
            }
            if (actual.IsAbstract || actual.IsInterface || !type.IsAssignableFrom(actual))
            {
                context.Report("No class for " + element.Name + " of type " + (xsiType != null ? xsiType.Value : type.Name));
                return null;
            }
            object value = Create(actual);
            Bind(value, element, context);
            return value;
        }

        // The parsed value, or null when the text does not parse: reported, and the member is left unset.
        private static object ParseOrReport(Type type, string text, string name, SerializationContext context)
        {
            try
            {
                return Parse(type, text);
            }
            catch (Exception e)
            {
                context.Report("Invalid value '" + text + "' in " + name + ": " + e.GetBaseException().Message);
                return null;
            }
        }

        private static object Parse(Type type, string text)
        {
            type = Nullable.GetUnderlyingType(type) ?? type;
            if (type == typeof(string))
                return text;
            text = text.Trim();
            if (type == typeof(bool))
                return XmlConvert.ToBoolean(text);
            if (type == typeof(BigInteger))
                return new BigInteger(text);
            if (type.IsEnum)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    XmlEnumAttribute literal = (XmlEnumAttribute)Attribute.GetCustomAttribute(field, typeof(XmlEnumAttribute));
                    string name = text.Replace('-', '_');
                    if (literal != null ? literal.Name == text : field.Name == name || field.Name == "_" + name)
                        return field.GetValue(null);
                }
                throw new FormatException(text + " is not a value of " + type.Name + ".");
            }
            return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        private static bool IsComplex(Type type)
        {
            return typeof(XmlObjectBase).IsAssignableFrom(type) || type.IsInterface;
        }

        // SHORT-NAME is SHORT_NAME; PDU-TYPE in the class PDU_TYPE is PDU_TYPEA; SWITCH, a C# keyword, is switch_.
        private static MemberInfo FindMember(Type type, string xmlName)
        {
            string name = xmlName.Replace('-', '_');
            return new[] { name, name + "A", name.ToLowerInvariant() + "_" }
                .Select(candidate => Members(type).FirstOrDefault(m => m.Name == candidate))
                .FirstOrDefault(m => m != null);
        }

        private static IEnumerable<MemberInfo> Members(Type type)
        {
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance).Cast<MemberInfo>()
                .Concat(type.GetProperties(BindingFlags.Public | BindingFlags.Instance).Where(p => p.CanWrite));
        }

        private static Type ItemType(Type type)
        {
            return typeof(XmlCollectionBase).IsAssignableFrom(type) ? type.GetGenericArguments()[0] : null;
        }

        private static Type MemberType(MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.FieldType : ((PropertyInfo)member).PropertyType;
        }

        private static object Get(object target, MemberInfo member)
        {
            FieldInfo field = member as FieldInfo;
            return field != null ? field.GetValue(target) : ((PropertyInfo)member).GetValue(target);
        }

        private static void Set(object target, MemberInfo member, object value)
        {
            FieldInfo field = member as FieldInfo;
            if (field != null)
                field.SetValue(target, value);
            else
                ((PropertyInfo)member).SetValue(target, value);
        }

        // A new object with its collections made, as the generated constructors did.
        private static object Create(Type type)
        {
            object value = Activator.CreateInstance(type);
            foreach (MemberInfo member in Members(type).Where(m => ItemType(MemberType(m)) != null))
                Set(value, member, Activator.CreateInstance(MemberType(member)));
            return value;
        }
    }
}
