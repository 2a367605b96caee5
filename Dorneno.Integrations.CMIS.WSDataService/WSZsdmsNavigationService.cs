/*
 * Serves CMIS navigation for a repository laid out as a fixed hierarchy: a root with the id prefix
 * "ZAKEN" holds case types, each case type holds cases, and each case holds documents. GetChildren
 * reads the prefix of a folder id and sends the request to the matching private loader.
 * GetFolderTree calls GetChildren recursively to build the tree down to the cases.
 * GetObjectParents maps a document back to the cases linked to it. The case-type and case loaders
 * treat a maxItems of zero as no limit and read one extra item to tell whether more remain.
 * Repositories come from the base class's RepositoryFactory, and documents are paged by the
 * injected document service.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BusinessExceptions;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.CMIS;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.Configuration;
using log4net;
using ConnectCase = ConnectWrapper.ConnectEntityService.Case;
using ConnectCaseType = ConnectWrapper.ConnectEntityService.CaseType;
using CaseExtension = Dorneno.Integrations.CMIS.Extension.CaseExtension;
namespace Dorneno.Integrations.CMIS.WSDataService
{
    class WSZsdmsNavigationService : WSNavigationService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSNavigationService));
        /// <summary>
        /// Supplies the paged documents of a case; the repository factory and object service are
        /// held by the base class.
        /// </summary>
        private readonly IWSDocumentService wsDocumentService;

        public WSZsdmsNavigationService(IRepositoryFactory repositoryFactory, IWSObjectService objectService,IWSDocumentService wsDocumentService)
            :base(repositoryFactory,objectService)
        {
            this.wsDocumentService = wsDocumentService;
        }

        /// <summary>
        /// Get Children
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="filter"></param>
        /// <param name="maxItems"></param>
        /// <param name="skipCount"></param>
        /// <returns></returns>
        public override cmisObjectInFolderListType GetChildren(string folderId, string filter, string maxItems, string skipCount)
        {
            // maxItems and skipCount arrive as strings; an empty or non-numeric value parses to 0,
            // which the loaders treat as no limit and no skip.
            Logger.Debug("GetChildren: Start");
            int maxItemsVal;
            int skipCountVal;
            int.TryParse(maxItems, out maxItemsVal);
            int.TryParse(skipCount, out skipCountVal);
            cmisObjectInFolderType[] cmisObjectsInFolder = null;
            bool hasMoreItems = false;
            string objectPrefix;
            // Only the prefix is used for dispatch; the full folder id is passed on to the
            // loaders.
            Utility.GetIdentifierFromObject(folderId, out objectPrefix);
            // Prefixes are compared ignoring case and must match whole, so the "CASE" branch never
            // catches "CASETYPE" ids.
            if (string.Compare(objectPrefix, "ZAKEN", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                cmisObjectsInFolder = GetCaseTypes(maxItemsVal, skipCountVal, out hasMoreItems);
            }
            else if (string.Compare(objectPrefix, "CASETYPE", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                cmisObjectsInFolder = GetCases(folderId, maxItemsVal, skipCountVal, out hasMoreItems);
            }
            else if (string.Compare(objectPrefix, "CASE", StringComparison.InvariantCultureIgnoreCase) == 0)
            {
                cmisObjectsInFolder = GetDocuments(folderId, maxItemsVal, skipCountVal, out hasMoreItems);
            }
            Logger.Debug("GetChildren: End");
            // An unrecognised prefix leaves the result null and is reported as VE10104, while an
            // empty page from a loader is still a valid result.
            if (cmisObjectsInFolder == null)
            {
                throw new CmisBusinessException("VE10104");
            }
            // numItems counts the items in this page, not the total number of children.
            return new cmisObjectInFolderListType
            {
                objects = cmisObjectsInFolder,
                hasMoreItems = hasMoreItems,
                numItems = cmisObjectsInFolder == null ? string.Empty : cmisObjectsInFolder.Length.ToString(CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Gets the Documents
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="maxItem"></param>
        /// <param name="skipCount"></param>
        /// <param name="hasMoreItems"></param>
        /// <returns></returns>
        private cmisObjectInFolderType[] GetDocuments(string folderId, int maxItem, int skipCount, out bool hasMoreItems)
        {
            Logger.Debug("GetDocuments: Start");
            var cmisObjects = new List<cmisObjectInFolderType>();
            // Removes the case prefix plus underscore from the folder id to get the case record
            // id.
            var recordId = folderId.Replace(string.Format("{0}_", Constants.PREFIX_CASE), string.Empty);
            hasMoreItems = false;
            try
            {
                var caseEntity = RepositoryFactory.CaseRepository.GetCase(recordId);
                // The document service sets hasMoreItems, so the paging rules for documents are
                // defined there.
                cmisObjects = wsDocumentService.GetDocuments(caseEntity, maxItem, skipCount, out hasMoreItems);
                
            }
            catch (Exception exception)
            {
                // Logged and rethrown with the original exception and stack, so GetChildren's
                // caller sees the underlying failure.
                Logger.Error(exception);
                throw;
            }
            Logger.Debug("GetDocuments: End");
            return cmisObjects.ToArray();
        }

        /// <summary>
        /// Gets the cases
        /// </summary>
        /// <param name="caseTypeId"></param>
        /// <param name="maxItems"></param>
        /// <param name="skipCount"></param>
        /// <param name="hasMoreItems"></param>
        /// <returns></returns>
        private cmisObjectInFolderType[] GetCases(string caseTypeId, int maxItems, int skipCount, out bool hasMoreItems)
        {
            Logger.Debug("GetCases: Start");
            var cmisObjects = new List<cmisObjectInFolderType>();
            var caseTypeIdVal = caseTypeId.Replace(string.Format("{0}_", Constants.PREFIX_CASETYPE), string.Empty);
            hasMoreItems = false;
            try
            {
                List<ConnectCase> cases;
                // Reads one item beyond the page to detect more results. With maxItems 10, up to
                // 11 cases are requested; if 11 come back, hasMoreItems is set and Take keeps the
                // first 10. With maxItems 0, the value 0 is passed through and every returned case
                // is kept.
                var itemsToRead = maxItems == 0 ? maxItems : maxItems + 1;
                cases = RepositoryFactory.CaseRepository.Get(caseTypeId, itemsToRead, skipCount).ToList();
                if(cases.Count>maxItems)
                {
                    hasMoreItems = true;
                }
                // Zero means no limit, so there is never a further page to report.
                if(maxItems == 0)
                {
                    hasMoreItems = false;
                }
                if (cases != null)
                {
                    cmisObjects.AddRange(
                        cases.Select(_case => new cmisObjectInFolderType
                        {
                            @object = _case.ToWSCmisEntity(string.Empty)
                        }).Take(maxItems == 0 ? cases.Count : maxItems));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                throw;
            }
            Logger.Debug("GetCases: End");
            return cmisObjects.ToArray();
        }

        /// <summary>
        /// Gets the casetypes
        /// </summary>
        /// <param name="maxItems"></param>
        /// <param name="skipCount"></param>
        /// <param name="hasMoreItems"></param>
        /// <returns></returns>
        private cmisObjectInFolderType[] GetCaseTypes(int maxItems, int skipCount, out bool hasMoreItems)
        {
            Logger.Debug("GetCaseTypes: Start");
            var cmisObjects = new List<cmisObjectInFolderType>();
            hasMoreItems = false;
            var maxItem = maxItems;
            try
            {
                List<ConnectCaseType> caseTypes;
                if (maxItem == 0)
                {
                    // Without a limit, every case type in the configured collection is loaded and
                    // the skip is applied in memory.
                    caseTypes = RepositoryFactory.CaseTypeRepository.GetAll(AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier")).Skip(skipCount).ToList();
                }
                else
                {
                    // With a limit, the repository pages the result, again asking for one more
                    // than maxItems; for example, maxItems 5 with skipCount 20 requests 6 case
                    // types with a skip of 20.
                    caseTypes = RepositoryFactory.CaseTypeRepository.GetAll(AppSettingManager.GetStringValue("CaseTypeCollectionIdentifier"), maxItems + 1, skipCount).ToList();
                }
                Logger.DebugFormat("CaseType Count: {0}", caseTypes.Count);
                // A count above maxItems means the look-ahead item came back; the unlimited case
                // is reset to false just below.
                if(caseTypes.Count>maxItem)
                    {
                        hasMoreItems = true;
                    }
                
                if(maxItem == 0)
                {
                    hasMoreItems = false;
                }

                if (caseTypes != null)
                {
                    // Take drops the look-ahead item so the page holds at most maxItems entries.
                    cmisObjects.AddRange(
                        caseTypes.Select(ct => new cmisObjectInFolderType
                        {
                            @object = ct.ToWSCmisEntity()
                        }).Take(maxItem == 0 ? caseTypes.Count : maxItem));
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                throw;
            }
            Logger.Debug("GetCaseTypes: End");
            return cmisObjects.ToArray();
        }

        /// <summary>
        /// Gets the folder tree
        /// </summary>
        /// <param name="folderId"></param>
        /// <param name="cmisObject"></param>
        /// <returns></returns>
        public override cmisObjectInFolderContainerType GetFolderTree(string folderId, cmisObjectType cmisObject = null)
        {
            // Builds one node for folderId and, unless it is a case, recurses into all its
            // children, so the tree stops at cases and never lists documents. The root node, whose
            // prefix matches none of the three listed, keeps objectInFolder null and carries only
            // children.
            var cmisObjContainerType = new cmisObjectInFolderContainerType();
            try
            {
                string objectPrefix = string.Empty;
                Utility.GetIdentifierFromObject(folderId, out objectPrefix);
                cmisObjectType objectType = null;
                if (string.Compare(objectPrefix, "CASETYPE", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(objectPrefix, "CASE", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(objectPrefix, "DOCUMENT", StringComparison.InvariantCultureIgnoreCase) == 0)
                {

                    // A child's object already built by GetChildren is reused, so
                    // ObjectService.GetObject is called only when no cmisObject was passed in.
                    objectType = cmisObject ?? this.ObjectService.GetObject(folderId, null);
                    cmisObjContainerType.objectInFolder = new cmisObjectInFolderType
                    {
                        @object = objectType
                    };
                }
                if (string.Compare(objectPrefix, "CASE", StringComparison.InvariantCultureIgnoreCase) != 0)
                {
                    // The "0", "0" arguments ask for every child with no skip. Each child's id is
                    // read from its cmis:objectId property for the recursive call. For example,
                    // ZAKEN yields case-type nodes, each case-type node yields case nodes, and
                    // case nodes end the recursion without a children array.
                    cmisObjectInFolderListType childrenList = GetChildren(folderId, string.Empty, "0", "0");
                    List<cmisObjectInFolderContainerType> childrenContainerList = new List<cmisObjectInFolderContainerType>();
                    childrenContainerList.AddRange(childrenList.objects.Select(childElement =>
                     {
                         string objectId = childElement.@object.properties.Items.ToList().GetIdValueFromCmisProperty("cmis:objectId");
                         Logger.DebugFormat("ObjectId: {0}", objectId);
                         return GetFolderTree(objectId, childElement.@object);
                     }).ToArray());
                    cmisObjContainerType.children = childrenContainerList.ToArray();
                }
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                throw;
            }
            return cmisObjContainerType;
        }

        /// <summary>
        /// Gets the object parents
        /// </summary>
        /// <param name="objectId"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        public override cmisObjectParentsType[] GetObjectParents(string objectId, string filter)
        {
            try
            {
                var listCmisObjectParents = new List<cmisObjectParentsType>();
                string objectPrefix = string.Empty;
                var objId = Utility.GetIdentifierFromObject(objectId, out objectPrefix);
                // Unlike the other prefix checks, this one is ordinal and case-sensitive; any
                // prefix other than exactly "DOCUMENT" returns an empty array.
                if (string.CompareOrdinal(objectPrefix, "DOCUMENT") == 0)
                {
                    var parentFile = this.RepositoryFactory.FileRepository.GetFile(objId);
                    // The parents are all cases linked to the file's collection, one entry per
                    // case, each mapped with an empty string argument.
                    var cases = this.RepositoryFactory.DocumentRepository.GetLinkedCases(parentFile.CollectionIdentifier);
                    listCmisObjectParents.AddRange(cases.Select(_case => new cmisObjectParentsType
                    {
                        @object = _case.ToWSCmisEntity(string.Empty)
                    }));
                }

                return listCmisObjectParents.ToArray();
            }
            catch (Exception exception)
            {
                Logger.Error(exception);
                throw;
            }
        }

    }
}
