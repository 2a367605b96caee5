/*
 * Implements the CMIS versioning calls by resolving a document object id to a file record and then
 * to its document entity through the repository factory. Every operation validates the repository
 * id and acts only on object ids that start with "DOCUMENT". It derives the record id by removing
 * the document prefix followed by an underscore. Any other id does nothing and yields false, null
 * or an empty array where a value is expected. Check-out, cancel and check-in go through the
 * document repository's CheckOutDocument and CheckInDocument, with check-in uploading new content
 * first. The read operations map the document together with a case into CMIS objects. Failures are
 * logged and rethrown as CmisBusinessException with a code for each operation.
 */
using System;
using System.Linq;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.DornenoConnect;
using log4net;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public class WSVersioningService : IWSVersioningService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSVersioningService));
        private readonly IRepositoryFactory repositoryFactory;

        public WSVersioningService(IRepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// Check out operation
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <param name="extension"></param>
        /// <returns></returns>
        public bool CheckOut(string repositoryId, ref string objectId, ref cmisExtensionType extension)
        {
            // Validation runs outside the try block, so its exceptions reach the caller unchanged
            // instead of being turned into BE10402.
            Logger.Debug("CheckOut :Start");

            WSMessageValidator.ValidateRepositoryId(repositoryId);
            try
            {
                Logger.DebugFormat("ObjectId: {0}", objectId);
                if (objectId.StartsWith("DOCUMENT"))
                {
                    // Replace removes every occurrence of the document prefix plus underscore,
                    // leaving the file record id that the file repository expects.
                    string recordId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    var file = repositoryFactory.FileRepository.GetFile(recordId);
                    // The document is found through the file's collection identifiers; if GetFile
                    // returns null, dereferencing it throws inside the try and the caller sees
                    // BE10402.
                    Document docEntity =
                        repositoryFactory.DocumentRepository.GetDocument(file.CollectionIdentifier, file.ParentCollectionIdentifier);
                    // Success is judged only by CheckOutDocument returning a Document; a null
                    // result or a result of another type yields false. The ref parameters are
                    // never changed.
                    docEntity = repositoryFactory.DocumentRepository.CheckOutDocument(docEntity) as Document;
                    return docEntity != null;
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
                throw new CmisBusinessException("BE10402");
            }
            // Reached only for ids that do not start with "DOCUMENT", because the document branch
            // returns early; such ids report false.
            Logger.Debug("CheckOut :End");
            return false;
        }

        /// <summary>
        /// Cancel check out operation
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <param name="extension"></param>
        public void CancelCheckOut(string repositoryId, string objectId, ref cmisExtensionType extension)
        {
            Logger.Debug("CancelCheckOut :Start");
            Logger.DebugFormat("Object Id : {0}", objectId);
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            try
            {
                // Cancelling is done by calling CheckInDocument without uploading any content,
                // unlike CheckIn.
                if (objectId.StartsWith("DOCUMENT"))
                {
                    string recordId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    var file = repositoryFactory.FileRepository.GetFile(recordId);
                    Document docEntity =
                        repositoryFactory.DocumentRepository.GetDocument(file.CollectionIdentifier, file.ParentCollectionIdentifier);


                    repositoryFactory.DocumentRepository.CheckInDocument(docEntity);
                }
            }
            catch (Exception exception)
            {
                // Any failure, including a failed file or document lookup, is reported as BE10403;
                // the original exception is only logged.
                Logger.Error(exception);
                throw new CmisBusinessException("BE10403");
            }
            Logger.Debug("CancelCheckOut :End");
        }

        /// <summary>
        /// Check in operation
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <param name="properties"></param>
        /// <param name="contentStream"></param>
        public void CheckIn(string repositoryId, ref string objectId, cmisPropertiesType properties, cmisContentStreamType contentStream)
        {
            Logger.Debug("CheckIn :Start");
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            try
            {
                if (objectId.StartsWith("DOCUMENT"))
                {
                    string recordId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    var file = repositoryFactory.FileRepository.GetFile(recordId);
                    Document docEntity =
                        repositoryFactory.DocumentRepository.GetDocument(file.CollectionIdentifier, file.ParentCollectionIdentifier);


                    // Content is optional: with a null stream only the check-in is performed.
                    if (contentStream != null)
                    {
                        // The MemoryStream wraps the supplied byte array so it can be sent as the
                        // upload's file data.
                        System.IO.Stream fileContentStream = new System.IO.MemoryStream(contentStream.stream);
                        FileMessage message = new FileMessage
                        {
                            FileEntity = file,
                            FileData = fileContentStream
                        };

                        // Upload comes before check-in, so a null result throws before
                        // CheckInDocument is reached. That BE10401 is caught below and replaced by
                        // a new BE10401 with the same code.
                        var returnEntity = repositoryFactory.FileRepository.UploadFile(message);
                        if (returnEntity == null)
                        {
                            Logger.Debug("Failed to upload file");
                            throw new CmisBusinessException("BE10401");
                        }
                    } 
                    repositoryFactory.DocumentRepository.CheckInDocument(docEntity);
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
                throw new CmisBusinessException("BE10401");
            }
            Logger.Debug("CheckIn :End");
        }

        /// <summary>
        /// Gets the object of latest version
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public cmisObjectType GetObjectOfLatestVersion(string repositoryId, string objectId)
        {
            Logger.Debug("GetObjectOfLatestVersion :Start");
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            cmisObjectType cmisObj = null;
            try
            {
                // The object is built from the file record returned by GetFile and its document;
                // no version is selected explicitly.
                if (objectId.StartsWith("DOCUMENT"))
                {
                    var recordId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);

                    var file = repositoryFactory.FileRepository.GetFile(recordId);

                    var document = repositoryFactory.DocumentRepository.GetDocument(
                                                    file.CollectionIdentifier,
                                                    file.ParentCollectionIdentifier);
                    // With case documents enabled, the case comes from the document itself; a
                    // document that is not a CaseDocument yields null rather than an error.
                    if (Utility.IsCaseDocumentEnabled())
                    {
                        CaseDocument caseDoc = document as CaseDocument;
                       
                        if (caseDoc != null)
                        {
                            cmisObj = document.ToWSCmisEntity(caseDoc.Case, file);
                       
                        }
                    }
                    else
                    {
                        // Otherwise the first linked case is used; with no linked case the
                        // indexing throws and the caller sees BE10701.
                        var cases = repositoryFactory.DocumentRepository.GetLinkedCases(document).ToList();
                        cmisObj = document.ToWSCmisEntity(cases[0], file);
                    }
                    
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
                throw new CmisBusinessException("BE10701");
            }
            Logger.Debug("GetObjectOfLatestVersion :End");
            return cmisObj;
        }

        /// <summary>
        /// Gets properties of latest version.
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public cmisPropertiesType GetPropertiesOfLatestVersion(string repositoryId, string objectId)
        {
            // Delegates to GetObjectOfLatestVersion, which validates the id again, and returns
            // only its properties, or null when no object was built.
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            cmisObjectType objectDetails = null;
            objectDetails = GetObjectOfLatestVersion(repositoryId, objectId);
            if (objectDetails != null)
            {
                return objectDetails.properties;
            }
            return null;
        }

        /// <summary>
        /// Gets All documents(Versions)
        /// </summary>
        /// <param name="repositoryId"></param>
        /// <param name="objectId"></param>
        /// <returns></returns>
        public cmisObjectType[] GetAllVersions(string repositoryId, string objectId)
        {
            Logger.Debug("GetAllVersions :Start");
            WSMessageValidator.ValidateRepositoryId(repositoryId);
            // Starts as an empty array, so ids without the document prefix, or files without
            // versions, return no entries rather than null.
            cmisObjectType[] cmisObjs = new cmisObjectType[0];

            try
            {
                if (objectId.StartsWith("DOCUMENT"))
                {
                  
                    var cmisObjectList = new System.Collections.Generic.List<cmisObjectType>();
                    var recordId = objectId.Replace(string.Format("{0}_", Constants.PREFIX_DOCUMENT), string.Empty);
                    var file = repositoryFactory.FileRepository.GetFile(recordId);
                    var document = repositoryFactory.DocumentRepository.GetDocument(file);
                    if (file != null && file.FileVersions != null && file.FileVersions.Length > 0)
                    {
                        foreach (FileVersion fileVersion in file.FileVersions)
                        {
                            // Called for each version before mapping; the same file object is then
                            // passed to ToWSCmisEntity, giving one CMIS object per entry in
                            // FileVersions.
                            repositoryFactory.FileRepository.GetFileWithVersion(file, fileVersion);
                            cmisObjectType cmisObject = null;
                            // The case source is chosen here by the file's parent entity type,
                            // compared ignoring case, rather than by the IsCaseDocumentEnabled
                            // setting used in GetObjectOfLatestVersion.
                            if (file.ParentEntityType.Equals("CASEDOCUMENT", StringComparison.InvariantCultureIgnoreCase))
                            {
                                CaseDocument caseDoc = document as CaseDocument;
                                if (caseDoc != null)
                                {
                                    cmisObject = document.ToWSCmisEntity(caseDoc.Case, file);

                                }
                            }
                            else
                            {
                                // Unlike GetObjectOfLatestVersion, an empty case list is checked,
                                // so a document without linked cases leaves cmisObject null
                                // instead of throwing.
                                var cases = repositoryFactory.DocumentRepository.GetLinkedCases(document).ToList();
                                if (cases != null && cases.Any())
                                {
                                    cmisObject = document.ToWSCmisEntity(cases[0], file);
                                }
                               
                            }
                            // The entry is added even when no case was found, so there is one slot
                            // per version and slots can be null; three versions with no linked
                            // case give three null entries.
                            cmisObjectList.Add(cmisObject); 

                        }
                    }                     


                    cmisObjs = cmisObjectList.ToArray();

                }
            }
            catch (Exception exception)
            {
                // All failures map to BE10701, the same code GetObjectOfLatestVersion uses.
                Logger.Error(exception.Message);
                throw new CmisBusinessException("BE10701");
            }
            Logger.Debug("GetAllVersions :End");
            return cmisObjs;
        }
    }
}
