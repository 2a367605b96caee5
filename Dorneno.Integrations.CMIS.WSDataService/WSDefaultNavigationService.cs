/*
 * Routes CMIS navigation requests by the type prefix decoded from a folder identifier, serving a
 * virtual tree with a JOIN root, ZAKEN, MEETINGS and FOLDERS sub-roots, then types, objects and
 * documents. Zaken-side types are handed to the injected Zaken navigation service. Meeting and
 * folder branches are read here through the repository factory and mapped to CMIS objects, and
 * their documents are left to the document service. Each branch is gated by an ExposeZaken,
 * ExposeMeetings or ExposeFolders app setting. Paging follows one convention: maxItems of 0 means
 * no limit, and hasMoreItems is true only when a positive limit leaves items unreturned.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Dtos;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.Configuration;
using log4net;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// Overrides GetChildren, GetFolderTree and GetObjectParents of WSNavigationService. The base
    /// receives the repository factory and object service, and this class reaches repositories
    /// through RepositoryFactory.
    /// </summary>
    internal class WSDefaultNavigationService: WSNavigationService
    {
        /// <summary>
        /// Receives the Zaken-side requests (ZAKEN, CASETYPE, CASE and DOCUMENT identifiers) that
        /// this class passes on instead of answering itself.
        /// </summary>
        private readonly IWSNavigationService wsZsdmsNavigationService;
        private readonly IWSDocumentService wsDocumentService;
        /// <summary>
        /// Logs under the base WSNavigationService type name, so entries from this class and its
        /// base share one logger.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSNavigationService));

        public WSDefaultNavigationService(IRepositoryFactory repositoryFactory, IWSObjectService objectService, IWSNavigationService wsZsdmsNavigationService, IWSDocumentService wsDocumentService)
            : base(repositoryFactory, objectService)
        {
            this.wsZsdmsNavigationService = wsZsdmsNavigationService;
            this.wsDocumentService = wsDocumentService;
        }

        /// <summary>
        /// Missing or non-numeric maxItems and skipCount parse to 0, meaning no limit and no skip.
        /// The Zaken check returns early, and the later type tests are mutually exclusive, so at
        /// most one branch fills objectList. A type that matches no enabled branch, such as
        /// MEETINGS while ExposeMeetings is off, yields null objects, hasMoreItems false and an
        /// empty numItems.
        /// </summary>
        public override cmisObjectInFolderListType GetChildren(string folderId, string filter, string maxItems, string skipCount)
        {
            Logger.Debug("GetChildren: Start");
            var _maxItems = 0;
            var _skipCount = 0;
            int.TryParse(maxItems, out _maxItems);
            int.TryParse(skipCount, out _skipCount);

            cmisObjectInFolderType[] objectList = null;
            var hasMoreItems = false;

            string folderType;
            // folderType receives the prefix that selects the branch below, and _folderId is the
            // bare identifier passed to the repository lookups.
            string _folderId = Utility.GetIdentifierFromObject(folderId, out folderType);
            if (AppSettingManager.GetBoolValue("ExposeZaken"))
            {
                // Compared case-sensitively, unlike the other types. The raw folderId and the
                // unparsed paging strings are forwarded, so the Zaken service does its own
                // parsing.
                if (folderType == "ZAKEN" || folderType == "CASETYPE" || folderType == "CASE")
                    return wsZsdmsNavigationService.GetChildren(folderId, filter, maxItems, skipCount);
            }
            //JOIN => FOLDER.Zaken (if Exposed) and FOLDER.Meetings (if Exposed)
            if (folderType.Equals("JOIN", StringComparison.InvariantCultureIgnoreCase))
                objectList = GetSubRoots(_maxItems, _skipCount, out hasMoreItems);



            // MEETINGS lists meeting types, MEETINGTYPE lists the meetings of that type, and
            // MEETINGOBJECT lists a meeting's documents. GetMeetingObjects alone receives the
            // unparsed paging strings and parses them again itself.
            if (AppSettingManager.GetBoolValue("ExposeMeetings"))
            {
                //MEETINGS.MEETINGTYPE => Folder
                if (folderType.Equals("MEETINGS", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetMeetingTypes(_maxItems, _skipCount, out hasMoreItems);
                //MEETINGTYPES.MEETINGOBJECT => MeetingObject
                else if (folderType.Equals("MEETINGTYPE", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetMeetingObjects(_folderId, maxItems, skipCount, out hasMoreItems);
                //MEETINGOBJECT.documents => DOCUMENT
                else if (folderType.Equals("MEETINGOBJECT", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetDocumentsForMeeting(_folderId, _maxItems, _skipCount, out hasMoreItems);
            }
            
            // Mirrors the meeting branch: FOLDERS lists folder types, FOLDERTYPE lists the folders
            // of that collection, and FOLDEROBJECT lists a folder's documents.
            if (AppSettingManager.GetBoolValue("ExposeFolders"))
            {
                //FOLDERS.FOLDERTYPE => Folder
                if (folderType.Equals("FOLDERS", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetFolderTypes(_maxItems, _skipCount, out hasMoreItems);
                //FOLDERTYPES.FOLDEROBJECT => FolderObject
                else if (folderType.Equals("FOLDERTYPE", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetFolderObjects(_folderId, _maxItems, _skipCount, out hasMoreItems);
                //FOLDEROBJECT.documents => DOCUMENT
                else if (folderType.Equals("FOLDEROBJECT", StringComparison.InvariantCultureIgnoreCase))
                    objectList = GetDocumentsForFolder(_folderId, _maxItems, _skipCount, out hasMoreItems);
            }

            // numItems is the count on this page, not a total.
            return new cmisObjectInFolderListType
            {
                objects = objectList,
                hasMoreItems = hasMoreItems,
                numItems = objectList == null ? string.Empty : objectList.Length.ToString(CultureInfo.InvariantCulture)
            };
        }

        /// <summary>
        /// Only Zaken-side types (CASETYPE, CASE, DOCUMENT and ZAKEN, in any case) get a tree,
        /// delegated to the Zaken service without checking ExposeZaken. Every other type returns an
        /// empty container. Errors are logged and rethrown with their original stack.
        /// </summary>
        public override cmisObjectInFolderContainerType GetFolderTree(string folderId, cmisObjectType cmisObject = null)
        {
            cmisObjectInFolderContainerType folderTree = new cmisObjectInFolderContainerType();
            try
            {
                string folderType = string.Empty;
                // Only the type prefix is needed here, so the returned identifier is discarded.
                Utility.GetIdentifierFromObject(folderId, out folderType);
                if (string.Compare(folderType, "CASETYPE", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(folderType, "CASE", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(folderType, "DOCUMENT", StringComparison.InvariantCultureIgnoreCase) == 0 ||
                    string.Compare(folderType, "ZAKEN", StringComparison.InvariantCultureIgnoreCase) == 0)
                {
                    folderTree = wsZsdmsNavigationService.GetFolderTree(folderId, cmisObject);
                }
                return folderTree;
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
        }

        /// <summary>
        /// Only DOCUMENT identifiers, matched ordinally and therefore case-sensitively, have
        /// parents, and the Zaken service supplies them. Any other identifier yields an empty
        /// array.
        /// </summary>
        public override cmisObjectParentsType[] GetObjectParents(string objectId, string filter)
        {
            List<cmisObjectParentsType> objectList = new List<cmisObjectParentsType>();

            try
            {
                string folderType = string.Empty;
                Utility.GetIdentifierFromObject(objectId, out folderType);
                if (string.CompareOrdinal(folderType, "DOCUMENT") == 0)
                    objectList = wsZsdmsNavigationService.GetObjectParents(objectId, filter).ToList();
                return objectList.ToArray();
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
        }

        #region Private Methods

        #region Zaken, Meeting & Folder Common Methods

        /// <summary>
        /// Builds the JOIN root's children in the fixed order ZAKEN, MEETINGS, FOLDERS, leaving out
        /// disabled ones, then pages them in memory. With all three enabled, maxItems 1 and
        /// skipCount 1, hasMoreItems is 3 &gt; 2, which is true, and only MEETINGS is returned.
        /// With maxItems 0, every entry after the skip is returned and hasMoreItems stays false.
        /// </summary>
        private cmisObjectInFolderType[] GetSubRoots(int maxItems, int skipCount, out bool hasMoreItems)
        {
            List<cmisObjectType> zsdmsSubRoots = new List<cmisObjectType>();
            hasMoreItems = false;

            List<cmisObjectInFolderType> foldersOrDocuments = new List<cmisObjectInFolderType>();
            if (AppSettingManager.GetBoolValue("ExposeZaken"))
                zsdmsSubRoots.Add(GetZakenSubRoot());
            if (AppSettingManager.GetBoolValue("ExposeMeetings"))
                zsdmsSubRoots.Add(GetMeetingSubRoot());
            if (AppSettingManager.GetBoolValue("ExposeFolders"))
                zsdmsSubRoots.Add(GetFolderSubRoot());

            if (maxItems > 0)
                hasMoreItems = zsdmsSubRoots.Count > (maxItems + skipCount);

            foldersOrDocuments.AddRange(zsdmsSubRoots.Skip(skipCount).Take(maxItems == 0 ? zsdmsSubRoots.Count : maxItems).Select(_subRoot => new cmisObjectInFolderType
            {
                @object = _subRoot
            }));
            return foldersOrDocuments.ToArray<cmisObjectInFolderType>();
        }

        /// <summary>
        /// Each sub-root is a synthetic cmis:folder whose name and object id are the same fixed
        /// word, parented to JOIN and placed under Global.GetBasePath().
        /// </summary>
        private cmisObjectType GetZakenSubRoot()
        {
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        WSMappingHelper.CreateCmisPropertyValueName(new string[] { "ZAKEN" }),
                        WSMappingHelper.CreateCmisPropertyAsObjectId("ZAKEN"),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId(new string[] { "cmis:folder" }),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId(new string[] { "zsdms:zaken" }),
                        WSMappingHelper.CreateCmisPropertyParentId(new string[] { "JOIN" }),
                        WSMappingHelper.CreateCmisPropertyPath(new string[] { $"{Global.GetBasePath()}/ZAKEN" })
                    }
                }
            };
        }

        /// <summary>
        /// Same shape as the Zaken sub-root, with MEETINGS as name and id and join:vergadering as
        /// object type.
        /// </summary>
        private cmisObjectType GetMeetingSubRoot()
        {
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        WSMappingHelper.CreateCmisPropertyValueName(new string[] { "MEETINGS" }),
                        WSMappingHelper.CreateCmisPropertyAsObjectId("MEETINGS"),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId(new string[] { "cmis:folder" }),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId(new string[] { "join:vergadering" }),
                        WSMappingHelper.CreateCmisPropertyParentId(new string[] { "JOIN" }),
                        WSMappingHelper.CreateCmisPropertyPath(new string[] { $"{Global.GetBasePath()}/MEETINGS" })
                    }
                }
            };
        }

        /// <summary>
        /// Same shape again, with FOLDERS as name and id and join:dossier as object type.
        /// </summary>
        private cmisObjectType GetFolderSubRoot()
        {
            return new cmisObjectType
            {
                properties = new cmisPropertiesType
                {
                    Items = new cmisProperty[]
                    {
                        WSMappingHelper.CreateCmisPropertyValueName(new string[] { "FOLDERS" }),
                        WSMappingHelper.CreateCmisPropertyAsObjectId("FOLDERS"),
                        WSMappingHelper.CreateCmisPropertyBaseTypeId(new string[] { "cmis:folder" }),
                        WSMappingHelper.CreateCmisPropertyObjectTypeId(new string[] { "join:dossier" }),
                        WSMappingHelper.CreateCmisPropertyParentId(new string[] { "JOIN" }),
                        WSMappingHelper.CreateCmisPropertyPath(new string[] { $"{Global.GetBasePath()}/FOLDERS" })
                    }
                }
            };
        }

        #endregion

        #region Meetings Methods
        /// <summary>
        /// Pages in memory over every MEETING collection the generic repository returns. With 10
        /// collections, maxItem 3 and sCount 6, hasMoreItems is 10 &gt; 9, which is true, and the
        /// seventh to ninth collections are returned.
        /// </summary>
        private cmisObjectInFolderType[] GetMeetingTypes(int maxItem, int sCount, out bool hasMoreItems)
        {
            Logger.Debug("GetMeetingTypes: Start");
            List<cmisObjectInFolderType> meetingTypes = new List<cmisObjectInFolderType>();
            hasMoreItems = false;
            try
            {
                List<EntityDefintion> retrievedMeetings = new List<EntityDefintion>();
                retrievedMeetings = this.RepositoryFactory.GenericRepository.GetCollections("MEETING");

                Logger.DebugFormat("Meetings collection Count: {0}", retrievedMeetings.Count);

                hasMoreItems = maxItem == 0 ? false : retrievedMeetings.Count > (maxItem + sCount);

                if (retrievedMeetings != null)
                {
                    meetingTypes.AddRange(retrievedMeetings.Skip(sCount).Take(maxItem == 0 ? retrievedMeetings.Count : maxItem).Select(mt => new cmisObjectInFolderType
                    {
                        @object = mt.ToWSCmisMeetingTypeEntity()
                    }));
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
            Logger.Debug("GetMeetingTypes: End");
            return meetingTypes.ToArray();
        }

        /// <summary>
        /// Paging is pushed to the repository: the skip goes straight through, and one row beyond
        /// the limit is requested so that an extra row signals more data. With maxItems 5 the
        /// repository is asked for 6, and if 6 come back, hasMoreItems is true and only 5 are
        /// returned. A limit of 0 is passed unchanged, and everything returned is kept.
        /// </summary>
        private cmisObjectInFolderType[] GetMeetingObjects(string meetingTypeId, string maxItems, string skipCount, out bool hasMoreItems)
        {
            Logger.Debug("GetMeetings: Start");
            List<cmisObjectInFolderType> meetings = new List<cmisObjectInFolderType>();
            int _maxItems = 0;
            int _skipCount = 0;
            int.TryParse(maxItems, out _maxItems);
            int.TryParse(skipCount, out _skipCount);
            hasMoreItems = false;
            try
            {
                int restrictedMaxValue = _maxItems == 0 ? _maxItems : _maxItems + 1;
                var retrievedMeetings = this.RepositoryFactory.MeetingRepository.GetMeetings(meetingTypeId, restrictedMaxValue, _skipCount).ToList();

                hasMoreItems = _maxItems == 0 ? false : retrievedMeetings.Count > _maxItems;

                if (retrievedMeetings != null)
                {
                    // The skip is not applied again here because the repository call already
                    // received it.
                    meetings.AddRange(retrievedMeetings.Take(_maxItems == 0 ? retrievedMeetings.Count : _maxItems).Select(_meeting => new cmisObjectInFolderType
                    {
                        @object = _meeting.ToWSCmisEntity()
                    }));
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
            Logger.Debug("GetMeetings: End");
            return meetings.ToArray();
        }

        #endregion

        #region Folders Methods
        private cmisObjectInFolderType[] GetFolderTypes(int maxItem, int sCount, out bool hasMoreItems)
        {
            Logger.Debug("GetFolderTypes: Start");
            List<cmisObjectInFolderType> folderTypes = new List<cmisObjectInFolderType>();
            hasMoreItems = false;
            try
            {
                var retrievedFolderTypes = this.RepositoryFactory.GenericRepository.GetCollections("FOLDER");

                Logger.DebugFormat("Folder collection Count: {0}", retrievedFolderTypes.Count);

                hasMoreItems = maxItem == 0 ? false : retrievedFolderTypes.Count > (maxItem + sCount);

                if (retrievedFolderTypes != null)
                {
                    folderTypes.AddRange(retrievedFolderTypes.Skip(sCount).Take(maxItem == 0 ? retrievedFolderTypes.Count : maxItem).Select(ft => new cmisObjectInFolderType
                    {
                        @object = ft.ToWSCmisFolderTypeEntity()
                    }));
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
            Logger.Debug("GetFolderTypes: End");
            return folderTypes.ToArray();
        }

        /// <summary>
        /// Uses the same look-ahead paging as GetMeetingObjects, against the folder repository and
        /// with counts already parsed. For example, maxItem 20 requests 21 rows after skipping
        /// sCount, and a 21st row sets hasMoreItems.
        /// </summary>
        private cmisObjectInFolderType[] GetFolderObjects(string collectionIdentifier, int maxItem, int sCount, out bool hasMoreItems)
        {
            Logger.Debug("GetFolders: Start");
            List<cmisObjectInFolderType> folders = new List<cmisObjectInFolderType>();
            hasMoreItems = false;
            try
            {
                var restrictedMaxValue = maxItem == 0 ? maxItem : maxItem + 1;

                var retrievedFolders = this.RepositoryFactory.FolderRepository.GetFolders(collectionIdentifier, restrictedMaxValue, sCount).ToList();

                hasMoreItems = maxItem == 0 ? false : retrievedFolders.Count > maxItem;

                if (retrievedFolders != null)
                {
                    folders.AddRange(retrievedFolders.Take(maxItem == 0 ? retrievedFolders.Count : maxItem).Select(_folder => new cmisObjectInFolderType
                    {
                        @object = _folder.ToWSCmisEntity()
                    }));
                }
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
            Logger.Debug("GetMeetings: End");
            return folders.ToArray();
        }
        #endregion

        #region Documents Methods
        /// <summary>
        /// Resolves the meeting entity, then lets the document service page its documents, so
        /// hasMoreItems is the value that service reports.
        /// </summary>
        private cmisObjectInFolderType[] GetDocumentsForMeeting(string meetingId, int maxItem, int sCount, out bool hasMoreItems)
        {
            List<cmisObjectInFolderType> documents = new List<cmisObjectInFolderType>();
            hasMoreItems = false;

            try
            {
                var meeting = this.RepositoryFactory.MeetingRepository.GetMeeting(meetingId);
                documents = wsDocumentService.GetDocuments(meeting, maxItem, sCount, out hasMoreItems);

            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }

            return documents.ToArray();
        }

        /// <summary>
        /// Folder counterpart of GetDocumentsForMeeting: it loads the folder by its bare identifier
        /// and hands it to the document service, which sets hasMoreItems.
        /// </summary>
        private cmisObjectInFolderType[] GetDocumentsForFolder(string folderId, int maxItem, int sCount, out bool hasMoreItems)
        {
            List<cmisObjectInFolderType> documents = new List<cmisObjectInFolderType>();
            hasMoreItems = false;

            try
            {
                var folder = this.RepositoryFactory.FolderRepository.GetFolder(folderId);
                documents = wsDocumentService.GetDocuments(folder, maxItem, sCount, out hasMoreItems);
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
                throw;
            }
            return documents.ToArray();
        }

        #endregion

        #endregion
    }
}
