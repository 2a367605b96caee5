using System.Collections.Generic;
using CMISSVC = Dorneno.Integrations.CMIS.CMISSVCLibrary;
using ConnectWrapper.ConnectEntityService;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public interface IWSDocumentService
    {
        List<CMISSVC.cmisObjectInFolderType> GetDocuments(Entity entity, int maxItem, int skipcount, out bool hasMoreItems);

        string CreateDocument(string folderId, CMISSVC.cmisPropertiesType properties,
          string repositoryId, CMISSVC.cmisContentStreamType contentStream);
    }
}
