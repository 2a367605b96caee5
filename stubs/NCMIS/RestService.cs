// Stands in for the NCMIS library's REST service (outside code): routes the provider jobs that do real work to the
// configured providers, with the query options RequestParameter reads, and answers with their results as XML.
using Dorneno.Integrations.CMIS.RestService.ServiceModel.Ra;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.Provider;
using System.ServiceModel;
using System.ServiceModel.Web;

namespace NCMIS.ServiceModel
{
    [ServiceContract]
    public class RestService
    {
        private readonly RequestParameter parameter = new RequestParameter();

        [OperationContract, WebGet(UriTemplate = "")]
        public RepositoryEntry[] GetRepositories()
        {
            return RepositoryProviderManager.Provider.GetRepositories();
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}")]
        public RepositoryEntry GetRepository(string repositoryId)
        {
            return RepositoryProviderManager.Provider.GetRepository(repositoryId);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/info")]
        public RepositoryInfo GetRepositoryInfo(string repositoryId)
        {
            return RepositoryProviderManager.Provider.GetRepositoryInfo(repositoryId);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/types")]
        public TypeDefinitionList GetTypeChildren(string repositoryId)
        {
            return RepositoryProviderManager.Provider.GetTypeChildren(repositoryId, parameter.TypeId, parameter.IncludePropertyDefinitions, parameter.MaxItems, parameter.SkipCount);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/types/{typeId}")]
        public TypeDefinition GetTypeDefinition(string repositoryId, string typeId)
        {
            return RepositoryProviderManager.Provider.GetTypeDefinition(repositoryId, typeId);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/objects/{objectId}")]
        public CmisObject GetObject(string repositoryId, string objectId)
        {
            return ObjectProviderManager.Provider.GetObject(repositoryId, objectId, parameter.Filter, parameter.IncludeAllowableActions,
                parameter.IncludeRelationships, parameter.RenditionFilter, parameter.IncludePolicyIds, parameter.IncludeAcl);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/path?path={path}")]
        public CmisObject GetObjectByPath(string repositoryId, string path)
        {
            return ObjectProviderManager.Provider.GetObjectByPath(repositoryId, path, parameter.Filter, parameter.IncludeAllowableActions,
                parameter.IncludeRelationships, parameter.RenditionFilter, parameter.IncludePolicyIds, parameter.IncludeAcl);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/objects/{objectId}/content")]
        public ContentStream GetContentStream(string repositoryId, string objectId)
        {
            return ObjectProviderManager.Provider.GetContentStream(repositoryId, objectId, parameter.StreamId);
        }

        [OperationContract, WebInvoke(Method = "PUT", UriTemplate = "{repositoryId}/objects/{objectId}")]
        public TokenedCmisObjectId UpdateProperties(string repositoryId, string objectId, CmisProperties properties)
        {
            return ObjectProviderManager.Provider.UpdateProperties(repositoryId, objectId, properties, parameter.ChangeToken);
        }

        [OperationContract, WebInvoke(Method = "DELETE", UriTemplate = "{repositoryId}/objects/{objectId}")]
        public void DeleteObject(string repositoryId, string objectId)
        {
            ObjectProviderManager.Provider.DeleteObject(repositoryId, objectId, parameter.AllVersions);
        }

        [OperationContract, WebInvoke(Method = "PUT", UriTemplate = "{repositoryId}/objects/{objectId}/content")]
        public TokenedDocumentId SetContentStream(string repositoryId, string objectId, ContentStream contentStream)
        {
            return ObjectProviderManager.Provider.SetContentStream(repositoryId, objectId, contentStream, parameter.OverwriteFlag, parameter.ChangeToken);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/objects/{objectId}/children")]
        public PathedCmisObjectList GetChildren(string repositoryId, string objectId)
        {
            return NavigationProviderManager.Provider.GetChildren(repositoryId, objectId, parameter.MaxItems, parameter.SkipCount, parameter.OrderBy, parameter.Filter,
                parameter.IncludeRelationships, parameter.RenditionFilter, parameter.IncludeAllowableActions, parameter.IncludePathSegment);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/objects/{objectId}/tree")]
        public PathedCmisObjectContainer[] GetFolderTree(string repositoryId, string objectId)
        {
            return NavigationProviderManager.Provider.GetFolderTree(repositoryId, objectId, parameter.Depth, parameter.Filter,
                parameter.IncludeRelationships, parameter.RenditionFilter, parameter.IncludeAllowableActions, parameter.IncludePathSegment);
        }

        [OperationContract, WebGet(UriTemplate = "{repositoryId}/objects/{objectId}/versions")]
        public CmisObject[] GetAllVersions(string repositoryId, string objectId)
        {
            return VersioningProviderManager.Provider.GetAllVersions(repositoryId, objectId, parameter.Filter, parameter.IncludeAllowableActions);
        }
    }
}
