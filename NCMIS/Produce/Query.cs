using System.Runtime.Serialization;

namespace NCMIS.Produce
{
    [DataContract(Name = "query", Namespace = "http://docs.oasis-open.org/ns/cmis/core/200908/")]
    public class Query
    {
        // The repository identifier in the repository service
        [DataMember(Name = "repositoryId")]
        public string RepositoryId { get; set; }

        //Gets or sets the query statement for the CMIS Query Language. 
        [DataMember(Name = "statement")]
        public string Statement { get; set; }

        //Gets or sets whether to search all versions (true) or just the latest versions (false).
        [DataMember(Name = "searchAllVersions")]
        public bool SearchAllVersions { get; set; }

        //Gets or sets whether SearchAllVersions is specified.
        [IgnoreDataMember]
        public bool SearchAllVersionsSpecified { get; set; }

        //Gets or sets whether to include allowable actions.
        [DataMember(Name = "includeAllowableActions")]
        public bool IncludeAllowableActions { get; set; }

        //Gets or sets whether IncludeAllowableActions is specified.
        [IgnoreDataMember]
        public bool IncludeAllowableActionsSpecified { get; set; }

        //Gets or sets the relationship participation filter. 
        [DataMember(Name = "includeRelationships")]
        public IncludeRelationships IncludeRelationships { get; set; }

        //Gets or sets whether the relationship participation filter is specified. 
        [IgnoreDataMember]
        public bool IncludeRelationshipsSpecified { get; set; }

        //Gets or sets the rendition filter. (empty, *, filter)
        [DataMember(Name = "renditionFilter")]
        public string RenditionFilter { get; set; }

        //Gets or sets a strings describing the maximum number of items that the repository may return to the service. 
        // the value must match an INT
        [DataMember(Name = "maxItems")]
        public string maxItems { get; set; }

        //Gets or sets a strings describing the number of resulting items the repository SHOULD skip over before returning results. 
        // the value must match an INT
        [DataMember(Name = "skipCount")]
        public string SkipCount { get; set; }
    }
}
