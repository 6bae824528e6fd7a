/*
 * Reads an XML file from disk, strips certain child nodes from it, and only then turns the pruned
 * tree into a `FibexSchema.FIBEX` object through `fibex4flexrayLib.ClassFactory`. That object is
 * wrapped in a `uFibex`, which loads its source data before it is returned. `GetDefaultSerContext`
 * sets up a lenient serialization context for the conversion, and `LoadXmlDocument` does the
 * pruning, so removed nodes never reach deserialization. Element names are matched against strings
 * looked up by numeric key rather than written inline.
 */
using System.Xml;
using LiquidTechnologies.Runtime;

namespace SolvaNix
{
    public class fibexFactory
    {
        /// <summary>
        /// The caller gets two views of one deserialized object: the raw `FIBEX` through
        /// `AFibexSrc`, and the `uFibex` wrapper as the return value. If the factory yields another
        /// type, the cast throws before either is set.
        /// </summary>
        public static uFibex LoadFibexFile(string AFibexFileName, ref FibexSchema.FIBEX AFibexSrc)
        {
            XmlDocument xmlDocument = LoadXmlDocument(AFibexFileName);
            SerializationContext context = GetDefaultSerContext(true, "", "");
            XmlObjectBase fibexObject = fibex4flexrayLib.ClassFactory.FromXmlElement(xmlDocument.DocumentElement, context);
            AFibexSrc = (FibexSchema.FIBEX)fibexObject;
            uFibex fibex = new uFibex((FibexSchema.FIBEX)fibexObject);
            fibex.LoadFibexSourceData();
            return fibex;
        }

        public static SerializationContext GetDefaultSerContext(bool ignoreUnknownElements = true, string inlineSchema = "", string defaultNamespaceUri = "")
        {
            SerializationContext context = SerializationContext.Default;
            context.IgnoreUnknownElements = ignoreUnknownElements;
            context.IgnoreUnknownAttributes = true;
            context.IgnoreInvalidCollectionCounts = true;
            // The two flags are tied together. With the default `true`, unknown elements are
            // skipped but missing mandatory elements are still reported.
            context.IgnoreMissingMandatoryElements = !context.IgnoreUnknownElements;
            context.IgnoreMissingChoice = true;
            context.PersistUnknownAttributes = true;
            context.PersistUnknownElements = true;
            // Removing the handler before adding it keeps repeated calls from attaching it twice,
            // when `Default` hands back the same context object each time.
            context.SerializationError -= new SerializationContext.SerializationErrorEvent(OnSerializationError);
            context.SerializationError += new SerializationContext.SerializationErrorEvent(OnSerializationError);
            if (!string.IsNullOrEmpty(inlineSchema))
            {
                context.InLineSchema = inlineSchema;
            }
            if (!string.IsNullOrEmpty(defaultNamespaceUri))
            {
                context.DefaultNamespaceURI = defaultNamespaceUri;
            }
            return context;
        }

        private static void OnSerializationError(object sender, SerializationErrorEventArgs e)
        {
        }

        /// <summary>
        /// Compares the node's full `Name`, including any prefix, with the looked-up string, using
        /// case-sensitive ordinal equality.
        /// </summary>
        private static bool HasName(XmlNode node, int nameKey)
        {
            return node.Name == Localization.FeatureGate.GetString(nameKey);
        }

        private static XmlDocument LoadXmlDocument(string fileName)
        {
            var xmlDocument = new XmlDocument();
            // With no resolver, external DTDs and entities referenced by the file are not fetched
            // while loading.
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(fileName);

            // Only direct children of the root are examined. Each one matching key 4502 gets both
            // pruning passes below.
            XmlNodeList topNodes = xmlDocument.DocumentElement.ChildNodes;
            for (int topIndex = 0; topIndex < topNodes.Count; topIndex++)
            {
                XmlNode topNode = topNodes[topIndex];
                if (!HasName(topNode, 4502))
                {
                    continue;
                }

                // The first pass works only on the first child matching 4528, because of the
                // `break` after it. Within each item of that group, only the first part matching
                // 4578 is cleaned.
                for (int groupIndex = 0; groupIndex < topNode.ChildNodes.Count; groupIndex++)
                {
                    if (!HasName(topNode.ChildNodes[groupIndex], 4528))
                    {
                        continue;
                    }

                    XmlNode groupNode = topNode.ChildNodes[groupIndex];
                    for (int itemIndex = 0; itemIndex < groupNode.ChildNodes.Count; itemIndex++)
                    {
                        XmlNode itemNode = groupNode.ChildNodes[itemIndex];
                        for (int partIndex = 0; partIndex < itemNode.ChildNodes.Count; partIndex++)
                        {
                            XmlNode partNode = itemNode.ChildNodes[partIndex];
                            if (!HasName(partNode, 4578))
                            {
                                continue;
                            }

                            // The loop counts down because removing a child shifts later indexes.
                            // For example, with 3 children, removing index 2 leaves indexes 0 and
                            // 1 still valid.
                            for (int partChildIndex = partNode.ChildNodes.Count - 1; partChildIndex >= 0; partChildIndex--)
                            {
                                if (HasName(partNode.ChildNodes[partChildIndex], 4632))
                                {
                                    partNode.RemoveChild(partNode.ChildNodes[partChildIndex]);
                                }
                            }
                            break;
                        }
                    }
                    break;
                }

                // The second pass again uses only the first matching section, and only the first
                // list matching 4676 in each entry.
                for (int sectionIndex = 0; sectionIndex < topNode.ChildNodes.Count; sectionIndex++)
                {
                    if (!HasName(topNode.ChildNodes[sectionIndex], 4658))
                    {
                        continue;
                    }

                    XmlNode sectionNode = topNode.ChildNodes[sectionIndex];
                    for (int entryIndex = 0; entryIndex < sectionNode.ChildNodes.Count; entryIndex++)
                    {
                        XmlNode entryNode = sectionNode.ChildNodes[entryIndex];
                        for (int listIndex = 0; listIndex < entryNode.ChildNodes.Count; listIndex++)
                        {
                            XmlNode listNode = entryNode.ChildNodes[listIndex];
                            if (!HasName(listNode, 4676))
                            {
                                continue;
                            }

                            for (int elementIndex = listNode.ChildNodes.Count - 1; elementIndex >= 0; elementIndex--)
                            {
                                XmlNode elementNode = listNode.ChildNodes[elementIndex];
                                for (int childIndex = elementNode.ChildNodes.Count - 1; childIndex >= 0; childIndex--)
                                {
                                    XmlNode childNode = elementNode.ChildNodes[childIndex];
                                    // A removed node must have no child nodes at all. Text content
                                    // counts as a child, so an element holding a value stays,
                                    // while an empty one such as `<x/>` is dropped.
                                    if ((HasName(childNode, 4706) || HasName(childNode, 4728)) && childNode.ChildNodes.Count == 0)
                                    {
                                        elementNode.RemoveChild(childNode);
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            return xmlDocument;
        }
    }
}
