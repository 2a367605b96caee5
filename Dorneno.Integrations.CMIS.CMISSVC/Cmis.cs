/*
 * Implements the CMIS SOAP operations as a WCF service, with a new instance per call and one
 * thread per instance. Every operation follows the same path. It first checks its mandatory ids
 * with ValidateMandatoryId, outside any try so those faults pass through unchanged. It then passes
 * the request to a backend service reached through ServiceContext.ApplicationContext.WSServices.
 * Navigation, object and repository calls select their service by repositoryId, while the
 * discovery, multi-filing and versioning services take repositoryId as an argument. The result
 * goes into the matching response type. Any exception from the backend is rethrown wrapped in
 * CmisExceptions.
 */
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.CMISSVCLibrary.CustomDispatcher;
using Dorneno.Integrations.CMIS.WSDataService;
using log4net;
using System;
using System.Collections.Generic;
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.CMISSVC
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ConcurrencyMode = ConcurrencyMode.Single)]
    [DispatchByBodyElementServiceBehavior]
    public partial class Cmis : IDornenoCmisService
    {
        /// <summary>
        /// log4net instance for logging
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(Cmis));

        #region Validation

        /// <summary>
        /// Throws a CMIS fault when a mandatory id is missing.
        /// </summary>
        /// <param name="id">value of the id</param>
        /// <param name="param">name of the parameter</param>
        private static void ValidateMandatoryId(string id, string param)
        {
            // Null, the empty string and whitespace-only strings such as "  " are all rejected. A
            // value like " 42 " passes unchanged, with no trimming.
            if (string.IsNullOrWhiteSpace(id))
            {
                // The fault carries the error code and the parameter name. It is thrown before any
                // backend call, so an invalid request changes nothing.
                throw new CmisExceptions(new CmisBusinessException("VE10102", param));
            }
        }

        /// <summary>
        /// Throws a CMIS fault when no properties are given.
        /// </summary>
        /// <param name="prop">cmis properties</param>
        private static void ValidateRequiredProperty(cmisPropertiesType prop)
        {
            // The checks run left to right, so a null prop or null Items never reaches the Length
            // read. An empty Items array counts as no properties.
            if (prop == null || prop.Items == null || prop.Items.Length == 0)
            {
                throw new CmisExceptions(enumServiceException.invalidArgument, "Must provide property(s)");
            }
        }

        #endregion

        #region Discovery Service

        #region query

        /// <summary>
        /// Implementation of CMIS Query operation.
        /// This returns the list of CMIS objects of given CMIS query statement
        /// </summary>
        /// <param name="request">Query Request having RepositoryId,statement,maxItems,skipCount,extension as parameters</param>
        /// <returns>Query Response having cmisObjectList</returns>
        public queryResponse query(queryRequest request)
        {
            Logger.Debug("Query");
            // The validation calls sit before the try. Their CmisExceptions therefore reach the
            // caller directly instead of being caught below and wrapped a second time.
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.statement, "statement");

            try
            {
                // The statement, maxItems, skipCount and extension pass through unchanged. Paging
                // and parsing of the query are left to the discovery service.
                return new queryResponse
                {
                    objects = ServiceContext.ApplicationContext.WSServices.WSDiscoveryService.Query(request.repositoryId,
                                                                request.statement,
                                                                request.maxItems,
                                                                request.skipCount,
                                                                request.extension)
                };
            }
            catch (Exception ex)
            {
                // Any backend failure is handed to the CmisExceptions(Exception) constructor, so
                // callers see one exception type regardless of cause.
                throw new CmisExceptions(ex);
            }
        }

        #endregion

        #region getContentChanges

        /// <summary>
        /// Returns the changes recorded for a repository since a change-log token. The token passes
        /// through by reference so the discovery service can hand back where the next request
        /// should continue.
        /// </summary>
        public getContentChangesResponse getContentChanges(getContentChangesRequest request)
        {
            Logger.Debug("GetContentChanges");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");

            try
            {
                // Object initializer assignments run in the order written. objects is assigned
                // first, which runs GetContentChanges and lets it write the new token into
                // request.changeLogToken. Only then is changeLogToken copied from the request, so
                // swapping the two lines would return the old token.
                return new getContentChangesResponse
                {
                    objects = ServiceContext.ApplicationContext.WSServices.WSDiscoveryService.GetContentChanges(request.repositoryId,
                                                                    ref request.changeLogToken,
                                                                    request.maxItems),
                    changeLogToken = request.changeLogToken
                };
            }
            catch (Exception ex)
            {
                throw new CmisExceptions(ex);
            }
        }

        #endregion
        #endregion

        #region MultiFiling Service

        #region AddObjectToFolder

        /// <summary>
        /// Implementation of CMIS AddObjectToFolder operation.
        /// This add's an object to a specified folder.
        /// </summary>
        /// <param name="request">AddObjectToFolder Request having repositoryId,objectId,folderId,etxtension as parameters</param>
        /// <returns>AddObjectToFolder Response having extension as parameter</returns>
        public addObjectToFolderResponse addObjectToFolder(addObjectToFolderRequest request)
        {
            Logger.Debug("MultiFilingService - AddObjectToFolder: Start");
            // All three ids must be present. Either id missing stops the request before the
            // multi-filing service is called.
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "folderId");

            try
            {
                // The backend call returns nothing. Success is shown only by the absence of an
                // exception.
                ServiceContext.ApplicationContext.WSServices.WSMultiFilingService.AddObjectToFolder(request.repositoryId,
                                                                                                    request.objectId,
                                                                                                    request.folderId);

                // The response always carries a new empty extension, whatever extension the
                // request held.
                return new addObjectToFolderResponse
                {
                    extension = new cmisExtensionType()
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region RemoveObjectFromFolder

        /// <summary>
        /// Implementation of CMIS RemoveObjectFromFolder operation.
        /// </summary>
        /// <param name="request">RemoveObjectFromFolder request having repositoryId,objectId,folderid,extension as parameters</param>
        /// <returns>RemoveObjectFromFolder Response having extension as parameter</returns>
        public removeObjectFromFolderResponse removeObjectFromFolder(removeObjectFromFolderRequest request)
        {
            Logger.Debug("MultiFilingService - RemoveObjectFromFolder: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "folderId");

            try
            {
                // removeObjectFromFolder follows the same pattern as addObjectToFolder: three
                // mandatory ids, a void backend call and an empty extension in the response.
                ServiceContext.ApplicationContext.WSServices.WSMultiFilingService.RemoveObjectFromFolder(request.repositoryId,
                                                                                                       request.objectId,
                                                                                                       request.folderId);
                Logger.Debug("MultiFilingService - RemoveObjectFromFolder: Start");
                return new removeObjectFromFolderResponse
                {
                    extension = new cmisExtensionType()
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #endregion

        #region Navigation Service

        #region GetChildren

        /// <summary>
        /// Implementation of CMIS GetChildren operation.
        /// This returns a list of child object of a specific folder object.
        /// </summary>
        /// <param name="request">GetChildren request having repositoryId,folderId,filter as parameters</param>
        /// <returns>GetChildren response having objecIds(child objects) as parameter</returns>
        public getChildrenResponse getChildren(getChildrenRequest request)
        {
            Logger.Debug("NavigationService - GetChildren");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "FolderId");

            try
            {
                // GetWSNavigationService chooses the service by repositoryId, which is why the id
                // is not passed to GetChildren itself. filter, maxItems and skipCount pass through
                // unchanged.
                return new getChildrenResponse
                {
                    objects = ServiceContext.ApplicationContext.WSServices.GetWSNavigationService(request.repositoryId)
                                                                          .GetChildren(request.folderId,
                                                                                       request.filter,
                                                                                       request.maxItems,
                                                                                       request.skipCount)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region GetFolderTree

        /// <summary>
        /// Returns the folders below folderId as a tree. depth, filter and extension pass unchanged
        /// to the navigation service of the repository.
        /// </summary>
        public getFolderTreeResponse getFolderTree(getFolderTreeRequest request)
        {
            Logger.Debug("NavigationService - getFolderParent");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "FolderId");

            try
            {
                return new getFolderTreeResponse
                {
                    objects = ServiceContext.ApplicationContext.WSServices.GetWSNavigationService(request.repositoryId).GetFolderTree(request.folderId,
                                                                             request.depth,
                                                                             request.filter,
                                                                             request.extension)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region GetObjectParents

        /// <summary>
        /// Implementation of CMIS GetObjectParents operation.
        /// This returns the parent folder object(s) for the specified non-folder, fileable CMIS object
        /// </summary>
        /// <param name="request">GetObjectParents Request having repositoryId,objectId,filter as parameters</param>
        /// <returns>GetObjectParents Response having ParentIds as parameter</returns>
        public getObjectParentsResponse getObjectParents(getObjectParentsRequest request)
        {
            Logger.Debug("NavigationService - GetObjectParents");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                return new getObjectParentsResponse
                {
                    parents = ServiceContext.ApplicationContext.WSServices.GetWSNavigationService(request.repositoryId)
                                                    .GetObjectParents(request.objectId,
                                                                      request.filter)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #endregion

        #region Object Service

        #region create

        #region CreateDocument

        /// <summary>
        /// Creates a document in a folder from the given properties and content stream, and returns
        /// the new object's id. Unlike the read operations, it also refuses a request without
        /// properties.
        /// </summary>
        public createDocumentResponse createDocument(createDocumentRequest request)
        {
            Logger.Debug("ObjectService - CreateDocument: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "FolderId");
            // The property check also runs before the try, so a missing-property fault reaches the
            // caller unwrapped.
            CMISSVC.Cmis.ValidateRequiredProperty(request.properties);

            try
            {
                return new createDocumentResponse
                {
                    objectId = ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).CreateDocument(request.repositoryId,
                                                    request.properties,
                                                    request.folderId,
                                                    request.contentStream,
                                                    ref request.extension)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }
        #endregion

        #region CreateFolder

        /// <summary>
        /// Creates a folder from the given properties under folderId and returns the new folder's
        /// id. It runs the same three checks as createDocument and sends no content stream.
        /// </summary>
        public createFolderResponse createFolder(createFolderRequest request)
        {
            Logger.Debug("ObjectService - CreateFolder: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.folderId, "FolderId");
            CMISSVC.Cmis.ValidateRequiredProperty(request.properties);
            try
            {
                return new createFolderResponse
                {
                    objectId = ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).CreateFolder(request.repositoryId,
                                                    request.properties,
                                                    request.folderId,
                                                    ref request.extension)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #endregion

        #region GetObject

        /// <summary>
        /// Implementation of CMIS GetObject operation.
        /// This returns a CMIS object.
        /// </summary>
        /// <param name="request">GetObject Request having repositoryId,objectId,extension as parameters</param>
        /// <returns>GetObject Response having the CMIS object as parameter</returns>
        public getObjectResponse getObject(getObjectRequest request)
        {
            Logger.Debug("ObjectService - GetObject");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // The object service for the repository returns the object for objectId. The
                // extension is passed along unchanged.
                return new getObjectResponse
                {
                    @object = ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).GetObject(request.objectId, request.extension)
                };
            }
            catch (Exception ex)
            {
                throw new CmisExceptions(ex);
            }
        }

        #endregion

        #region GetObjectByPath

        /// <summary>
        /// Looks up an object by its path instead of its id. The path goes through the same
        /// presence check as the ids, so an empty or whitespace-only path is rejected.
        /// </summary>
        public getObjectByPathResponse getObjectByPath(getObjectByPathRequest request)
        {
            Logger.Debug("ObjectService - GetObjectByPath: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.path, "path");
            try
            {
                return new getObjectByPathResponse
                {
                    @object = ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).GetObjectByPath(request.path,
                                                     request.extension)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }

        }

        #endregion

        #region GetContentStream

        /// <summary>
        /// Only repositoryId is checked before the call. An empty objectId or streamId reaches the
        /// object service as given.
        /// </summary>
        public getContentStreamResponse getContentStream(getContentStreamRequest request)
        {
            Logger.Debug("ObjectService - GetContentStream: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");

            try
            {
                return new getContentStreamResponse
                {
                    contentStream = ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).GetContentStream(request.objectId,
                                                          request.streamId,
                                                          request.offset,
                                                          request.length,
                                                          request.extension)
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region updateProperties

        /// <summary>
        /// Implementation of CMIS UpdateProperties operation.
        /// This updates the properties of an object.
        /// </summary>
        /// <param name="request">UpdateProperties Request having repositoryId,objectId as parameter</param>
        /// <returns>UpdateProperties Response having objectId as parameter</returns>
        public updatePropertiesResponse updateProperties(updatePropertiesRequest request)
        {
            // Only the two ids are checked. The properties are not run through
            // ValidateRequiredProperty, so an empty property set reaches the object service.
            Logger.Debug("ObjectService - UpdateProperties: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // objectId and changeToken pass by reference, so the service can replace either
                // one. The response returns the values they hold after the call, together with the
                // request's own extension.
                ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).UpdateProperties(ref request.objectId,
                                                    ref request.changeToken,
                                                    request.properties);
                Logger.Debug("ObjectService - UpdateProperties: End");
                return new updatePropertiesResponse()
                {
                    objectId = request.objectId,
                    changeToken = request.changeToken,
                    extension = request.extension
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region deleteObject

        /// <summary>
        /// Implementation of CMIS DeleteObject operation.
        /// This deletes an object.
        /// </summary>
        /// <param name="request">DeleteObject request having repositoryId,objectId,allVersions as parameters</param>
        /// <returns>DeleteObject response having extension as parameter</returns>
        public deleteObjectResponse deleteObject(deleteObjectRequest request)
        {
            Logger.Debug("ObjectService - DeleteObject: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // allVersions goes to the object service unchanged. The response only echoes the
                // request's extension.
                ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).DeleteObject(request.objectId,
                                                   request.allVersions);
                return new deleteObjectResponse
                {
                    extension = request.extension
                };
            }
            catch (Exception error)
            {
                Logger.Debug("ObjectService - DeleteObject: End");
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region setContentStream

        /// <summary>
        /// Implementation of CMIS SetContentStream operation.
        /// This sets the content stream for an existing CMIS document object.
        /// </summary>
        /// <param name="request">SetContentStream Request having repositoryId,objectId,contentStream as parameters</param>
        /// <returns>SetContentStream Response having objectId as parameter</returns>
        public setContentStreamResponse setContentStream(setContentStreamRequest request)
        {
            Logger.Debug("ObjectService - SetContentStream: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // objectId passes by reference. The response returns the id the object service
                // leaves in it, which may differ from the one sent.
                ServiceContext.ApplicationContext.WSServices.GetWSObjectService(request.repositoryId).SetContentStream(ref request.objectId,
                                                    request.contentStream);
                return new setContentStreamResponse
                {
                    objectId = request.objectId
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #endregion

        #region Repository Service

        #region GetRepositories

        /// <summary>
        /// Implementation of CMIS GetRepositories operation.
        /// This operation returns the Repository Id's of all the repositories served by the service.
        /// </summary>
        /// <param name="request">GetRepositories request having extension as parameter</param>
        /// <returns>GetRepositories response having repositories array as parameter</returns>
        public getRepositoriesResponse getRepositories(getRepositoriesRequest request)
        {
            // The list is filled in the order GetWSRepositoryServices enumerates. With no
            // services, the response holds an empty array.
            List<cmisRepositoryEntryType> repositories = new List<cmisRepositoryEntryType>();
            Logger.Debug("RepositoryService - GetRepositories: Start");
            // This operation has no id to check and no try block. An exception from any repository
            // service reaches the caller without a CmisExceptions wrapper, and the repositories
            // read before it are discarded.
            foreach (IWSRepositoryService wsRepositoryService in ServiceContext.ApplicationContext.WSServices.GetWSRepositoryServices())
            {
                // Each repository service contributes exactly one entry, built from the same
                // request extension.
                repositories.Add(wsRepositoryService.GetRepository(request.extension));
            }
            Logger.Debug("RepositoryService - GetRepositories: End");
            return new getRepositoriesResponse
            {
                repositories = repositories.ToArray()
            };
        }

        #endregion

        #region GetRepositoryInfo

        /// <summary>
        /// Implementation of CMIS GetRepositoryInfo operation.
        /// </summary>
        /// <param name="request">GetRepositoryInfo request having repositoryId as parameter</param>
        /// <returns>GetRepositoryInfo response having RepositoryInfo as parameter</returns>
        public getRepositoryInfoResponse getRepositoryInfo(getRepositoryInfoRequest request)
        {
            Logger.Debug("RepositoryService - GetRepositoryInfo: Start");
            // The fault names the parameter "RepositoryID", spelled differently from the other
            // operations.
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryID");
            Logger.DebugFormat("Repository ID: {0}", request.repositoryId);
            try
            {
                // GetWSRepositoryService picks the service by id. The request's extension is its
                // only argument.
                cmisRepositoryInfoType cmisRepInfo = ServiceContext.ApplicationContext.WSServices.GetWSRepositoryService(request.repositoryId).GetRepositoryInfo(request.extension);
                Logger.Debug("RepositoryService - GetRepositoryInfo: End");
                return new getRepositoryInfoResponse
                {
                    repositoryInfo = cmisRepInfo
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region GetTypeChildren

        public getTypeChildrenResponse getTypeChildren(getTypeChildrenRequest request)
        {
            Logger.Debug("RepositoryService - GetTypeChildren: Start");
            // This is the same ValidateMandatoryId as in the other operations, written without the
            // namespace prefix.
            Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            Cmis.ValidateMandatoryId(request.typeId, "TypeId");
            try
            {
                // Only the type id is passed, and the request's extension is not forwarded. The
                // type list comes back as returned.
                cmisTypeDefinitionListType typelist = ServiceContext.ApplicationContext.WSServices.GetWSRepositoryService(request.repositoryId).GetTypeChildren(request.typeId);
                Logger.Debug("RepositoryService - GetTypeChildren: End");
                return new getTypeChildrenResponse
                {
                    types = typelist
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region GetTypeDefinition

        public getTypeDefinitionResponse getTypeDefinition(getTypeDefinitionRequest request)
        {
            Logger.Debug("RepositoryService - GetTypeDefinition: Start");
            Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            Cmis.ValidateMandatoryId(request.typeId, "TypeId");
            try
            {
                // The type definition is looked up by typeId in the repository's own service, with
                // the extension passed along.
                cmisTypeDefinitionType typedef = ServiceContext.ApplicationContext.WSServices.GetWSRepositoryService(request.repositoryId).GetTypeDefinition(request.typeId,
                                                                      request.extension);
                Logger.Debug("RepositoryService - GetTypeDefinition: End");

                return new getTypeDefinitionResponse { type = typedef };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #endregion

        #region Versioning Service

        #region CheckOut

        /// <summary>
        /// Implementation of CMIS CheckOut operation.
        /// This creates a checked out copy of a document object.
        /// </summary>
        /// <param name="request">CheckOut Request having repositoryId,objectId,extension as parameter</param>
        /// <returns>CheckOut Response having contentCopied,objectId,extension as parameter</returns>
        public checkOutResponse checkOut(checkOutRequest request)
        {
            Logger.Debug("VersioningService - CheckOut: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // The id is copied into a local before the by-reference call. The service's change
                // lands in the local and in the response, while request.objectId keeps the id the
                // caller sent.
                string objectId = request.objectId;
                // The returned bool is passed straight to contentCopied. The extension passes by
                // reference and the response returns whatever the service left in it.
                bool contentCopied = ServiceContext.ApplicationContext.WSServices.WSVersioningService.CheckOut(request.repositoryId,
                                                               ref objectId,
                                                               ref request.extension);
                Logger.Debug("VersioningService - CheckOut: End");
                return new checkOutResponse
                {
                    contentCopied = contentCopied,
                    objectId = objectId,
                    extension = request.extension
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region cancelCheckOut

        public cancelCheckOutResponse cancelCheckOut(cancelCheckOutRequest request)
        {
            Logger.Debug("VersioningService - CancelCheckOut: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // The extension passes by reference and is returned as the service leaves it. No
                // other result comes back.
                ServiceContext.ApplicationContext.WSServices.WSVersioningService.CancelCheckOut(request.repositoryId,
                                              request.objectId,
                                              ref request.extension);
                Logger.Debug("VersioningService - CancelCheckOut: End");
                return new cancelCheckOutResponse
                {
                    extension = request.extension
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region checkIn

        /// <summary>
        /// Implementation of CMIS Checkin operation.
        /// This checks in a previously checked out document.
        /// </summary>
        /// <param name="request">CheckIn Request having repositoryId,objectId,properties,contentStream,extension as parameter</param>
        /// <returns>CheckIn Response having objectId as parameter</returns>
        public checkInResponse checkIn(checkInRequest request)
        {
            Logger.Debug("VersioningService - CheckIn: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // Here request.objectId itself passes by reference, unlike checkOut's local copy.
                // The response's objectId is whatever the versioning service writes back, and the
                // extension is echoed unchanged.
                ServiceContext.ApplicationContext.WSServices.WSVersioningService.CheckIn(request.repositoryId,
                                 ref request.objectId,
                                 request.properties,
                                 request.contentStream);
                Logger.Debug("VersioningService - CheckIn: End");
                return new checkInResponse
                {
                    objectId = request.objectId,
                    extension = request.extension
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion

        #region getObjectOfLatestVersion

        /// <summary>
        /// Implementation of CMIS GetObjectOfLastVersion operation.
        /// This return the latest version of a document object that is stored 
        /// in the repository referenced by a specified object Id.
        /// </summary>
        /// <param name="request">GetObjectOfLastVersion Request having repositoryId,objectId as parameter</param>
        /// <returns>GetObjectOfLastVersion Response having cmisObject as parameter</returns>
        public getObjectOfLatestVersionResponse getObjectOfLatestVersion(getObjectOfLatestVersionRequest request)
        {
            Logger.Debug("VersioningService - GetObjectOfLatestVersion: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // The versioning service takes only the repository and object ids. Any filter or
                // extension in the request is not forwarded.
                cmisObjectType cmisObject = ServiceContext.ApplicationContext.WSServices.WSVersioningService.GetObjectOfLatestVersion(request.repositoryId,
                                      request.objectId);
                Logger.Debug("VersioningService - GetObjectOfLatestVersion: End");
                return new getObjectOfLatestVersionResponse
                {
                    @object = cmisObject
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }
        #endregion
        #region getPropertiesOfLatestVersion

        /// <summary>
        /// Implementation of CMIS GetPropertiesOfLastVersion operation.
        /// This return the latest version of a document object that is stored in 
        /// the repository referenced by a specified object Id.
        /// </summary>
        /// <param name="request">GetPropertiesOfLastVersion Request having repositoryId,objectId as parameter</param>
        /// <returns>GetPropertiesOfLastVersion Response having cmisProperties as parameter</returns>
        public getPropertiesOfLatestVersionResponse getPropertiesOfLatestVersion(getPropertiesOfLatestVersionRequest request)
        {
            Logger.Debug("VersioningService - GetPropertiesOfLatestVersion: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // As with getObjectOfLatestVersion, only the two ids reach the versioning service,
                // and its properties are returned as given.
                cmisPropertiesType cmisProperties = ServiceContext.ApplicationContext.WSServices.WSVersioningService.GetPropertiesOfLatestVersion(request.repositoryId,
                                                            request.objectId);
                Logger.Debug("VersioningService - GetPropertiesOfLatestVersion: End");
                return new getPropertiesOfLatestVersionResponse
                {
                    properties = cmisProperties
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }
        #endregion
        #region GetAllVersions

        /// <summary>
        /// Implementation of CMIS GetAllVersions operation.
        /// This returns all the existing versions of a certain 
        /// document object in the repository referenced by the specified object Id, including its private working copies.
        /// </summary>
        /// <param name="request">GetAllVersions Request having repositoryId,objectId as parameter</param>
        /// <returns>GetAllVersions Response having cmisObject array as parameter</returns>
        public getAllVersionsResponse getAllVersions(getAllVersionsRequest request)
        {
            Logger.Debug("VersioningService - GetAllVersions: Start");
            CMISSVC.Cmis.ValidateMandatoryId(request.repositoryId, "RepositoryId");
            CMISSVC.Cmis.ValidateMandatoryId(request.objectId, "objectId");

            try
            {
                // The array is placed into the response exactly as the versioning service returns
                // it, with no sorting or filtering here.
                cmisObjectType[] cmisObjectList = ServiceContext.ApplicationContext.WSServices.WSVersioningService.GetAllVersions(request.repositoryId,
                                                      request.objectId);
                Logger.Debug("VersioningService - GetAllVersions: End");
                return new getAllVersionsResponse
                {
                    objects = cmisObjectList
                };
            }
            catch (Exception error)
            {
                throw new CmisExceptions(error);
            }
        }

        #endregion
        #endregion
    }
}
