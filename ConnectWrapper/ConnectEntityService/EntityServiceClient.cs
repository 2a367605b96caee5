#pragma warning disable 1591

namespace ConnectWrapper.ConnectEntityService {
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class EntityServiceClient : System.ServiceModel.ClientBase<IEntityService>, IEntityService {
        
        public EntityServiceClient() {
        }
        
        public EntityServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public EntityServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntityServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public EntityServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public bool LinkEntityWithRole(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelation, ConnectWrapper.ConnectEntityService.Role oRole) {
            return base.Channel.LinkEntityWithRole(ent1, ent2, enumEntityRelation, oRole);
        }
        
        public ConnectWrapper.ConnectEntityService.Role GetRole(ConnectWrapper.ConnectEntityService.Entity oMainItem, ConnectWrapper.ConnectEntityService.Entity oLinkedItem) {
            return base.Channel.GetRole(oMainItem, oLinkedItem);
        }
        
        public string[] GetPossibleRoles() {
            return base.Channel.GetPossibleRoles();
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDocument GetCaseDocument(string sIdentifier) {
            return base.Channel.GetCaseDocument(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCaseDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCaseDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDecision GetCaseDecision(string sIdentifier) {
            return base.Channel.GetCaseDecision(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseDecisionFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCaseDecisions(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDecision[] GetCaseDecisionsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCaseDecisionsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDecisionMetaData GetCaseDecisionMetaData(ConnectWrapper.ConnectEntityService.Case oCase, string sBookName) {
            return base.Channel.GetCaseDecisionMetaData(oCase, sBookName);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseDocumentMetaData GetCaseDocumentMetaData(ConnectWrapper.ConnectEntityService.Case oCase, string sBookName) {
            return base.Channel.GetCaseDocumentMetaData(oCase, sBookName);
        }
        
        public bool UnlinkRole(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelation, ConnectWrapper.ConnectEntityService.Role oRole) {
            return base.Channel.UnlinkRole(ent1, ent2, enumEntityRelation, oRole);
        }
        
        public string[] GetExternalIdentifierTypes() {
            return base.Channel.GetExternalIdentifierTypes();
        }
        
        public byte[] GetThumbnail(ConnectWrapper.ConnectEntityService.File oFile) {
            return base.Channel.GetThumbnail(oFile);
        }
        
        public System.Collections.Generic.Dictionary<ConnectWrapper.ConnectEntityService.Entity, ConnectWrapper.ConnectEntityService.File[]> GetLinkedFiles(ConnectWrapper.ConnectEntityService.Entity oEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedFiles(oEntity, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Document GetDocument(string sIdentifier) {
            return base.Channel.GetDocument(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetDocumentFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetDocuments(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetDocumentsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.BAGObject GetBAGObject(string sIdentifier) {
            return base.Channel.GetBAGObject(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetBAGObjectFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetBAGObjects(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetBagObjectsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Company GetCompany(string sIdentifier) {
            return base.Channel.GetCompany(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCompanyFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCompanies(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCompaniesFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.CompanyNHR GetCompanyNHR(string sIdentifier) {
            return base.Channel.GetCompanyNHR(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCompanyNHRFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCompanyNHRs(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCompanyNHRsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Case GetCase(string sIdentifier) {
            return base.Channel.GetCase(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCases(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Case[] GetCasesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCasesFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseType GetCaseType(string sIdentifier) {
            return base.Channel.GetCaseType(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCaseTypeFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCaseTypes(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCaseTypesFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Citizen GetCitizen(string sIdentifier) {
            return base.Channel.GetCitizen(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetCitizenFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetCitizens(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetCitizensFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Folder GetFolder(string sIdentifier) {
            return base.Channel.GetFolder(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetFolderFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetFolders(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetFoldersFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Person GetPerson(string sIdentifier) {
            return base.Channel.GetPerson(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetPersonFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetPersons(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Person[] GetPersonsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetPersonsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.File GetFile(string sIdentifier) {
            return base.Channel.GetFile(sIdentifier);
        }
        
        public System.IO.Stream DownloadAsPDF(ConnectWrapper.ConnectEntityService.File ent) {
            return base.Channel.DownloadAsPDF(ent);
        }
        
        public System.IO.Stream DownloadFile(ConnectWrapper.ConnectEntityService.File ent) {
            return base.Channel.DownloadFile(ent);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ConnectWrapper.ConnectEntityService.FileMessage IEntityService.UploadFile(ConnectWrapper.ConnectEntityService.FileMessage request) {
            return base.Channel.UploadFile(request);
        }
        
        public void UploadFile(ref ConnectWrapper.ConnectEntityService.File FileEntity, ref string Token, ref bool Uploaded, ref System.IO.Stream FileData) {
            ConnectWrapper.ConnectEntityService.FileMessage inValue = new ConnectWrapper.ConnectEntityService.FileMessage();
            inValue.FileEntity = FileEntity;
            inValue.Token = Token;
            inValue.Uploaded = Uploaded;
            inValue.FileData = FileData;
            ConnectWrapper.ConnectEntityService.FileMessage retVal = ((ConnectWrapper.ConnectEntityService.IEntityService)(this)).UploadFile(inValue);
            FileEntity = retVal.FileEntity;
            Token = retVal.Token;
            Uploaded = retVal.Uploaded;
            FileData = retVal.FileData;
        }
        
        public System.IO.Stream DownloadFileVersion(string sIdentifier, ConnectWrapper.ConnectEntityService.FileVersion version) {
            return base.Channel.DownloadFileVersion(sIdentifier, version);
        }
        
        public ConnectWrapper.ConnectEntityService.File UpdateFile(ConnectWrapper.ConnectEntityService.File ent) {
            return base.Channel.UpdateFile(ent);
        }
        
        public bool DeleteFile(ConnectWrapper.ConnectEntityService.File ent) {
            return base.Channel.DeleteFile(ent);
        }
        
        public bool ConvertToPDF(string sIdentifier) {
            return base.Channel.ConvertToPDF(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType) {
            return base.Channel.GetFileFromCollection(sIdentifier, sParentIdentifier, sParentCollectionIdentifier, sParentEntityType);
        }
        
        public System.IO.Stream DownloadFileVersionByEntity(ConnectWrapper.ConnectEntityService.File ent, ConnectWrapper.ConnectEntityService.FileVersion version) {
            return base.Channel.DownloadFileVersionByEntity(ent, version);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntities(ConnectWrapper.ConnectEntityService.Entity entity, string sRelEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedEntities(entity, sRelEntity, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntities(ConnectWrapper.ConnectEntityService.Entity entity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier) {
            return base.Channel.GetLinkedRelEntities(entity, oRelEntity, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity Insert(ConnectWrapper.ConnectEntityService.Entity ent) {
            return base.Channel.Insert(ent);
        }
        
        public ConnectWrapper.ConnectEntityService.File InsertFile(ConnectWrapper.ConnectEntityService.File ent) {
            return base.Channel.InsertFile(ent);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity Update(ConnectWrapper.ConnectEntityService.Entity ent) {
            return base.Channel.Update(ent);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] UpdateEntities(ConnectWrapper.ConnectEntityService.Entity[] entities) {
            return base.Channel.UpdateEntities(entities);
        }
        
        public bool Delete(ConnectWrapper.ConnectEntityService.Entity ent) {
            return base.Channel.Delete(ent);
        }
        
        public bool LinkEntity(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2) {
            return base.Channel.LinkEntity(ent1, ent2);
        }
        
        public bool UnlinkEntity(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2) {
            return base.Channel.UnlinkEntity(ent1, ent2);
        }
        
        public bool LinkEntities(ConnectWrapper.ConnectEntityService.Entity ent, ConnectWrapper.ConnectEntityService.Entity[] entities) {
            return base.Channel.LinkEntities(ent, entities);
        }
        
        public bool UnlinkEntities(ConnectWrapper.ConnectEntityService.Entity ent, ConnectWrapper.ConnectEntityService.Entity[] entities) {
            return base.Channel.UnlinkEntities(ent, entities);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] InsertEntities(ConnectWrapper.ConnectEntityService.Entity[] entities) {
            return base.Channel.InsertEntities(entities);
        }
        
        public bool DeleteEntities(ConnectWrapper.ConnectEntityService.Entity[] entities) {
            return base.Channel.DeleteEntities(entities);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity CheckIn(ConnectWrapper.ConnectEntityService.Entity ent) {
            return base.Channel.CheckIn(ent);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity CheckOut(ConnectWrapper.ConnectEntityService.Entity ent) {
            return base.Channel.CheckOut(ent);
        }
        
        public System.Data.DataTable GetCollectionIdentifiers(string sEntityType) {
            return base.Channel.GetCollectionIdentifiers(sEntityType);
        }
        
        public System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(ConnectWrapper.ConnectEntityService.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues) {
            return base.Channel.GetPossibleTableValues(ent, sPropertyName, sStartsWith, lstUpperLevelValues);
        }
        
        public bool LinkEntityWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity1, ConnectWrapper.ConnectEntityService.Entity oEntity2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType) {
            return base.Channel.LinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }
        
        public bool UnlinkEntityWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity1, ConnectWrapper.ConnectEntityService.Entity oEntity2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType) {
            return base.Channel.UnlinkEntityWithRelationType(oEntity1, oEntity2, enumEntityRelType);
        }
        
        public bool LinkEntityViaRelatedEntity(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oContactEntity, ConnectWrapper.ConnectEntityService.Entity oAddressEntity) {
            return base.Channel.LinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public bool UnlinkEntityViaRelatedEntity(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oContactEntity, ConnectWrapper.ConnectEntityService.Entity oAddressEntity) {
            return base.Channel.UnlinkEntityViaRelatedEntity(oEntity, oContactEntity, oAddressEntity);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType) {
            return base.Channel.GetLinkedEntitiesWithRelationType(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType) {
            return base.Channel.GetLinkedRelEntitiesWithRelationType(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType);
        }
        
        public ConnectWrapper.ConnectEntityService.MailingCode GetMailingCode(string sIdentifier) {
            return base.Channel.GetMailingCode(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Meeting GetMeeting(string sIdentifier) {
            return base.Channel.GetMeeting(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetMeetingFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetMeetings(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetMeetingsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Topic GetTopic(string sIdentifier) {
            return base.Channel.GetTopic(sIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier) {
            return base.Channel.GetTopicFromCollection(sIdentifier, sCollectionIdentifier);
        }
        
        public ConnectWrapper.ConnectEntityService.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers) {
            return base.Channel.GetTopics(saIdentifiers, saCollectionIdentifiers);
        }
        
        public ConnectWrapper.ConnectEntityService.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetTopicsFromCollection(sCollectionIdentifier, filter);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithFilter(oEntity, oRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithFilter(oEntity, sRelEntity, sCollectionIdentifier, oFilter);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithRelationTypeFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType, ConnectWrapper.ConnectEntityService.Filter oFilter) {
            return base.Channel.GetLinkedEntitiesWithRelationTypeFilter(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType, ConnectWrapper.ConnectEntityService.Filter oFilter) {
            return base.Channel.GetLinkedRelEntitiesWithRelationTypeFilter(oEntity, oRelEntity, sCollectionIdentifier, enumEntityRelType, oFilter);
        }
        
        public ConnectWrapper.ConnectEntityService.Task GetTask(string sIdentifier, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Entity oParentEntity) {
            return base.Channel.GetTask(sIdentifier, sCollectionIdentifier, oParentEntity);
        }
        
        public ConnectWrapper.ConnectEntityService.Entity[] GetTasksByCategory(ConnectWrapper.ConnectEntityService.TaskCategory eTaskCategory, string sUserName, ConnectWrapper.ConnectEntityService.Filter filter) {
            return base.Channel.GetTasksByCategory(eTaskCategory, sUserName, filter);
        }
        
        public string GetCollections() {
            return base.Channel.GetCollections();
        }
    }
}

namespace ConnectWrapper.ConnectEntityService {
    [System.Runtime.Serialization.DataContractAttribute(Name="EntityRelationType", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    public enum EntityRelationType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Default = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        CopyTo = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Equivalent = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubEntity = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        AllCaseType = 4,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UnknownCaseType = 5,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MainCaseType = 6,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubCaseType = 7,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FollowsUpCaseType = 8,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        FollowedUpByCaseType = 9,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        RelatedCaseType = 10,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SubFolder = 11,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        MainFolder = 12,
    }
}

#pragma warning restore 1591
