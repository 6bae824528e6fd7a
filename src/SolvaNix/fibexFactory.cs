using System.Xml;
using LiquidTechnologies.Runtime;

namespace SolvaNix
{
    public class fibexFactory
    {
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
            context.IgnoreMissingMandatoryElements = !context.IgnoreUnknownElements;
            context.IgnoreMissingChoice = true;
            context.PersistUnknownAttributes = true;
            context.PersistUnknownElements = true;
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

        private static bool HasName(XmlNode node, int nameKey)
        {
            return node.Name == Localization.FeatureGate.GetString(nameKey);
        }

        private static XmlDocument LoadXmlDocument(string fileName)
        {
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(fileName);

            XmlNodeList topNodes = xmlDocument.DocumentElement.ChildNodes;
            for (int index = 0; index < topNodes.Count; index++)
            {
                XmlNode topNode = topNodes[index];
                if (!HasName(topNode, 4502))
                {
                    continue;
                }

                for (int index1 = 0; index1 < topNode.ChildNodes.Count; index1++)
                {
                    if (!HasName(topNode.ChildNodes[index1], 4528))
                    {
                        continue;
                    }

                    XmlNode groupNode = topNode.ChildNodes[index1];
                    for (int index2 = 0; index2 < groupNode.ChildNodes.Count; index2++)
                    {
                        XmlNode itemNode = groupNode.ChildNodes[index2];
                        for (int index3 = 0; index3 < itemNode.ChildNodes.Count; index3++)
                        {
                            XmlNode partNode = itemNode.ChildNodes[index3];
                            if (!HasName(partNode, 4578))
                            {
                                continue;
                            }

                            for (int index4 = partNode.ChildNodes.Count - 1; index4 >= 0; index4--)
                            {
                                if (HasName(partNode.ChildNodes[index4], 4632))
                                {
                                    partNode.RemoveChild(partNode.ChildNodes[index4]);
                                }
                            }
                            break;
                        }
                    }
                    break;
                }

                for (int index5 = 0; index5 < topNode.ChildNodes.Count; index5++)
                {
                    if (!HasName(topNode.ChildNodes[index5], 4658))
                    {
                        continue;
                    }

                    XmlNode sectionNode = topNode.ChildNodes[index5];
                    for (int index6 = 0; index6 < sectionNode.ChildNodes.Count; index6++)
                    {
                        XmlNode entryNode = sectionNode.ChildNodes[index6];
                        for (int index7 = 0; index7 < entryNode.ChildNodes.Count; index7++)
                        {
                            XmlNode listNode = entryNode.ChildNodes[index7];
                            if (!HasName(listNode, 4676))
                            {
                                continue;
                            }

                            for (int index8 = listNode.ChildNodes.Count - 1; index8 >= 0; index8--)
                            {
                                XmlNode elementNode = listNode.ChildNodes[index8];
                                for (int index9 = elementNode.ChildNodes.Count - 1; index9 >= 0; index9--)
                                {
                                    XmlNode childNode = elementNode.ChildNodes[index9];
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
