/*
 * Maps an XML document with a root EntityDefintions element and repeated EntityDefintion children,
 * for use with XmlSerializer, with each child's four uppercase elements read as strings.
 */
using System;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.Dtos
{
    [Serializable()]
    [XmlRoot("EntityDefintions")]
    public class EntityDefintions
    {
        /// <summary>
        /// Each EntityDefintion element sits directly under the root, with no wrapping element
        /// around the array.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("EntityDefintion")]
        public EntityDefintion[] EntityTypeCollection { get; set; }
    }

    [Serializable()]
    public class EntityDefintion
    {
        /// <summary>
        /// XML element names match case-sensitively, so these uppercase names must match the source
        /// XML exactly.
        /// </summary>
        [System.Xml.Serialization.XmlElementAttribute("COLLECTIONIDENTIFIER")]
        public string CollectionIdentifier { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("DESCRIPTION")]
        public string Description { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("ENTITYTYPE")]
        public string EntityType { get; set; }

        [System.Xml.Serialization.XmlElementAttribute("SYSTEMRIGHTS")]
        public string SystemRights { get; set; }
    }
}
