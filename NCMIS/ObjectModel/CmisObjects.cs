/*
 * A list of CmisObject that the data contract serializer writes as an "objects" element holding
 * one "object" element per item; the second constructor copies the items of the list it is given.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using NCMIS.ObjectModel.MetaData;
using NCMIS.ObjectModel;

namespace NCMIS.ObjectModel
{
    [CollectionDataContract(Namespace = NCMIS.OriginalPredefine.Common.CmisMessagePrefix, Name = "objects", ItemName = "object")]
    public class CmisObjects : List<CmisObject>
    {
        public CmisObjects()
        {
        }

        public CmisObjects(List<CmisObject> cmisObjects)
            : base(cmisObjects)
        {

        }
    }
}
