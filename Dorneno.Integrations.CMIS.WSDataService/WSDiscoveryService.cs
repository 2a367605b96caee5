/*
 * Answers CMIS discovery requests by reading documents, cases and case types through the
 * repository factory and turning them into CMIS object lists. Query validates the repository id
 * and parses the statement into a filter. It then picks a repository by the parsed object type,
 * cuts the result to maxItems and sets hasMoreItems. GetContentChanges collects created, updated
 * and deleted case types, cases and documents since a change-log token, sorts them by change time,
 * pages them and hands the next token back through its ref parameter. CreateContentChangeLog,
 * SetCmisObject and ToCmisObject do the per-entity conversion, and both public entry points turn
 * any failure inside their try block into a CmisBusinessException with a fixed code.
 */
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.Configuration;
using log4net;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// Class for discovery service
    /// </summary>
    public class WSDiscoveryService : IWSDiscoveryService
    {
        /// <summary>
        /// Logger object
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSDiscoveryService));

        /// <summary>
        /// Repository factory
        /// </summary>
        private readonly IRepositoryFactory repositoryFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="WSDiscoveryService"/> class
        /// </summary>
        /// <param name="repositoryFactory">IRepositoryFactory object</param>
        public WSDiscoveryService(IRepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        /// <summary>
        /// Method to get query result for given query
        /// </summary>
        /// <param name="repositoryId">Repository Id</param>
        /// <param name="statement">Query statement</param>
        /// <param name="maxItems">Maximum number of items to return</param>
        /// <param name="skipCount">Number of records to skip</param>
        /// <param name="extension">CMIS extension</param>        
        /// <returns>Result</returns>
        public cmisObjectListType Query(string repositoryId, string statement, string maxItems, string skipCount, cmisExtensionType extension)
        {
            Logger.Debug("Query: Start");
            Logger.DebugFormat("Statement: {0}", statement);

            // Validation runs before the try block, so its exceptions reach the caller as thrown
            // and are not replaced by BE10602.
            WSMessageValidator.ValidateRepositoryId(repositoryId);

            var hasMoreItems = false;
            // A maxItemCount of zero means no limit: each branch below then raises it to the full
            // result length.
            int maxItemCount = 0;
            try
            {
                var cmisObjectListType = new cmisObjectListType();
                
                List<cmisObjectType> cmisObjects = new List<cmisObjectType>();
                cmisObjectType caseCmis = null;
                maxItemCount = maxItems.ConverToInt();
                // skipCount is only handed to ProcessQuery here; no skipping is applied to the
                // repository results in this method.
                var filter = QueryParser.ProcessQuery(statement, maxItems, skipCount);

                // The object type is read from QueryParser right after ProcessQuery runs. There is
                // no default case, so any other value returns an empty list with hasMoreItems
                // false.
                switch (QueryParser.ObjectType)
                {
                    case "zsdms:edc":
                        /*Document query*/
                        var objectIdFilter = filter.FilterConditions?.Select(q => q as FilterConditionSQL)?.FirstOrDefault(q => q.PropertyName.Equals("ExternalId", StringComparison.InvariantCultureIgnoreCase));

                        // A filter on ExternalId switches to a direct single-file lookup; any
                        // other document filter goes to the filtered repository query in the else
                        // branch.
                        if (objectIdFilter != null)
                        {
                            // Strips the prefix, quotes, equals sign and spaces from the raw
                            // condition text; for example "= 'RGBZ_ABC123'" becomes "ABC123".
                            var strExternalId = objectIdFilter.PropertyFilter.Replace("'RGBZ_", string.Empty).Replace("'", string.Empty).Replace("=", string.Empty).Replace(" ", string.Empty);
                            Logger.DebugFormat("ExternalId : " + strExternalId);
                            var fileEntity = repositoryFactory.FileRepository.GetFile(strExternalId);
                            // The log lines dereference fileEntity and documentEntity, so a lookup
                            // that returns null ends in the catch below and surfaces as BE10602.
                            Logger.DebugFormat("fileEntity = " + fileEntity.DornenoUniqueID);
                            var documentEntity = repositoryFactory.DocumentRepository.GetDocument(fileEntity);
                            Logger.DebugFormat("documentEntity = " + documentEntity.DornenoUniqueID);
                            // ToCmisObject returns null when a plain document has no linked case,
                            // and that document is then left out of the result.
                            caseCmis = ToCmisObject(documentEntity, fileEntity);
                            
                            if (caseCmis != null)
                            {
                                cmisObjects.Add(caseCmis);
                            }
                        }
                        else
                        {
                            var documentList = repositoryFactory.DocumentRepository.GetDocumentUsingFilter(filter);

                            // Example: 25 matching documents with maxItems "10" return 10 items
                            // and hasMoreItems true; with maxItems "0" all 25 return and
                            // hasMoreItems stays false.
                            if (maxItemCount == 0)
                            {
                                maxItemCount = documentList.Length;
                            }

                            if (documentList.Length > maxItemCount)
                            {
                                hasMoreItems = true;
                                documentList = documentList.Take(maxItemCount).ToArray();
                            }

                            if (documentList != null && documentList.Length > 0)
                            {
                                foreach (var document in documentList)
                                {
                                    // Each document needs its file record before conversion;
                                    // documents whose conversion yields null are skipped rather
                                    // than failing the query.
                                    var fileEntity = repositoryFactory.FileRepository.Get(document);
                                    caseCmis = ToCmisObject(document, fileEntity);

                                    if (caseCmis != null)
                                    {
                                        cmisObjects.Add(caseCmis);
                                    }
                                }
                            }
                        }

                        break;
                    // Cases follow the same zero-means-all and truncation rules as documents, but
                    // every converted case is added without a null check.
                    case "zsdms:zaakFolder":
                        /*Case Query*/
                        var allCases = repositoryFactory.CaseRepository.GetCasesUsingFilter(filter);

                        if (maxItemCount == 0)
                        {
                            maxItemCount = allCases.Length;
                        }

                        if (allCases.Length > maxItemCount)
                        {
                            hasMoreItems = true;
                            allCases = allCases.Take(maxItemCount).ToArray();
                        }

                        if (allCases != null && allCases.Length > 0)
                        {
                            foreach (var @case in allCases)
                            {
                                caseCmis = @case.ToWSCmisEntity(string.Empty);

                                cmisObjects.Add(caseCmis);
                            }
                        }
                        break;
                    // Case types use the same truncation rules and are converted without a file or
                    // case lookup.
                    case "zsdms:zaaktype":
                        /*Case Type query*/
                        var caseTypes = repositoryFactory.CaseTypeRepository.GetCaseTypesUsingFilter(filter);

                        if (maxItemCount == 0)
                        {
                            maxItemCount = caseTypes.Length;
                        }

                        if (caseTypes.Length > maxItemCount)
                        {
                            hasMoreItems = true;
                            caseTypes = caseTypes.Take(maxItemCount).ToArray();
                        }

                        if (caseTypes != null && caseTypes.Length > 0)
                        {
                            foreach (var caseType in caseTypes)
                            {
                                caseCmis = caseType.ToWSCmisEntity();

                                cmisObjects.Add(caseCmis);
                            }
                        }
                        break;
                }
                
                cmisObjectListType.objects = cmisObjects.ToArray();
                // numItems is the count actually returned after truncation, not the total number
                // of matches.
                cmisObjectListType.numItems = cmisObjects.Count.ToString();
                cmisObjectListType.hasMoreItems = hasMoreItems;

                Logger.Debug("Query: End");
                return cmisObjectListType;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Every failure inside the try block is logged and replaced by code BE10602, so
                // callers never see the original exception type.
                throw new BusinessExceptions.CmisBusinessException("BE10602");
            }
        }

        /// <summary>
        /// Method to get content changes
        /// </summary>
        /// <param name="repositoryId">String repositoryId</param>
        /// <param name="changeLogToken">Change log token</param>
        /// <param name="maxItems">Maximum number of change log items to return</param>
        /// <returns>List of content changes</returns>
        public cmisObjectListType GetContentChanges(string repositoryId, ref string changeLogToken, string maxItems)
        {
            Logger.Debug("GetContentChanges: Start");
            Logger.DebugFormat("Change log: {0}", changeLogToken);    

            // As in Query, a failed repository id check is thrown before the try block and is not
            // mapped to BE10205.
            WSMessageValidator.ValidateRepositoryId(repositoryId);

            try
            {
                var max = 0;
                var hasMoreItems = true;

                // A blank token falls back to the configured ChangeLogToken setting. Because the
                // parameter is by reference, the caller receives this default even when no changes
                // are found.
                if (string.IsNullOrWhiteSpace(changeLogToken))
                {
                    changeLogToken = AppSettingManager.GetStringValue("ChangeLogToken");
                }

                if (!string.IsNullOrWhiteSpace(maxItems))
                {
                   // A value that fails to parse leaves max at zero, which below means return
                   // everything.
                   int.TryParse(maxItems, out max);
                }

                var currentToken = DateTime.Now.ToString("yyyyMMddHHmmss");

                cmisObjectListType cmisObjectListType = new cmisObjectListType();
                var entityChangeLogs = new List<WSEntityChangeLog>();
                // Entries are gathered as case types, then cases, then documents. OrderBy is
                // stable, so entries with equal change times keep this order after sorting.
                entityChangeLogs.AddRange(GetCaseType(changeLogToken));
                entityChangeLogs.AddRange(GetCase(changeLogToken));
                entityChangeLogs.AddRange(GetCaseDocument(changeLogToken));

                Logger.DebugFormat("ChangeLog contains values: {0}", entityChangeLogs.Count);

                // Entries whose conversion produced no CMIS object are only counted for the log;
                // the next step drops them.
                var nullObjects = entityChangeLogs.Where(x => x.CmisObject == null).ToList();

                Logger.DebugFormat("Null objects: {0}", nullObjects.Count);

                // Ascending order by ChangedDateTime makes the last returned entry the newest one,
                // which the new token relies on.
                entityChangeLogs = entityChangeLogs.Where(x => x.CmisObject != null).OrderBy(m => m.ChangedDateTime).ToList();

                if (entityChangeLogs.Count > 0)
                {
                    // With no limit requested, the page becomes the whole list and hasMoreItems is
                    // recomputed as false below.
                    if (max == 0)
                    {
                        max = entityChangeLogs.Count;
                        hasMoreItems = false;
                    }

                    Logger.DebugFormat("Max: {0}", max);

                    // Taking one extra item shows whether more remain. Example: 7 entries with max
                    // 5 gives 6 items, so hasMoreItems is true; with max 0, max becomes 7, Take(8)
                    // gives 7 and hasMoreItems is false.
                    var cmisObjectTypes = entityChangeLogs.Select(entityChangeLog => entityChangeLog.CmisObject).Take(max + 1).ToArray();

                    Logger.DebugFormat("Max + 1: {0}", cmisObjectTypes.Length);

                    hasMoreItems = (cmisObjectTypes.Length > max);

                    Logger.DebugFormat("HasMoreItems: {0}", hasMoreItems);

                    cmisObjectTypes = entityChangeLogs.Select(entityChangeLog => entityChangeLog.CmisObject).Take(max).ToArray();

                    Logger.DebugFormat("Array size in counts: {0}", cmisObjectTypes.Count());
                    Logger.DebugFormat("Array size in Lengths: {0}", cmisObjectTypes.Length);

                    // The next token is the change time of the last returned object, formatted to
                    // whole seconds as yyyyMMddHHmmss. The earlier value from DateTime.Now is
                    // overwritten whenever there are entries.
                    currentToken = cmisObjectTypes[cmisObjectTypes.Length - 1].changeEventInfo.changeTime.ToString("yyyyMMddHHmmss");

                    // When no entries remain after filtering, this block is skipped and the
                    // freshly constructed list is returned with nothing assigned to it.
                    cmisObjectListType = new cmisObjectListType()
                    {
                        objects = cmisObjectTypes,
                        hasMoreItems = hasMoreItems,
                        numItems = cmisObjectTypes.Length.ToString(),
                    };
                   
                    // The token is only advanced when at least one object is returned.
                    changeLogToken = currentToken;
                }

                Logger.Debug("GetContentChanges: End");

                return cmisObjectListType;
            }
            catch (Exception ex)
            {
                Logger.Debug(ex);
                // The exception is logged at debug level and replaced by code BE10205.
                throw new BusinessExceptions.CmisBusinessException("BE10205");
            }
        }

        /// <summary>
        /// Method to get document entity wise change log 
        /// </summary>
        /// <param name="changeToken">Start change token</param>
        /// <returns>List of WSEntity objects</returns>
        public List<WSEntityChangeLog> GetCaseDocument(string changeToken)
        {
            Logger.Debug("GetCaseDocument: Start");

            // Runs three queries with created, updated and deleted filters built from the same
            // token and appends their results in that order. A document that matches more than one
            // filter appears once for each event type.
            var filter = ConnectFilter.CreateFilter(changeToken);
            var caseDocumentArray = repositoryFactory.DocumentRepository.GetDocumentUsingFilter(filter);
            // The event type passed here decides which entity date becomes the change time of each
            // entry.
            List<WSEntityChangeLog> entityChangeLogs = CreateContentChangeLog(caseDocumentArray, ChangeEventTypeEnum.Created);

            Logger.DebugFormat("Created Document count: {0}", caseDocumentArray.Length);
            Logger.DebugFormat("Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter = ConnectFilter.UpdateFilter(changeToken);
            caseDocumentArray = repositoryFactory.DocumentRepository.GetDocumentUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseDocumentArray, ChangeEventTypeEnum.Updated));

            Logger.DebugFormat("Updated Document count: {0}", caseDocumentArray.Length);
            Logger.DebugFormat("Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter = ConnectFilter.DeleteFilter(changeToken);
            caseDocumentArray = repositoryFactory.DocumentRepository.GetDocumentUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseDocumentArray, ChangeEventTypeEnum.Deleted));

            Logger.DebugFormat("Deleted Document count: {0}", caseDocumentArray.Length);
            Logger.DebugFormat("Deleted+Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            Logger.Debug("GetCaseDocument: End");

            return entityChangeLogs;
        }

        /// <summary>
        /// Method to get casetype entity wise change log 
        /// </summary>
        /// <param name="changeToken">Start change token</param>
        /// <returns>List of WSEntity objects</returns>
        private List<WSEntityChangeLog> GetCaseType( string changeToken)
        {
            Logger.Debug("GetCaseType: Start");

            // Case types follow the same created, updated, deleted sequence as documents, each
            // query producing entries of the matching event type.
            var filter = ConnectFilter.CreateFilter(changeToken);
            var caseTypeArray = repositoryFactory.CaseTypeRepository.GetCaseTypesUsingFilter(filter);
            List<WSEntityChangeLog> entityChangeLogs = CreateContentChangeLog(caseTypeArray, ChangeEventTypeEnum.Created);

            Logger.DebugFormat("Created CaseType count: {0}", caseTypeArray.Length);
            Logger.DebugFormat("Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter= ConnectFilter.UpdateFilter(changeToken);
            caseTypeArray = repositoryFactory.CaseTypeRepository.GetCaseTypesUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseTypeArray, ChangeEventTypeEnum.Updated));

            Logger.DebugFormat("Upadted CaseType count: {0}", caseTypeArray.Length);
            Logger.DebugFormat("Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter= ConnectFilter.DeleteFilter(changeToken);
            caseTypeArray = repositoryFactory.CaseTypeRepository.GetCaseTypesUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseTypeArray, ChangeEventTypeEnum.Deleted));

            Logger.DebugFormat("Deleted CaseType count: {0}", caseTypeArray.Length);
            Logger.DebugFormat("Deleted+Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            Logger.Debug("GetCaseType: End");

            return entityChangeLogs;
        }

        /// <summary>
        /// Method to get case wise change log 
        /// </summary>
        /// <param name="changeToken">Start change token</param>
        /// <returns>List of WSEntity objects</returns>
        private List<WSEntityChangeLog> GetCase(string changeToken)
        {
            Logger.Debug("GetCase: Start");

            var filter = ConnectFilter.CreateFilter(changeToken);

            // FilterConditions is read for logging, so this line needs the created filter to
            // expose a non-null condition list.
            Logger.DebugFormat("Filters: {0}", filter.FilterConditions.Count);

            // Cases follow the same three-filter sequence as documents and case types.
            var caseArray = repositoryFactory.CaseRepository.GetCasesUsingFilter(filter);
            List<WSEntityChangeLog> entityChangeLogs = CreateContentChangeLog(caseArray, ChangeEventTypeEnum.Created);

            Logger.DebugFormat("Created Case count: {0}", caseArray.Length);
            Logger.DebugFormat("Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter = ConnectFilter.UpdateFilter(changeToken);
            caseArray = repositoryFactory.CaseRepository.GetCasesUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseArray, ChangeEventTypeEnum.Updated));

            Logger.DebugFormat("Updated Case count: {0}", caseArray.Length);
            Logger.DebugFormat("Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            filter = ConnectFilter.DeleteFilter(changeToken);
            caseArray = repositoryFactory.CaseRepository.GetCasesUsingFilter(filter);
            entityChangeLogs.AddRange(CreateContentChangeLog(caseArray, ChangeEventTypeEnum.Deleted));

            Logger.DebugFormat("Deleted Case count: {0}", caseArray.Length);
            Logger.DebugFormat("Deleted+Updated+Created EntityChangeLogs: {0}", entityChangeLogs.Count);

            Logger.Debug("GetCase: End");

            return entityChangeLogs;
        }

        /// <summary>
        /// Method to create content change log of provided entity array
        /// </summary>
        /// <param name="entityArray">Array of entity objects</param>
        /// <param name="changeEventTypeEnum">Change event</param>
        /// <returns>List of WSEntity objects</returns>
        private List<WSEntityChangeLog> CreateContentChangeLog(IEnumerable<Entity> entityArray, ChangeEventTypeEnum changeEventTypeEnum)
        {
            Logger.Debug("CreateContentChangeLog: Start");

            var entityChangeLogs = new List<WSEntityChangeLog>();

            // A null entity sequence yields an empty list instead of an exception.
            if (entityArray != null)
            {
                foreach (var entityObject in entityArray)
                {
                    WSEntityChangeLog entityChange = new WSEntityChangeLog();

                    // The try block covers one entity at a time, so a failed conversion is logged
                    // and only that entity is skipped while the rest continue.
                    try
                    {
                        SetCmisObject(entityObject, entityChange);

                        // When SetCmisObject found no CMIS form, the entry is still added below
                        // with no change info or ChangedDateTime set. GetContentChanges later
                        // counts these entries and drops them.
                        if (entityChange.CmisObject != null)
                        {
                            entityChange.CmisObject.changeEventInfo = new cmisChangeEventType();

                            // Each event takes its time from a different entity field:
                            // DateCreated, LastModifiedDate or DeletedOn. ChangedDateTime copies
                            // the same value so the entries can be sorted without opening the CMIS
                            // object.
                            switch (changeEventTypeEnum)
                            {
                                case ChangeEventTypeEnum.Created:
                                    entityChange.CmisObject.changeEventInfo.changeTime = entityObject.DateCreated;
                                    entityChange.CmisObject.changeEventInfo.changeType = enumTypeOfChanges.created;
                                    entityChange.ChangeEventTypeEnum = ChangeEventTypeEnum.Created;
                                    entityChange.ChangedDateTime = entityObject.DateCreated;
                                    break;
                                case ChangeEventTypeEnum.Updated:
                                    entityChange.CmisObject.changeEventInfo.changeTime = entityObject.LastModifiedDate;
                                    entityChange.CmisObject.changeEventInfo.changeType = enumTypeOfChanges.updated;
                                    entityChange.ChangeEventTypeEnum = ChangeEventTypeEnum.Updated;
                                    entityChange.ChangedDateTime = entityObject.LastModifiedDate;
                                    break;
                                case ChangeEventTypeEnum.Deleted:
                                    entityChange.CmisObject.changeEventInfo.changeTime = entityObject.DeletedOn;
                                    entityChange.CmisObject.changeEventInfo.changeType = enumTypeOfChanges.deleted;
                                    entityChange.ChangeEventTypeEnum = ChangeEventTypeEnum.Deleted;
                                    entityChange.ChangedDateTime = entityObject.DeletedOn;
                                    break;
                            }
                        }

                        entityChangeLogs.Add(entityChange);
                    }
                    catch (Exception ex)
                    {
                        Logger.Error(ex);
                    }
                }
            }

            Logger.Debug("CreateContentChangeLog: End");

            return entityChangeLogs;
        }

        /// <summary>
        /// Method to set cmis object in given entity change log
        /// </summary>
        /// <param name="entity">Entity object</param>
        /// <param name="entityChange">WSEntityChangeLog object</param>
        private void SetCmisObject(object entity, WSEntityChangeLog entityChange)
        {
            Logger.Debug("SetCmisObject: Start");

            // Dispatch matches the exact, case-sensitive runtime type name, so a type with any
            // other name leaves CmisObject null.
            switch (entity.GetType().Name)
            {
                case "CaseType":
                    var caseType = entity as CaseType;

                    entityChange.CmisObject = caseType.ToWSCmisEntity();

                    break;
                case "Case":
                    var @case = entity as Case;

                    entityChange.CmisObject = @case.ToWSCmisEntity(string.Empty);

                    break;
                // A case document is converted with its own Case and only when its file record
                // exists; otherwise CmisObject stays null.
                case "CaseDocument":
                    var caseDocument = entity as CaseDocument;
                    
                    /*From CaseDocument and File get the CaseDocument/File corresponding to the Entity*/
                    var fileCase = repositoryFactory.FileRepository.Get(caseDocument);                    
                    
                    Logger.DebugFormat("Document details:Id -  {0},Item Key - {1}", caseDocument.Identifier,caseDocument.DornenoUniqueID);

                    if (fileCase != null)
                    {
                        Logger.DebugFormat("File found for Document ");

                        entityChange.CmisObject = caseDocument.ToWSCmisEntity(caseDocument.Case, fileCase);
                    }
                    break;
                // A plain document needs both a file record and at least one linked case. When
                // several cases are linked, only the first one is used.
                case "Document":
                    var document = entity as Document;

                    /*From CaseDocument and File get the CaseDocument/File corresponding to the Entity*/
                    var fileCaseDocument = repositoryFactory.FileRepository.Get(document);
                    var linkedCases = repositoryFactory.DocumentRepository.GetLinkedCases(document.Identifier).ToArray();

                    if (fileCaseDocument != null && linkedCases.Length > 0)
                    {
                        entityChange.CmisObject = document.ToWSCmisEntity(linkedCases[0], fileCaseDocument);
                    }
                    break;
            }

            // The only caller passes a newly created change log, so in practice only the second
            // branch can log.
            if (entityChange == null)
            {
                Logger.DebugFormat("Entity Changelog: null");
            }
            else if(entityChange.CmisObject == null)
            {
                Logger.DebugFormat("Entity Changelog.cmisobject: null");
            }


            Logger.Debug("SetCmisObject: End");
        }

        /// <summary>
        /// Method to convert document to cmis object
        /// </summary>
        /// <param name="document">Document object</param>
        /// <param name="file">File object</param>
        /// <returns>cmisObjectType object</returns>
        private cmisObjectType ToCmisObject(Document document, File file)
        {
            cmisObjectType caseCmis = null;

            // The runtime type name is compared without regard to case. Case documents use their
            // own Case, while other documents look up their linked cases.
            if (document.GetType().Name.Equals("CASEDOCUMENT", StringComparison.InvariantCultureIgnoreCase))
            {
                var caseDocument = document as CaseDocument;

                if (caseDocument != null)
                {
                    caseCmis = caseDocument.ToWSCmisEntity(caseDocument.Case, file);
                }
            }
            else
            {
                // Documents without any linked case give null, which Query treats as an item to
                // skip.
                var cases = repositoryFactory.DocumentRepository.GetLinkedCases(document).ToList();
                
                if(cases != null && cases.Any())
                {
                    caseCmis = document.ToWSCmisEntity(cases[0], file);
                }
            }

            return caseCmis;
        }
    }
}
