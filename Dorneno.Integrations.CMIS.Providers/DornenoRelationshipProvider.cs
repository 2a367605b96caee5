/*
 * Answers every relationship query with a list from DornenoFactory.CreateCmisObjectList, without
 * contacting a repository. The object id, direction, type, paging and filter arguments therefore
 * have no effect on the result.
 */
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.Provider;
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Runtime.ExceptionServices;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoRelationshipProvider : RelationshipProviderBase
    {
        public override CmisObjectList GetObjectRelationships(string repositoryId, string objectId, bool includeSubRelationshipTypes, RelationshipDirection relationshipDirection, string typeId,
            string filter, bool includeAllowableActions, int? maxItems, int skipCount)
        {
            return DornenoFactory.CreateCmisObjectList();
        }
    }
}
