// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace NCMIS.ObjectModel
{
    [DataContract(Name = "propertyString", Namespace = NCMIS.OriginalPredefine.Common.CmisCorePrefix)]
    public class CmisPropertyString : CmisProperty
    {
        [DataMember(Name = "value")]
        public string[] Value { get; set; }

        public override XElement ToXElement()
        {
            XNamespace atomNs = NCMIS.OriginalPredefine.Common.CmisCorePrefix;
            XElement property = null;

            if (this.PropertyDefinitionId != null)
            {
                property = new XElement(atomNs + "propertyString", new XAttribute("propertyDefinitionId", this.PropertyDefinitionId));

                if (this.Value != null)
                {
                    property.Add(this.Value.Select(v => new XElement(atomNs + "value", v)));

                    if (this.LocalName != null)
                        property.SetAttributeValue("localName", this.LocalName);

                    if (this.DisplayName != null)
                        property.SetAttributeValue("displayName", this.DisplayName);

                    if (this.QueryName != null)
                        property.SetAttributeValue("queryName", this.QueryName);
                }
            }

            return property;
        }
    }

    public class ContentStream
    {
        public string Filename { get; set; }

        public string MimeType { get; set; }

        public uint Length { get; set; }

        public byte[] Stream { get; set; }
    }

    public class PathedCmisObject
    {
        public CmisObject Object { get; set; }

        public string RelativePathSegment { get; set; }
    }

    public class PathedCmisObjectList
    {
        public PathedCmisObject[] Objects { get; set; }

        public bool HasMoreItems { get; set; }

        public string NumItems { get; set; }
    }

    public class PathedCmisObjectContainer
    {
        public PathedCmisObject ObjectInFolder { get; set; }

        public PathedCmisObjectContainer[] Children { get; set; }
    }

    public class TokenedCmisObjectId
    {
        public string ObjectId { get; set; }
    }

    public class TokenedDocumentId
    {
        public string DocumentId { get; set; }
    }

    public class TokenedCmisObjectList
    {
    }

    public class CopyFlaggedDocumentId
    {
    }

    public class ListOfIds
    {
    }

    public class Rendition
    {
    }
}
