namespace Dorneno.Integrations.CMIS.Extension
{
    public static class Constants
    {
        //ZSDMS Entitytype identifiers
        /// <summary>
        ///     The Dorneno repository identifier
        /// </summary>
        public const string DORNENO_ZSDMSREPOSITORY_ID = "zsdmsRepository";

        public const string DORNENO_ZSDMSREPOSITORY_NAME = "Dorneno Repository (CMS)";

        /// <summary>
        ///     The default repository identifier
        /// </summary>
        public const string DORNENO_DEFAULTREPOSITORY_ID = "defaultRepository";

        /// <summary>
        ///     The default repository name
        /// </summary>
        public const string DORNENO_DEFAULTREPOSITORY_NAME = "Default Repository";

        /// <summary>
        ///     The datecreated
        /// </summary>
        public const string DATECREATED = "DateCreated";

        /// <summary>
        ///     The dateupdated
        /// </summary>
        public const string DATEUPDATED = "LastModifiedDate";

        /// <summary>
        ///     The datedeleted
        /// </summary>
        public const string DATEDELETED = "DeletedOn";

        // relational prefixes
        /// <summary>
        ///     The root zaken id
        /// </summary>
        public const string ROOT_ID_ZAKEN = "ZAKEN";

        /// <summary>
        ///     The zsdms
        /// </summary>
        public const string ZSDMS = "ZSDMS";

        /// <summary>
        /// The entitytype (and the prefix in the entityId) of CASE objects
        /// </summary>
        public const string PREFIX_CASE = "CASE";

        /// <summary>
        /// The entitytype (and the prefix in the entityId) of CASETYPE objects
        /// </summary>
        public const string PREFIX_CASETYPE = "CASETYPE";

        /// <summary>
        ///     The prefix document
        /// </summary>
        public const string PREFIX_DOCUMENT = "DOCUMENT";

        /// <summary>
        ///     The prefix contentstream
        /// </summary>
        public const string PREFIX_CONTENTSTREAM = "CONTENTSTREAM";

        // the meeting roots //
        /// <summary>
        ///     The root meeting identifier
        /// </summary>
        public const string ROOT_ID_MEETING = "MEETINGS";

        /// <summary>
        ///     The prefix meetingcollection
        /// </summary>
        public const string PREFIX_MEETINGCOLLECTION = "MEETINGTYPE";

        /// <summary>
        ///     The prefix meetingobject
        /// </summary>
        public const string PREFIX_MEETINGOBJECT = "MEETINGOBJECT";

        /// <summary>
        ///     The objecttypeid meetingcollection
        /// </summary>
        public const string OBJECTTYPEID_MEETINGCOLLECTION = "join:meetingtype";

        /// <summary>
        ///     The objecttypeid meetingobject
        /// </summary>
        public const string OBJECTTYPEID_MEETINGOBJECT = "join:meetingobject";

        /// <summary>
        ///     The objecttypeid meetingedc
        /// </summary>
        public const string OBJECTTYPEID_MEETINGEDC = "join:meetingedc";
        

        // the folder/dossier roots //
        /// <summary>
        ///     The root folder identifier
        /// </summary>
        public const string ROOT_ID_FOLDER = "FOLDERS";

        /// <summary>
        ///     The prefix foldercollection
        /// </summary>
        public const string PREFIX_FOLDERCOLLECTION = "FOLDERTYPE";

        /// <summary>
        ///     The prefix folderobject
        /// </summary>
        public const string PREFIX_FOLDEROBJECT = "FOLDEROBJECT";

        /// <summary>
        ///     The objecttypeid foldercollection
        /// </summary>
        public const string OBJECTTYPEID_FOLDERCOLLECTION = "join:foldertype";

        /// <summary>
        ///     The objecttypeid folderobject
        /// </summary>
        public const string OBJECTTYPEID_FOLDEROBJECT = "join:folderobject";

        /// <summary>
        ///     The objecttypeid folderedc
        /// </summary>
        public const string OBJECTTYPEID_FOLDEREDC = "join:folderedc";


        // the JOIN roots //
        /// <summary>
        ///     The root join identifier
        /// </summary>
        public const string ROOT_ID_JOIN = "JOIN";

        /// <summary>
        /// The objecttypeid join
        /// </summary>
        public const string OBJECTTYPEID_JOIN = "join:root";

        /// <summary>
        /// The objecttypeid meeting
        /// </summary>
        public const string OBJECTTYPEID_MEETING = "join:vergadering";


        /// <summary>
        ///     The objecttypeid defaultrepositoryfolder
        /// </summary>
        public const string OBJECTTYPEID_DEFAULTREPOSITORYFOLDER = "join:dossier";


        /// <summary>
        ///     The objecttypeid zaken
        /// </summary>
        public const string OBJECTTYPEID_ZAKEN = "zsdms:zaken";

