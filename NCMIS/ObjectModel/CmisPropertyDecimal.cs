/*
 * Holds a decimal property that may have several values and writes it as a propertyDecimal element
 * with one value child per entry. SingleValue gives the first entry, or null when there are none.
 */
using System;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace NCMIS.ObjectModel
{
    [DataContract(Name = "propertyDecimal", Namespace = NCMIS.OriginalPredefine.Common.CmisCorePrefix)]
    public class CmisPropertyDecimal : CmisProperty
    {
        [DataMember(Name = "value")]
        public Decimal[] Value { get; set; }

        [IgnoreDataMember]
        public Decimal? SingleValue { get { return Value != null && Value.Length > 0 ? Value[0] : (Decimal?)null; } }

        public override XElement ToXElement()
        {
            XNamespace atomNs = NCMIS.OriginalPredefine.Common.CmisCorePrefix;
            XElement property = null;

            // With no PropertyDefinitionId this returns null, and the caller drops the property.
            if (this.PropertyDefinitionId != null)
            {
                property = new XElement(atomNs + "propertyDecimal", new XAttribute("propertyDefinitionId", this.PropertyDefinitionId));

                // A null Value gives an element with only propertyDefinitionId, and the name
                // attributes are skipped too.
                if (this.Value != null)
                {
                    // XElement formats each decimal through XmlConvert, which does not depend on
                    // culture, so 1.5 is written as "1.5" with a dot whatever the server locale.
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
}
