/*
 * Routes CMIS object operations to one of three backends by the prefix part of an object id.
 * Case-related prefixes go to the wsZsdmsObjectService delegate, while meeting and folder prefixes
 * are handled here through the repositories in repositoryFactory and through wsDocumentService.
 * Most branches are gated by the ExposeZaken, ExposeMeetings and ExposeFolders app settings, which
 * are read on every call. Ids are built as prefix, underscore and identifier by
 * CreateMeetingsEntity, CreateFoldersEntity and GetObjectByPath; most methods split them back with
 * GetIdentifierFromObject before dispatching. The top root and the meetings and folders roots are
 * built in memory with fixed properties and are not loaded from a repository.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.Configuration;
using BusinessExceptions;
using log4net;
using System;
using System.Linq;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// Concrete object service that adds meeting and folder handling on top of its base class and
    /// hands case-related ids to a second IWSObjectService.
    /// </summary>
    internal class WSDefaultObjectService : WSBaseObjectService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSBaseObjectService));
        /// <summary>
        /// Receives the case-related calls. Its results are returned as they come, except that
        /// CreateFolder replaces an empty result with "failed".
        /// </summary>
        private readonly IWSObjectService wsZsdmsObjectService;
        /// <summary>
        /// repositoryFactory and wsDocumentService, used below, are held by the base class; only
        /// the delegate is stored here.
        /// </summary>
        public WSDefaultObjectService(IRepositoryFactory repositoryFactory, IWSRepositoryService wsRepositoryService, IWSObjectService wsZsdmsObjectService,
            IWSDocumentService wsDocumentService)
            : base(repositoryFactory, wsRepositoryService, wsDocumentService)
        {
            this.wsZsdmsObjectService = wsZsdmsObjectService;
        }

        /// <summary>
        /// Returns the new object's id, or the literal "failed" when no branch produced one, for
        /// example when properties.Items is null or the prefix is not listed in either switch.
        /// Unlike the other methods, no Expose setting is checked here.
        /// </summary>
        public override string CreateFolder(cmisPropertiesType properties, string parentFolderId)
        {
            Logger.Debug("CreateFolder :Start");
            Logger.DebugFormat("FolderId: {0}", parentFolderId);
            string parentFolder = string.Empty,
                objectId = string.Empty,
                objectPrefix;
            parentFolder = parentFolderId.GetIdentifierFromObject(out objectPrefix);
            var isMeetingTypeOrCaseType = false;
            // A null prefix leaves the flag false, so the id falls through to the local branch,
            // where it matches no case and ends as "failed".
            if (objectPrefix != null)
            {
                switch (objectPrefix)
                {
                    // Both case prefixes take the delegate path, and the full, unsplit
                    // parentFolderId is passed on.
                    case "CASETYPE":
                    case "ZAKEN":
                        isMeetingTypeOrCaseType = true;
                        break;
                }
            }
            if (isMeetingTypeOrCaseType)
            {
                objectId = wsZsdmsObjectService.CreateFolder(properties, parentFolderId);
            }
            else
            {
                // From here on parentFolderId holds only the identifier part, and that is what the
                // entity creators receive as the parent.
                parentFolderId = parentFolderId.GetIdentifierFromObject(out objectPrefix);
                // Without property items nothing is created, and the method returns "failed".
                if (properties.Items != null)
                {
                    var objectType = new cmisObjectType
                    {
                        properties = properties
                    };
                    if (objectPrefix != null)
                    {
                        switch (objectPrefix)
                        {
                            // A meeting is created under a meeting type and a folder under a
                            // folder type. The collection roots themselves reject creation with a
                            // business exception.
                            case "MEETINGTYPE":
                                objectId = CreateMeetingsEntity(objectType, parentFolderId);
                                break;
                            case "FOLDERTYPE":
                                objectId = CreateFoldersEntity(objectType, parentFolderId);
                                break;
                            case "MEETINGS":
                                throw new CmisBusinessException("VE102109");
                            case "FOLDERS":
                                throw new CmisBusinessException("VE102110");
                        }
                    }
                }
            }
            Logger.Debug("CreateFolder :End");
            // An empty or whitespace result becomes "failed" instead of throwing, so callers must
            // test for that literal.
            if (string.IsNullOrWhiteSpace(objectId))
            {
                objectId = "failed";
            }
            return objectId;
        }

        /// <summary>
        /// Resolves an id to a CMIS object. A null or empty id, or the fixed root id, yields the
        /// root built in memory. Prefix groups are tested in the order zaken, meetings, folders,
        /// each behind its own setting. A prefix whose group is disabled or unknown returns null
        /// instead of throwing: a MEETINGTYPE id with ExposeMeetings false gives null.
        /// </summary>
        public override cmisObjectType GetObject(string objectId, cmisExtensionType extension)
        {
            Logger.Debug("GetObject: Start");
            Logger.DebugFormat("ObjectId :{0}", objectId);
            cmisObjectType cmisObject = null;
            if (string.IsNullOrEmpty(objectId) || objectId.Equals("JOIN")) //root object
            {
                cmisObject = CreateRootObject();
                return cmisObject;
            }
            string objectPrefix = string.Empty,
                identifier = objectId.GetIdentifierFromObject(out objectPrefix);
            Logger.DebugFormat("Identifier :{0}", identifier);
            // Case ids return at once from the delegate. The meeting and folder groups below
            // assign cmisObject and fall through instead; this is harmless because their prefix
            // sets do not overlap.
            if (AppSettingManager.GetBoolValue("ExposeZaken"))
            {
                if (objectPrefix == "ZAKEN"
                    || objectPrefix == "CASETYPE"
                    || objectPrefix == "CASE"
                    || objectPrefix == "DOCUMENT")
                {
                    // The delegate gets the full objectId, not the split identifier.
                    cmisObject = wsZsdmsObjectService.GetObject(objectId, extension);
                    return cmisObject;
                }
            }
            if (AppSettingManager.GetBoolValue("ExposeMeetings"))
            {
                if (objectPrefix == "MEETINGS"
                    || objectPrefix == "MEETINGTYPE"
                    || objectPrefix == "MEETINGOBJECT")
                {
                    cmisObject = GetMeetingsObject(objectPrefix, identifier);
                }
            }
            if (AppSettingManager.GetBoolValue("ExposeFolders"))
            {
                if (objectPrefix == "FOLDERS"
                    || objectPrefix == "FOLDERTYPE"
                    || objectPrefix == "FOLDEROBJECT")
                {
                    cmisObject = GetFoldersObject(objectPrefix, identifier);
                }
            }
            return cmisObject;
        }
        /// <summary>
        /// Only three container kinds accept documents: a CASE, which goes to the delegate, and a
        /// MEETINGOBJECT or FOLDEROBJECT, which both go to wsDocumentService with the full
        /// folderId. Prefix tests here ignore case, unlike the other methods. Any other container,
        /// or a disabled setting, returns an empty string instead of throwing.
        /// </summary>
        public override string CreateDocument(string repositoryId, cmisPropertiesType properties, string folderId,
            cmisContentStreamType contentStream, ref cmisExtensionType extension)
        {
            string resultId = string.Empty,
                objectPrefix = string.Empty,
                folderIdentifer = folderId.GetIdentifierFromObject(out objectPrefix);
            if (AppSettingManager.GetBoolValue("ExposeZaken") && string.Compare(objectPrefix, "CASE", StringComparison.OrdinalIgnoreCase) == 0)
            {
                // extension is forwarded by ref, so any replacement the delegate makes reaches the
                // caller. The other branches leave it untouched.
                resultId = wsZsdmsObjectService.CreateDocument(repositoryId, properties, folderId, contentStream, ref extension);
            }
            else
            {
                if (AppSettingManager.GetBoolValue("ExposeMeetings") && objectPrefix.Equals("MEETINGOBJECT", StringComparison.OrdinalIgnoreCase))
                {
                    resultId = wsDocumentService.CreateDocument(folderId, properties, repositoryId, contentStream);
                }
                if (AppSettingManager.GetBoolValue("ExposeFolders") && objectPrefix.Equals("FOLDEROBJECT", StringComparison.OrdinalIgnoreCase))
                {
                    resultId = wsDocumentService.CreateDocument(folderId, properties, repositoryId, contentStream);
                }
            }
            return resultId;
        }
        /// <summary>
        /// Tests the raw id with StartsWith instead of splitting off the prefix; the "CASE" test
        /// alone already matches CASETYPE ids. Type-level meeting and folder ids are refused, as is
        /// any object that still has children; otherwise the repository deletes by identifier. Ids
        /// that match no enabled group are ignored without error.
        /// </summary>
        public override void DeleteObject(string objectId, bool? allVersions)
        {
            Logger.Debug("DeleteObject: Start");
            if (AppSettingManager.GetBoolValue("ExposeZaken"))
            {
                if (objectId.StartsWith("CASETYPE") || objectId.StartsWith("CASE") || objectId.StartsWith("DOCUMENT"))
                {
                    wsZsdmsObjectService.DeleteObject(objectId, allVersions);
                    return;
                }
            }
            if (AppSettingManager.GetBoolValue("ExposeMeetings"))
            {
                if (objectId.StartsWith("MEETINGOBJECT") ||
                    objectId.StartsWith("MEETINGTYPE"))
                {
                    if (objectId.StartsWith("MEETINGTYPE"))
                    {
                        throw new CmisBusinessException("VE102111");
                    }

                    // The identifier is the id with the meeting-object prefix and its underscore
                    // removed. A MEETINGTYPE id never gets here because of the throw above.
                    var identifer = objectId.Replace(string.Format("{0}_", Constants.PREFIX_MEETINGOBJECT),
                        string.Empty);

                    // The child check runs before Delete, so a meeting that still has children is
                    // kept. Folders raise the same exception code.
                    if (repositoryFactory.MeetingRepository.ChildExists(identifer))
                    {
                        throw new CmisBusinessException("VE10204");
                    }
                    repositoryFactory.MeetingRepository.Delete(identifer);
                }
            }
            if (AppSettingManager.GetBoolValue("ExposeFolders"))
            {
                if (objectId.StartsWith("FOLDEROBJECT") || objectId.StartsWith("FOLDERTYPE"))
                {
                    if (objectId.StartsWith("FOLDERTYPE"))
                    {
                        throw new CmisBusinessException("VE102112");
                    }
                    // Same identifier stripping as for meetings, using the folder-object prefix.
                    var identifer = objectId.Replace(string.Format("{0}_", Constants.PREFIX_FOLDEROBJECT),
                        string.Empty);

                    if (repositoryFactory.FolderRepository.ChildExists(identifer))
                    {
                        throw new CmisBusinessException("VE10204");
                    }
                    repositoryFactory.FolderRepository.Delete(identifer);
                }
            }
        }
        /// <summary>
        /// Turns a slash-separated path into an id. The last segment is the name, the second
        /// segment picks the group and the segment count picks the prefix. For example,
        /// "/base/MEETINGS/x/42" splits into four parts with rootId MEETINGS, so 42 gets the
        /// meeting-object prefix and an underscore, and the result goes to GetObject.
        /// </summary>
        public override cmisObjectType GetObjectByPath(string path, cmisExtensionType extension)
        {
            cmisObjectType cmisObject = null;
            try
            {
                Logger.Debug("GetObjectByPath: Start");
                string[] pathParts = path.Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
                // An empty path or "/" gives an empty objectId, which GetObject maps to the root
                // object.
                string objectId = pathParts.Length > 0 ? pathParts[pathParts.Length - 1] : string.Empty;
                // rootId is taken only when there are at least three segments. With fewer, the
                // empty rootId matches no case and the last segment goes to GetObject unchanged.
                string rootId = pathParts.Length > 2 ? pathParts[1] : string.Empty;
                // A last segment that already contains an underscore is treated as a complete id
                // and gets no prefix.
                if (!objectId.Contains('_') && rootId != null)
                {
                    switch (rootId)
                    {
                        case "ZAKEN":
                            // For zaken, a disabled setting or an unmatched segment count still
                            // passes the bare segment on. Meetings and folders instead return null
                            // at once when their setting is off.
                            if (AppSettingManager.GetBoolValue("ExposeZaken"))
                            {
                                if (pathParts.Length == 3)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_CASETYPE, objectId);
                                }
                                else if (pathParts.Length == 4)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_CASE, objectId);
                                }
                                else if (pathParts.Length == 5)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_DOCUMENT, objectId);
                                }
                            }
                            break;
                        case "MEETINGS":
                            if (AppSettingManager.GetBoolValue("ExposeMeetings"))
                            {
                                if (pathParts.Length == 3)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_MEETINGCOLLECTION, objectId);
                                }
                                else if (pathParts.Length == 4)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_MEETINGOBJECT, objectId);
                                }
                            }
                            else
                            {
                                return cmisObject;
                            }
                            break;
                        case "FOLDERS":
                            if (AppSettingManager.GetBoolValue("ExposeFolders"))
                            {
                                if (pathParts.Length == 3)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_FOLDERCOLLECTION, objectId);
                                }
                                else if (pathParts.Length == 4)
                                {
                                    objectId = string.Format("{0}_{1}", Constants.PREFIX_FOLDEROBJECT, objectId);
                                }
                            }
                            else
                            {
                                return cmisObject;
                            }
                            break;
                    }
                }
                Logger.Debug("Object as : " + objectId);
                cmisObject = GetObject(objectId, extension);
                Logger.Debug("GetObjectByPath: End");
            }
            catch (Exception e)
            {
                // Errors are logged and rethrown with a bare throw, which keeps the original
                // exception and its stack trace.
                Logger.Error(e);
                throw;
            }
            return cmisObject;
        }
        /// <summary>
        /// Only case, meeting-object and folder-object ids are updated. Null Items, or a prefix
        /// that matches none of these, completes without change. Case ids go to the delegate
        /// without an ExposeZaken check. Any exception, including one from the delegate, is logged
        /// and replaced by a CmisBusinessException, so callers never see the original type.
        /// </summary>
        public override void UpdateProperties(ref string objectId, ref string changeToken, cmisPropertiesType properties)
        {
            Logger.Debug("UpdateProperties: Start");
            string objectPrefix = string.Empty,
                identifier = objectId.GetIdentifierFromObject(out objectPrefix);
            try
            {
                if (properties.Items != null)
                {
                    var objectType = new cmisObjectType
                    {
                        properties = properties
                    };
                    if (objectPrefix != null)
                    {
                        switch (objectPrefix)
                        {
                            case "CASE":
                            case "CASETYPE":
                            case "DOCUMENT":
                                wsZsdmsObjectService.UpdateProperties(ref objectId, ref changeToken, properties);
                                break;
                            case "MEETINGOBJECT": //update meeting
                                if (AppSettingManager.GetBoolValue("ExposeMeetings"))
                                {
                                    var meeting = repositoryFactory.MeetingRepository.GetMeeting(identifier);
                                    // A meeting that is not found, or that has no
                                    // CollectionIdentifier, is skipped without any error.
                                    if (meeting != null && !string.IsNullOrEmpty(meeting.CollectionIdentifier))
                                    {
                                        // Builds the updated meeting from the incoming properties
                                        // and the loaded record, then writes it back.
                                        var meetingToBe = objectType.ToWSMeeting(meeting);
                                        repositoryFactory.MeetingRepository.Update(meetingToBe);
                                    }
                                }

                                break;
                            case "FOLDEROBJECT": //update folder
                                if (AppSettingManager.GetBoolValue("ExposeFolders"))
                                {
                                    var folder = repositoryFactory.FolderRepository.GetFolder(identifier);
                                    // Same guard as for meetings: a missing folder, or one without
                                    // a CollectionIdentifier, is skipped without error.
                                    if (folder != null && !string.IsNullOrEmpty(folder.CollectionIdentifier))
                                    {
                                        var folderToBe = objectType.ToWSFolder(folder);
                                        repositoryFactory.FolderRepository.Update(folderToBe);
                                    }
                                }

                                break;
                        }
                    }
                }
            }
            catch (Exception e)
            {
                Logger.Error(e);
                throw new CmisBusinessException("BE10501");
            }
            Logger.Debug("UpdateProperties: End");
        }

        #region private methods

        /// <summary>
        /// Builds the top root folder in memory with a fixed timestamp and change token, so its
        /// values are the same on every call. Its allowed child types cover the three groups.
        /// </summary>
        protected override cmisObjectType CreateRootObject()
        {
            var objectType = new cmisObjectType
            {
                properties = new cmisPropertiesType()
            };
            var lastModifiedAt = new DateTime(2013, 7, 1);
            objectType.properties.Items = new cmisProperty[]
            {
                WSMappingHelper.CreateCmisPropertyName("Join"),
                WSMappingHelper.CreateCmisPropertyObjectTypeId("join:root"),
                WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"),
                WSMappingHelper.CreateCmisPropertyPath(Global.GetBasePath()),
                WSMappingHelper.CreateCmisPropertyIsImmutable(true),
                WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("zsdms:zaken", "join:vergadering", "join:dossier"),
                WSMappingHelper.CreateCmisPropertyObjectId("JOIN"),
                WSMappingHelper.CreateCmisPropertyLastModifiedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyCreatedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyLastModificationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyCreationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyChangeToken("20130701000000")
            };
            return objectType;
        }

        /// <summary>
        /// Fixed collection root for meetings. Its path is the base path joined with
        /// Constants.ROOT_ID_MEETING, and its only allowed child type is MEETINGTYPE.
        /// </summary>
        private cmisObjectType GetMeetingsRoot()
        {
            var objectType = new cmisObjectType
            {
                properties = new cmisPropertiesType()
            };
            var lastModifiedAt = new DateTime(2013, 7, 1);
            objectType.properties.Items = new cmisProperty[]
            {
                WSMappingHelper.CreateCmisPropertyName("Meetings"),
                WSMappingHelper.CreateCmisPropertyObjectTypeId("join:vergadering"),
                WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"),
                WSMappingHelper.CreateCmisPropertyPath(string.Format("{0}/{1}", Global.GetBasePath(), Constants.ROOT_ID_MEETING)),
                WSMappingHelper.CreateCmisPropertyIsImmutable(true),
                WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("MEETINGTYPE"),
                WSMappingHelper.CreateCmisPropertyObjectId("MEETINGS"),
                WSMappingHelper.CreateCmisPropertyLastModifiedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyCreatedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyLastModificationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyCreationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyChangeToken("20130701000000")
            };
            return objectType;
        }
        /// <summary>
        /// Maps a meetings-group prefix to its source: the in-memory root, an entity type from the
        /// generic repository, or a meeting from the meeting repository. A null or unknown prefix
        /// gives null.
        /// </summary>
        private cmisObjectType GetMeetingsObject(string objectPrefix, string identifier)
        {
            cmisObjectType cmisObject = null;
            if (objectPrefix != null)
            {
                switch (objectPrefix)
                {
                    case "MEETINGS":
                        cmisObject = GetMeetingsRoot();
                        break;
                    case "MEETINGTYPE":
                        cmisObject = repositoryFactory.GenericRepository.GetEntityType(identifier).ToWSCmisMeetingTypeEntity();
                        break;
                    case "MEETINGOBJECT":
                        cmisObject = repositoryFactory.MeetingRepository.GetMeeting(identifier).ToWSCmisEntity();
                        break;
                }
            }
            return cmisObject;
        }
        /// <summary>
        /// Folder counterpart of GetMeetingsObject, using the folder root, the generic repository's
        /// entity type and the folder repository.
        /// </summary>
        private cmisObjectType GetFoldersObject(string objectPrefix, string identifier)
        {
            cmisObjectType cmisObject = null;
            if (objectPrefix != null)
            {
                switch (objectPrefix)
                {
                    case "FOLDERS":
                        cmisObject = GetFoldersRoot();
                        break;
                    case "FOLDERTYPE":
                        cmisObject = repositoryFactory.GenericRepository.GetEntityType(identifier).ToWSCmisFolderTypeEntity();
                        break;
                    case "FOLDEROBJECT":
                        cmisObject = repositoryFactory.FolderRepository.GetFolder(identifier).ToWSCmisEntity();
                        break;
                }
            }
            return cmisObject;
        }


        /// <summary>
        /// Same shape as the meetings root, with its own fixed timestamp but the same change token
        /// literal.
        /// </summary>
        private cmisObjectType GetFoldersRoot()
        {
            var objectType = new cmisObjectType
            {
                properties = new cmisPropertiesType()
            };
            var lastModifiedAt = new DateTime(2016, 3, 1);
            objectType.properties.Items = new cmisProperty[]
            {
                WSMappingHelper.CreateCmisPropertyName("Folders"),
                WSMappingHelper.CreateCmisPropertyObjectTypeId("join:dossier"),
                WSMappingHelper.CreateCmisPropertyBaseTypeId("cmis:folder"),
                WSMappingHelper.CreateCmisPropertyPath(string.Format("{0}/{1}", Global.GetBasePath(), Constants.ROOT_ID_FOLDER)),
                WSMappingHelper.CreateCmisPropertyIsImmutable(true),
                WSMappingHelper.CreateCmisPropertyAllowedChildObjectTypeIds("FOLDERTYPE"),
                WSMappingHelper.CreateCmisPropertyObjectId("FOLDERS"),
                WSMappingHelper.CreateCmisPropertyLastModifiedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyCreatedBy("Dorneno CMIS"),
                WSMappingHelper.CreateCmisPropertyLastModificationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyCreationDate(lastModifiedAt),
                WSMappingHelper.CreateCmisPropertyChangeToken("20130701000000")
            };
            return objectType;
        }


        /// <summary>
        /// Creates a meeting in two steps. First an empty meeting is inserted under the parent to
        /// get a stored record; then the CMIS properties are applied to that record and it is
        /// updated. A null result from either step throws a business exception. The returned id is
        /// the meeting-object prefix, an underscore and the stored record's unique id, the form
        /// that GetObject and DeleteObject take apart again.
        /// </summary>
        private string CreateMeetingsEntity(cmisObjectType cmisObject, string parentFolderId)
        {
            var vergadering = cmisObject.ToWSEmptyMeeting(parentFolderId);
            var meetingResult = repositoryFactory.MeetingRepository.Insert(vergadering);
            if (meetingResult == null)
            {
                throw new CmisBusinessException("BE10301");
            }
            var meetingToBe = cmisObject.ToWSMeeting(meetingResult);
            meetingResult = repositoryFactory.MeetingRepository.Update(meetingToBe);
            if (meetingResult == null)
            {
                throw new CmisBusinessException("BE10301");
            }
            return string.Format("{0}_{1}",
                Constants.PREFIX_MEETINGOBJECT, meetingResult.DornenoUniqueID);
        }
        /// <summary>
        /// Mirrors CreateMeetingsEntity for folders, using the folder repository and the
        /// folder-object prefix.
        /// </summary>
        private string CreateFoldersEntity(cmisObjectType cmisObject, string parentFolderId)
        {
            var dossier = cmisObject.ToWSEmptyFolder(parentFolderId);
            var folderResult = repositoryFactory.FolderRepository.Insert(dossier);
            if (folderResult == null)
            {
                throw new CmisBusinessException("BE10301");
            }
            var folderToBe = cmisObject.ToWSFolder(folderResult);
            folderResult = repositoryFactory.FolderRepository.Update(folderToBe);
            if (folderResult == null)
            {
                throw new CmisBusinessException("BE10301");
            }
            return string.Format("{0}_{1}",
                Constants.PREFIX_FOLDEROBJECT, folderResult.DornenoUniqueID);
        }

        #endregion
    }
}
