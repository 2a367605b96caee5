using System.Runtime.Serialization;
using System.Xml.Linq;
using NCMIS.OriginalPredefine;

namespace NCMIS.ObjectModel
{
    [DataContract(Name = "cmisProperty", Namespace = Common.CmisCorePrefix)]
    [KnownType(typeof(CmisPropertyBoolean))]
    [KnownType(typeof(CmisPropertyDateTime))]
    [KnownType(typeof(CmisPropertyDecimal))]
    [KnownType(typeof(CmisPropertyHtml))]
    [KnownType(typeof(CmisPropertyId))]
    [KnownType(typeof(CmisPropertyInteger))]
    [KnownType(typeof(CmisPropertyString))]
    public class CmisProperty
    {
        /// <summary>
        /// This id references the definition for the property, including things like data type and cardinality
        /// </summary>
        [DataMember(Name = "propertyDefinitionId")]
        public string PropertyDefinitionId { get; set; }

        /// <summary>
        /// This identifies a property that is not defined in this specification
        /// </summary>
        [DataMember(Name = "localName", EmitDefaultValue = false)]
        public string LocalName { get; set; }

        /// <summary>
        /// This is provided if localName is provided
        /// </summary>
        [DataMember(Name = "displayName")]
        public string DisplayName { get; set; }

        /// <summary>
        /// This is provided if localName is provided
        /// </summary>
        [DataMember(Name = "queryName")]
        public string QueryName { get; set; }

        /// <summary>
        /// It make object to xml.
        /// </summary>
        /// <returns></returns>
        public virtual XElement ToXElement() 
        {
            return null;
        }
    }
}
