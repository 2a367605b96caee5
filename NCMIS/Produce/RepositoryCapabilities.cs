/*
 * Lists the optional features a repository supports as a data contract, mixing plain bool flags
 * with enum-typed levels. No member sets Order, so the serializer writes the elements sorted by
 * their names rather than in declaration order; for example, capabilityACL comes before
 * capabilityGetDescendants.
 */
using System.Runtime.Serialization;

namespace NCMIS.Produce
{
    [DataContract(Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class RepositoryCapabilities
    {
        /// <summary>
        /// These bools have no EmitDefaultValue setting, so a false flag is still written rather
        /// than left out, and an unset flag reports the feature as unsupported.
        /// </summary>
        [DataMember(Name = "capabilityGetDescendants")]
        public bool GetDescendants { get; set; }
        [DataMember(Name = "capabilityGetFolderTree")]
        public bool GetFolderTree { get; set; }
        [DataMember(Name = "capabilityContentStreamUpdatability")]
        public CapabilityContentStreamUpdates ContentStreamUpdatability { get; set; }
        [DataMember(Name = "capabilityChanges")]
        public CapabilityChanges Changes { get; set; }
        [DataMember(Name = "capabilityRenditions")]
        public CapabilityRendition Renditions { get; set; }
        [DataMember(Name = "capabilityMultifiling")]
        public bool Multifiling { get; set; }
        [DataMember(Name = "capabilityUnfiling")]
        public bool Unfiling { get; set; }
        [DataMember(Name = "capabilityVersionSpecificFiling")]
        public bool VersionSpecificFiling { get; set; }
        [DataMember(Name = "capabilityPWCUpdatable")]
        public bool PwcUpdatable { get; set; }
        [DataMember(Name = "capabilityPWCSearchable")]
        public bool PwcSearchable { get; set; }
        [DataMember(Name = "capabilityAllVersionsSearchable")]
        public bool AllVersionsSearchable { get; set; }
        [DataMember(Name = "capabilityQuery")]
        public CapabilityQuery Query { get; set; }
        [DataMember(Name = "capabilityJoin")]
        public CapabilityJoin Join { get; set; }
        /// <summary>
        /// The enum-typed members such as Acl, Query and Join serialize as their enum's zero value
        /// when never assigned.
        /// </summary>
        [DataMember(Name = "capabilityACL")]
        public CapabilityAcl Acl { get; set; }
    }
}
