/*
 * Holds one repository object as a data contract and can also build an XML element for it by hand.
 * ToXElement writes the object id, then each property through that property's own ToXElement, then
 * the ACL entries. The property subclasses therefore decide their own element shape, while this
 * class only gathers what they return and drops the null results. GetProperty looks up a property
 * by definition id over the same Properties array.
 */
using System;
using System.Runtime.Serialization;
using System.Xml.Linq;
using NCMIS.AccessControl;
using NCMIS.ObjectModel.MetaData;

namespace NCMIS.ObjectModel
{
    [DataContract(Name = "object", Namespace = OriginalPredefine.Common.CmisCorePrefix)]
    public class CmisObject
    {
        /// <summary>
        /// No member sets Order, so the serializer writes them sorted by element name (acl,
        /// allowableActions, changeEventInfo, exactACL, objectId, and so on). EmitDefaultValue
        /// false drops any member that is null.
        /// </summary>
        [DataMember(Name = "objectId", EmitDefaultValue = false)]
        public string Id { get; set; }

        [DataMember(Name = "properties", EmitDefaultValue = false)]
        public CmisProperties Properties { get; set; }

        [DataMember(Name = "allowableActions", EmitDefaultValue = false)]
        public AllowableActions AllowableActions { get; set; }

        [DataMember(Name = "relationship", EmitDefaultValue = false)]
        public CmisObject[] Relationship { get; set; }

        [DataMember(Name = "changeEventInfo", EmitDefaultValue = false)]
        public CmisChangeEvent ChangeEventInfo { get; set; }

        [DataMember(Name = "acl", EmitDefaultValue = false)]
        public AccessControlList Acl { get; set; }

        /// <summary>
        /// Being nullable, ExactAcl is left out only when null; an explicit false is still written.
        /// </summary>
        [DataMember(Name = "exactACL", EmitDefaultValue = false)]
        public bool? ExactAcl { get; set; }

        [DataMember(Name = "policyIds", EmitDefaultValue = false)]
        public ListOfIds PolicyIds { get; set; }

        [DataMember(Name = "rendition", EmitDefaultValue = false)]
        public Rendition[] Rendition { get; set; }

        /// <summary>
        /// A linear scan that returns the first item whose definition id matches by ordinal,
        /// case-sensitive equality, or null when Properties or Items is null or nothing matches. A
        /// null item or a null PropertyDefinitionId met before the match throws here, whereas
        /// CmisProperties.GetItem skips such entries.
        /// </summary>
        public CmisProperty GetProperty(string propertyName)
        {
            CmisProperty property = null;
            if (Properties != null && Properties.Items != null)
            {
                for (int i = 0; i < Properties.Items.Length; i++)
                {
                    if (Properties.Items[i].PropertyDefinitionId.Equals(propertyName))
                    {
                        property = Properties.Items[i];
                        break;
                    }
                }
            }

            return property;
        }

        public XElement ToXElement()
        {
            XNamespace atomNs = NCMIS.OriginalPredefine.Common.CmisCorePrefix;
            XElement x = new XElement((XNamespace)"http://docs.oasis-open.org/ns/cmis/restatom/200908/" + "object",
                            new XAttribute(XNamespace.Xmlns + "xsi", "http://docs.oasis-open.org/ns/cmis/messaging/200908/"));
            // A null Id adds no content, so the result then holds an empty objectId element.
            x.Add(new XElement(atomNs + "objectId", Id)); 

            // The properties element is always written, so an object without properties still gets
            // an empty properties child. Element then finds this same element, since it is the
            // only one added.
            x.Add(new XElement(atomNs + "properties"));  

            XElement properties = x.Element(atomNs + "properties");

            // A null Properties or a null Items falls back to an empty array, so the loop simply
            // runs zero times.
            foreach (CmisProperty prop in Properties?.Items ?? new CmisProperty[0])
            {
                if (prop != null)
                {
                    // The base CmisProperty returns null, and the typed subclasses return null
                    // when PropertyDefinitionId is null, so those entries add no child.
                    XElement propx = prop.ToXElement();
                    if (propx != null)
                        properties.Add(propx);
                }
            }

            if (Acl != null)
            {
                XElement acl = new XElement(atomNs + "acl");

                foreach (AccessControlEntry e in Acl.Permissions)
                {
                    // Each ACL entry becomes one element holding the principal id, then one child
                    // per permission string, then the direct flag, in that order.
                    XElement ace = new XElement(atomNs + "permission", new XElement(atomNs + "principal", new XElement(atomNs + "principalId", e.Principal.PrincipalId)));

                    foreach (string permission in e.Permissions)
                    {
                        XElement perm = new XElement(atomNs + "permission", permission);
                        ace.Add(perm);
                    }

                    // Lowercases the text form of Direct, so a value that prints as "True" is
                    // written as "true".
                    ace.Add(new XElement(atomNs + "direct", e.Direct.ToString().ToLower()));
                    acl.Add(ace);
                }

                x.Add(acl);   
            }

            return x;
        }
    }

}
