using System;
using System.Runtime.Serialization;
using NCMIS.ObjectModel.MetaData;

namespace NCMIS.Produce
{
    [DataContract(Name = "repositoryInfo", Namespace = NCMIS.OriginalPredefine.Common.CmisCorePrefix)]
    public class RepositoryInfo
    {
        // Gets or sets the Id for the repository.
        [DataMember(Name = "repositoryId", Order = 1)]
        public string RepositoryId { get; set; }

        //Gets or sets the readable Name for the repository.
        [DataMember(Name = "repositoryName", Order = 2)]
        public string RepositoryName { get; set; }

        //Gets or sets the Description for the repository.
        [DataMember(Name = "repositoryDescription", Order = 3)]
        public string RepositoryDescription { get; set; }

        //Gets or sets the Vendor Name for the repository.
        [DataMember(Name = "vendorName", Order = 4)]
        public string VendorName { get; set; }

        //Gets or sets the Product Name for the repository.
        [DataMember(Name = "productName", Order = 5)]
        public string ProductName { get; set; }

        //Gets or sets the Product Version for the repository.
        [DataMember(Name = "productVersion", Order = 6)]
        public string ProductVersion { get; set; }

        //Gets or sets the Id for the root folder in the repository.
        [DataMember(Name = "rootFolderId", Order = 7)]
        public string RootFolderId { get; set; }

        //Gets or sets the latest change log token for the repository.
        [DataMember(Name = "latestChangeLogToken", Order = 8)]
        public string LatestChangeLogToken { get; set; }

        //Gets or sets the capabilities for the repository.
        [DataMember(Name = "capabilities", Order = 9)]
        public RepositoryCapabilities Capabilities { get; set; }

        //Gets or sets the CmisAccessControlCapabilityType capability for the repository.
        [DataMember(Name = "aclCapability", Order = 10, EmitDefaultValue = false)]
        public AclCapability AclCapability { get; set; }

        //Gets or sets the version of CMIS that's supported by this repository
        [DataMember(Name = "cmisVersionSupported", Order = 11)]
        public decimal CmisVersionSupported { get; set; }

        //Gets or sets the ThinClientUri (optional).
        [DataMember(Name = "thinClientURI", EmitDefaultValue = false, Order = 12)]
        public string ThinClientUri { get; set; }

        //Gets or sets whether changes is incomplete (optional).
        [DataMember(Name = "changesIncomplete", EmitDefaultValue = false, Order = 13)]
        public bool ChangesIncomplete { get; set; }

        //Gets or sets which base object types changes are visible for (optional).
        [DataMember(Name = "changesOnType", EmitDefaultValue = false, Order = 14)]
        public BaseObjectTypeId[] ChangesOnType { get; set; }

        //Gets or sets the principal identifier representing the anyonymous principal (optional).
        [DataMember(Name = "principalAnonymous", EmitDefaultValue = false, Order = 15)]
        public string PrincipalAnonymous { get; set; }

        //Gets or sets the principal identifier representing the anyone principal (optional).
        [DataMember(Name = "principalAnyone", EmitDefaultValue = false, Order = 16)]
        public string PrincipalAnyone { get; set; }
    }
}
