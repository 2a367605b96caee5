/*
 * Holds a date-time property and writes it as a propertyDateTime element. ParseDateTime turns each
 * value into an ISO 8601 string with an offset before it becomes a value child. When there are no
 * values, SingleValue returns the current local time instead of null, so an empty property reads
 * as the moment of the call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using NCMIS.OriginalPredefine;

namespace NCMIS.ObjectModel
{
    [DataContract(Name = "propertyDateTime", Namespace = Common.CmisCorePrefix)]
    public class CmisPropertyDateTime : CmisProperty
    {
        [DataMember(Name = "value")]
        public DateTime[] Value { get; set; }

        [IgnoreDataMember]
        public DateTime SingleValue { get { return Value != null && Value.Length > 0 ? Value[0] : DateTime.Now; } }

        /// <summary>
        /// DateTimeOffset takes its offset from Kind. Utc values get offset zero, and Local or
        /// Unspecified values get this machine's local offset, so the same Unspecified value prints
        /// differently on servers in other time zones. A null array throws at the foreach, and
        /// DateTime.MinValue as Unspecified throws on a machine ahead of UTC.
        /// </summary>
        public static string[] ParseDateTime(DateTime[] dateTimes)
        {
            List<string> dst = new List<string>();

            foreach (DateTime value in dateTimes)
            {
                dst.Add(XmlConvert.ToString(new DateTimeOffset(value)));
            }
            return dst.ToArray();
        }

        public override XElement ToXElement()
        {
            XNamespace atomNs = NCMIS.OriginalPredefine.Common.CmisCorePrefix;
            XElement property = null;

            if (this.PropertyDefinitionId != null)
            {
                property = new XElement(atomNs + "propertyDateTime", new XAttribute("propertyDefinitionId", this.PropertyDefinitionId));

                // As in the other property types, the attributes beyond propertyDefinitionId are
                // added only when Value is non-null.
                if (this.Value != null)
                {
                    // The values are formatted as strings first, so the output carries the offset
                    // text from ParseDateTime rather than XElement's own DateTime formatting.
                    property.Add(CmisPropertyDateTime.ParseDateTime(this.Value).Select(v => new XElement(atomNs + "value", v)));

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
