/*
 * Describes a repository's ACL support: how ACLs propagate, which permissions exist, and how they
 * map. EmitDefaultValue true keeps null arrays as nil elements. With no Order, the elements come
 * out sorted by name as mapping, permissions, propagation.
 */
using NCMIS.ObjectModel.MetaData;
using System.Runtime.Serialization;

namespace NCMIS.Produce
{
    [DataContract(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class AclCapability
    {
        [DataMember(Name = "propagation", EmitDefaultValue = true, IsRequired = false)]
        public AclPropagation Propagation { get; set; }
        [DataMember(Name = "permissions", EmitDefaultValue = true, IsRequired = false)]
        public PermissionDefinition[] Permissions { get; set; }
        [DataMember(Name = "mapping", EmitDefaultValue = true, IsRequired = false)]
        public PermissionMapping[] Mapping { get; set; }
    }
}