        /// <summary>
        ///     The objecttypeid zaaktype
        /// </summary>
        public const string OBJECTTYPEID_ZAAKTYPE = "zsdms:zaaktype";

        public const string OBJECTTYPEID_ZAAKFOLDER = "zsdms:zaakFolder";


        /// <summary>
        ///     The objecttypeid edc
        /// </summary>
        public const string OBJECTTYPEID_EDC = "zsdms:edc";

        /// <summary>
        ///     The objecttypeid document
        /// </summary>
        public const string OBJECTTYPEID_DOCUMENT = "cmis:document";

        /// <summary>
        ///     The objecttypeid folder
        /// </summary>
        public const string OBJECTTYPEID_FOLDER = "cmis:folder";

        /// <summary>
        ///     The case entity type
        /// </summary>
        public const string CASE_ENTITY_TYPE = "CASE";

        /// <summary>
        ///     The case type collection identifier
        /// </summary>
        public const string CASETYPECOLLECTIOIDENTIFIER = "CaseTypeCollectionIdentifier";

        /// <summary>
        ///     The case collection identifier
        /// </summary>
        public const string CASECOLLECTIONIDENTIFIER = "CaseCollectionIdentifier";

        /// <summary>
        ///     The casedocument entity type
        /// </summary>
        public const string CASEDOCUMENT_ENTITY_TYPE = "CASEDOCUMENT";

        /// <summary>
        /// The document entity type
        /// </summary>
        public const string DOCUMENT_ENTITY_TYPE = "DOCUMENT";

        /// <summary>
        /// The unclassified document collection identifier
        /// </summary>
        public const string CASEDOCUMENTCOLLECTIONIDENTIFIER = "DocumentCollectionIdentifier";

        /// <summary>
        /// The unclassified meeting document collection identifier
        /// </summary>
        public const string MEETINGDOCUMENTCOLLECTIONIDENTIFIER = "DefaultMeetingDocumentCollection";

        /// <summary>
        /// The unclassified folder document collection identifier
        /// </summary>
        public const string FOLDERDOCUMENTCOLLECTIONIDENTIFIER = "DefaultFolderDocumentCollection";


        /// <summary>
        /// The file entity type
        /// </summary>
        public const string FILE_ENTITY_TYPE = "FILE";

        /// <summary>
        /// The date format
        /// </summary>
        public const string DATEFORMAT = "yyyyMMddHHmmss";

        /// <summary>
        /// The company collection identifier
        /// </summary>
        public const string COMPANYCOLLECTIONIDENTIFIER = "CompanyCollectionIdentifier";

        /// <summary>
        /// The unknown company collection identifier
        /// </summary>
        public const string UNKNOWNCOMPANYCOLLECTIONIDENTIFIER = "UnkonwnCompanyCollectionIdentifier";

        /// <summary>
        /// The citizen collection identifier
        /// </summary>
        public const string CITIZENCOLLECTIONIDENTIFIER = "CitizenCollectionIdentifier";

        /// <summary>
        /// The unknown citizen collection identifier
        /// </summary>
        public const string UNKNOWNCITIZENCOLLECTIONIDENTIFIER = "UnknownCitizenCollectionIdentifier";

        /// <summary>
        /// The prefix citizen
        /// </summary>
        public const string PREFIX_CITIZEN = "CITIZEN";

        /// <summary>
        /// The prefix company
        /// </summary>
        public const string PREFIX_COMPANY = "COMPANY";

        /// <summary>
        /// The citizenservicenumber
        /// </summary>
        public const string CITIZENSERVICENUMBER = "CITIZENSERVICENUMBER";

        /// <summary>
        /// The sofinumber
        /// </summary>
        public const string SOFINUMBER = "SofiNumber";

        public const string INITIATORTYPE = "InitiatorType";

        /// <summary>
        /// the MEETING entity name
        /// </summary>
        public const string MEETINGENTITY = "MEETING"; 

        /// <summary>
        /// the FOLDER entity name
        /// </summary>
        public const string FOLDERENTITY = "FOLDER";
        
        /// <summary>
        /// Setting: expose meetings
        /// Indicates whether to expose meetings in the CMIS server
        /// </summary>
        public const string SETTING_EXPOSEMEETINGS = "ExposeMeetings";

        /// <summary>
        /// Setting: expose folders
        /// Indicates whether to expose folders in the CMIS server
        /// </summary>
        public const string SETTING_EXPOSEFOLDERS = "ExposeFolders";

        /// <summary>
        /// Setting: expose zaken
        /// Indicates whether to expose zaken in the CMIS server
        /// </summary>
        public const string SETTING_EXPOSEZAKEN = "ExposeZaken";
    }
}
