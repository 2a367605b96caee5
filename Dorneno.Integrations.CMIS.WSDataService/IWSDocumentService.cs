/*
 * Declares document operations: listing an entity's documents one page at a time, with a flag for
 * more items, and creating a document from CMIS properties and content.
 */
using System.Collections.Generic;
using ConnectWrapper.ConnectEntityService;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
    public interface IWSDocumentService
    {
        List<CMISSVC.cmisObjectInFolderType> GetDocuments(Entity entity, int maxItem, int skipcount, out bool hasMoreItems);

        string CreateDocument(string folderId, CMISSVC.cmisPropertiesType properties,
          string repositoryId, CMISSVC.cmisContentStreamType contentStream);
    }
}
