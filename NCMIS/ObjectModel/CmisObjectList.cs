/*
 * Carries one page of results: the objects, whether more remain, and the item count kept as a
 * string.
 */
using System.Runtime.Serialization;
using NCMIS.ObjectModel.MetaData;

namespace NCMIS.ObjectModel
{
    [DataContract(Namespace = NCMIS.OriginalPredefine.Common.CmisMessagePrefix)]
    public class CmisObjectList
    {
        /// <summary>
        /// No EmitDefaultValue is set, so a null Objects array is still written. With no Order the
        /// elements come out as hasMoreItems, numItems, objects.
        /// </summary>
        [DataMember(Name = "objects")]
        public CmisObject[] Objects { get; set; }

        [DataMember(Name = "hasMoreItems")]
        public bool HasMoreItems { get; set; }

        [DataMember(Name = "numItems")]
        public string NumItems { get; set; }
    }
}
