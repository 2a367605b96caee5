// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
namespace NCMIS.ObjectModel.MetaData
{
    /// <summary>
    /// Property definition ids: the standard CMIS ids, and the custom ones under which NCMIS.Produce.Repository keeps its definitions.
    /// </summary>
    public static class CmisPropertyDefinitionId
    {
        public const string AllowedChildObjectTypeIds = "cmis:allowedChildObjectTypeIds";
        public const string BaseTypeId = "cmis:baseTypeId";
        public const string ChangeToken = "cmis:changeToken";
        public const string CheckinComment = "cmis:checkinComment";
        public const string ContentStreamFileName = "cmis:contentStreamFileName";
        public const string ContentStreamId = "cmis:contentStreamId";
        public const string ContentStreamLength = "cmis:contentStreamLength";
        public const string ContentStreamMimeType = "cmis:contentStreamMimeType";
        public const string CreatedBy = "cmis:createdBy";
        public const string CreationDate = "cmis:creationDate";
        public const string IsImmutable = "cmis:isImmutable";
        public const string IsLatestMajorVersion = "cmis:isLatestMajorVersion";
        public const string IsLatestVersion = "cmis:isLatestVersion";
        public const string IsMajorVersion = "cmis:isMajorVersion";
        public const string IsVersionSeriesCheckedOut = "cmis:isVersionSeriesCheckedOut";
        public const string LastModificationDate = "cmis:lastModificationDate";
        public const string LastModifiedBy = "cmis:lastModifiedBy";
        public const string Name = "cmis:name";
        public const string ObjectId = "cmis:objectId";
        public const string ObjectTypeId = "cmis:objectTypeId";
        public const string ParentId = "cmis:parentId";
        public const string Path = "cmis:path";
        public const string PolicyText = "cmis:policyText";
        public const string SourceId = "cmis:sourceId";
        public const string TargetId = "cmis:targetId";
        public const string VersionLabel = "cmis:versionLabel";
        public const string VersionSeriesCheckedOutBy = "cmis:versionSeriesCheckedOutBy";
        public const string VersionSeriesCheckedOutId = "cmis:versionSeriesCheckedOutId";
        public const string VersionSeriesId = "cmis:versionSeriesId";

        public const string Chairman = "cmis:chairman";
        public const string Confidentiality = "cmis:confidentiality";
        public const string EndTime = "join:endTime";
        public const string ExpirationDate = "cmis:expirationDate";
        public const string Forum = "cmis:forum";
        public const string Invited = "cmis:invited";
        public const string Location = "cmis:location";
        public const string MeetingDate = "cmis:meetingDate";
        public const string Present = "cmis:present";
        public const string PublicationDate = "cmis:publicationDate";
        public const string PublicationMedium = "cmis:publicationMedium";
        public const string StartTime = "join:startTime";
        public const string Title = "cmis:title";
        public const string ActiveFromDate = "cmis:activeFromDate";
        public const string ActiveUntillDate = "cmis:activeUntillDate";
        public const string Description = "zsdms:zkt.omschrijving";
        public const string FolderNumber = "cmis:folderNumber";
        public const string PhysicalLocation = "cmis:physicalLocation";
        public const string FileName = "cmis:fileName";
        public const string Identifier = "zsdms:documentIdentificatie";
        public const string DocumentDate = "zsdms:documentcreatiedatum";
        public const string Documentlink = "zsdms:documentlink";
        public const string DocumentTypeCategory = "zsdms:dct.categorie";
        public const string DateReceived = "zsdms:documentontvangstdatum";
        public const string Subject = "zsdms:documentbeschrijving";
        public const string DateSent = "zsdms:documentverzenddatum";
        public const string ZSDMSConfidentiality = "zsdms:vertrouwelijkaanduiding";
        public const string Author = "zsdms:documentauteur";
        public const string Language = "zsdms:documenttaal";
        public const string StatusDescription = "zsdms:documentstatus";
    }
}
