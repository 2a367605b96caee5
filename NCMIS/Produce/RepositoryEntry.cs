using System.Runtime.Serialization;

namespace NCMIS.Produce
{
    [DataContract(Namespace = "http://docs.oasis-open.org/ns/cmis/messaging/200908/")]
    public class RepositoryEntry
    {
        /// <summary>
        /// Repository identifier maps CMIS identifier for the Repository.
        /// </summary>
        [DataMember(Name = "repositoryId", EmitDefaultValue = true)]
        public string Id { get; set; }

        /// <summary>
        /// Readable Repository name
        /// </summary>
        [DataMember(Name = "repositoryName", EmitDefaultValue = true)]
        public string Name { get; set; }
    }
}
