namespace ConnectWrapper.ConnectEntityService {
    using System.Data;
    using System.Runtime.Serialization;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.ServiceModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="www.dorneno.com/services", ConfigurationName="ConnectEntityService.IEntityService")]
    public interface IEntityService {
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRole", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRoleResponse")]
        bool LinkEntityWithRole(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelation, ConnectWrapper.ConnectEntityService.Role oRole);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetRole", ReplyAction="www.dorneno.com/services/IEntityService/GetRoleResponse")]
        ConnectWrapper.ConnectEntityService.Role GetRole(ConnectWrapper.ConnectEntityService.Entity oMainItem, ConnectWrapper.ConnectEntityService.Entity oLinkedItem);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleRoles", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleRolesResponse")]
        string[] GetPossibleRoles();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentResponse")]
        ConnectWrapper.ConnectEntityService.CaseDocument GetCaseDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsResponse")]
        ConnectWrapper.ConnectEntityService.CaseDocument[] GetCaseDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecision", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionResponse")]
        ConnectWrapper.ConnectEntityService.CaseDecision GetCaseDecision(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseDecision GetCaseDecisionFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisions", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsResponse")]
        ConnectWrapper.ConnectEntityService.CaseDecision[] GetCaseDecisions(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseDecision[] GetCaseDecisionsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDecisionMetaData", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDecisionMetaDataResponse")]
        ConnectWrapper.ConnectEntityService.CaseDecisionMetaData GetCaseDecisionMetaData(ConnectWrapper.ConnectEntityService.Case oCase, string sBookName);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseDocumentMetaData", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseDocumentMetaDataResponse")]
        ConnectWrapper.ConnectEntityService.CaseDocumentMetaData GetCaseDocumentMetaData(ConnectWrapper.ConnectEntityService.Case oCase, string sBookName);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkRole", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkRoleResponse")]
        bool UnlinkRole(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelation, ConnectWrapper.ConnectEntityService.Role oRole);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetExternalIdentifierTypesResponse")]
        string[] GetExternalIdentifierTypes();
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetThumbnail", ReplyAction="www.dorneno.com/services/IEntityService/GetThumbnailResponse")]
        byte[] GetThumbnail(ConnectWrapper.ConnectEntityService.File oFile);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedFiles", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedFilesResponse")]
        System.Collections.Generic.Dictionary<ConnectWrapper.ConnectEntityService.Entity, ConnectWrapper.ConnectEntityService.File[]> GetLinkedFiles(ConnectWrapper.ConnectEntityService.Entity oEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocument", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentResponse")]
        ConnectWrapper.ConnectEntityService.Document GetDocument(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocuments", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsResponse")]
        ConnectWrapper.ConnectEntityService.Document[] GetDocuments(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetDocumentsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetDocumentsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Document[] GetDocumentsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObject", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectResponse")]
        ConnectWrapper.ConnectEntityService.BAGObject GetBAGObject(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.BAGObject GetBAGObjectFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBAGObjects", ReplyAction="www.dorneno.com/services/IEntityService/GetBAGObjectsResponse")]
        ConnectWrapper.ConnectEntityService.BAGObject[] GetBAGObjects(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetBagObjectsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.BAGObject[] GetBagObjectsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompany", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyResponse")]
        ConnectWrapper.ConnectEntityService.Company GetCompany(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Company GetCompanyFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanies", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesResponse")]
        ConnectWrapper.ConnectEntityService.Company[] GetCompanies(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompaniesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompaniesFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Company[] GetCompaniesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHR", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRResponse")]
        ConnectWrapper.ConnectEntityService.CompanyNHR GetCompanyNHR(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRs", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsResponse")]
        ConnectWrapper.ConnectEntityService.CompanyNHR[] GetCompanyNHRs(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCompanyNHRsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCase", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseResponse")]
        ConnectWrapper.ConnectEntityService.Case GetCase(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCases", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesResponse")]
        ConnectWrapper.ConnectEntityService.Case[] GetCases(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCasesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCasesFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Case[] GetCasesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseType", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeResponse")]
        ConnectWrapper.ConnectEntityService.CaseType GetCaseType(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypeFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypes", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesResponse")]
        ConnectWrapper.ConnectEntityService.CaseType[] GetCaseTypes(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCaseTypesFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizen", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenResponse")]
        ConnectWrapper.ConnectEntityService.Citizen GetCitizen(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizenFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizenFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizens", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensResponse")]
        ConnectWrapper.ConnectEntityService.Citizen[] GetCitizens(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCitizensFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetCitizensFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Citizen[] GetCitizensFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolder", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderResponse")]
        ConnectWrapper.ConnectEntityService.Folder GetFolder(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolderFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFolderFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Folder GetFolderFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFolders", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersResponse")]
        ConnectWrapper.ConnectEntityService.Folder[] GetFolders(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFoldersFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFoldersFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Folder[] GetFoldersFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPerson", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonResponse")]
        ConnectWrapper.ConnectEntityService.Person GetPerson(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Person GetPersonFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersons", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsResponse")]
        ConnectWrapper.ConnectEntityService.Person[] GetPersons(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPersonsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetPersonsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Person[] GetPersonsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFile", ReplyAction="www.dorneno.com/services/IEntityService/GetFileResponse")]
        ConnectWrapper.ConnectEntityService.File GetFile(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadAsPDF", ReplyAction="www.dorneno.com/services/IEntityService/DownloadAsPDFResponse")]
        System.IO.Stream DownloadAsPDF(ConnectWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFile", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileResponse")]
        System.IO.Stream DownloadFile(ConnectWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UploadFile", ReplyAction="www.dorneno.com/services/IEntityService/UploadFileResponse")]
        ConnectWrapper.ConnectEntityService.FileMessage UploadFile(ConnectWrapper.ConnectEntityService.FileMessage request);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersion", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionResponse")]
        System.IO.Stream DownloadFileVersion(string sIdentifier, ConnectWrapper.ConnectEntityService.FileVersion version);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateFile", ReplyAction="www.dorneno.com/services/IEntityService/UpdateFileResponse")]
        ConnectWrapper.ConnectEntityService.File UpdateFile(ConnectWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteFile", ReplyAction="www.dorneno.com/services/IEntityService/DeleteFileResponse")]
        bool DeleteFile(ConnectWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/ConvertToPDF", ReplyAction="www.dorneno.com/services/IEntityService/ConvertToPDFResponse")]
        bool ConvertToPDF(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetFileFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetFileFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.File GetFileFromCollection(string sIdentifier, string sParentIdentifier, string sParentCollectionIdentifier, string sParentEntityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntity", ReplyAction="www.dorneno.com/services/IEntityService/DownloadFileVersionByEntityResponse")]
        System.IO.Stream DownloadFileVersionByEntity(ConnectWrapper.ConnectEntityService.File ent, ConnectWrapper.ConnectEntityService.FileVersion version);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntities(ConnectWrapper.ConnectEntityService.Entity entity, string sRelEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntities", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntities(ConnectWrapper.ConnectEntityService.Entity entity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Insert", ReplyAction="www.dorneno.com/services/IEntityService/InsertResponse")]
        ConnectWrapper.ConnectEntityService.Entity Insert(ConnectWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertFile", ReplyAction="www.dorneno.com/services/IEntityService/InsertFileResponse")]
        ConnectWrapper.ConnectEntityService.File InsertFile(ConnectWrapper.ConnectEntityService.File ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Update", ReplyAction="www.dorneno.com/services/IEntityService/UpdateResponse")]
        ConnectWrapper.ConnectEntityService.Entity Update(ConnectWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UpdateEntities", ReplyAction="www.dorneno.com/services/IEntityService/UpdateEntitiesResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] UpdateEntities(ConnectWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/Delete", ReplyAction="www.dorneno.com/services/IEntityService/DeleteResponse")]
        bool Delete(ConnectWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityResponse")]
        bool LinkEntity(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityResponse")]
        bool UnlinkEntity(ConnectWrapper.ConnectEntityService.Entity ent1, ConnectWrapper.ConnectEntityService.Entity ent2);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntitiesResponse")]
        bool LinkEntities(ConnectWrapper.ConnectEntityService.Entity ent, ConnectWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntities", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntitiesResponse")]
        bool UnlinkEntities(ConnectWrapper.ConnectEntityService.Entity ent, ConnectWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/InsertEntities", ReplyAction="www.dorneno.com/services/IEntityService/InsertEntitiesResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] InsertEntities(ConnectWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/DeleteEntities", ReplyAction="www.dorneno.com/services/IEntityService/DeleteEntitiesResponse")]
        bool DeleteEntities(ConnectWrapper.ConnectEntityService.Entity[] entities);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckIn", ReplyAction="www.dorneno.com/services/IEntityService/CheckInResponse")]
        ConnectWrapper.ConnectEntityService.Entity CheckIn(ConnectWrapper.ConnectEntityService.Entity ent);

        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/CheckOut", ReplyAction="www.dorneno.com/services/IEntityService/CheckOutResponse")]
        ConnectWrapper.ConnectEntityService.Entity CheckOut(ConnectWrapper.ConnectEntityService.Entity ent);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollectionIdentifiers", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionIdentifiersResponse")]
        System.Data.DataTable GetCollectionIdentifiers(string sEntityType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetPossibleTableValues", ReplyAction="www.dorneno.com/services/IEntityService/GetPossibleTableValuesResponse")]
        System.Collections.Generic.Dictionary<string, string> GetPossibleTableValues(ConnectWrapper.ConnectEntityService.Entity ent, string sPropertyName, string sStartsWith, string[] lstUpperLevelValues);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityWithRelationTypeResponse")]
        bool LinkEntityWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity1, ConnectWrapper.ConnectEntityService.Entity oEntity2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityWithRelationTypeResponse")]
        bool UnlinkEntityWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity1, ConnectWrapper.ConnectEntityService.Entity oEntity2, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/LinkEntityViaRelatedEntityResponse")]
        bool LinkEntityViaRelatedEntity(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oContactEntity, ConnectWrapper.ConnectEntityService.Entity oAddressEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntity", ReplyAction="www.dorneno.com/services/IEntityService/UnlinkEntityViaRelatedEntityResponse")]
        bool UnlinkEntityViaRelatedEntity(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oContactEntity, ConnectWrapper.ConnectEntityService.Entity oAddressEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationType", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithRelationType(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMailingCode", ReplyAction="www.dorneno.com/services/IEntityService/GetMailingCodeResponse")]
        ConnectWrapper.ConnectEntityService.MailingCode GetMailingCode(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeeting", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingResponse")]
        ConnectWrapper.ConnectEntityService.Meeting GetMeeting(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Meeting GetMeetingFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetings", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsResponse")]
        ConnectWrapper.ConnectEntityService.Meeting[] GetMeetings(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetMeetingsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetMeetingsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopic", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicResponse")]
        ConnectWrapper.ConnectEntityService.Topic GetTopic(string sIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Topic GetTopicFromCollection(string sIdentifier, string sCollectionIdentifier);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopics", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsResponse")]
        ConnectWrapper.ConnectEntityService.Topic[] GetTopics(string[] saIdentifiers, string[] saCollectionIdentifiers);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTopicsFromCollection", ReplyAction="www.dorneno.com/services/IEntityService/GetTopicsFromCollectionResponse")]
        ConnectWrapper.ConnectEntityService.Topic[] GetTopicsFromCollection(string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithFilterResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithFilterResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilter", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedEntitiesWithRelationTypeFilterResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedEntitiesWithRelationTypeFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, string sRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType, ConnectWrapper.ConnectEntityService.Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilter" +
            "", ReplyAction="www.dorneno.com/services/IEntityService/GetLinkedRelEntitiesWithRelationTypeFilterResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetLinkedRelEntitiesWithRelationTypeFilter(ConnectWrapper.ConnectEntityService.Entity oEntity, ConnectWrapper.ConnectEntityService.Entity oRelEntity, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.EntityRelationType enumEntityRelType, ConnectWrapper.ConnectEntityService.Filter oFilter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTask", ReplyAction="www.dorneno.com/services/IEntityService/GetTaskResponse")]
        ConnectWrapper.ConnectEntityService.Task GetTask(string sIdentifier, string sCollectionIdentifier, ConnectWrapper.ConnectEntityService.Entity oParentEntity);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetTasksByCategory", ReplyAction="www.dorneno.com/services/IEntityService/GetTasksByCategoryResponse")]
        ConnectWrapper.ConnectEntityService.Entity[] GetTasksByCategory(ConnectWrapper.ConnectEntityService.TaskCategory eTaskCategory, string sUserName, ConnectWrapper.ConnectEntityService.Filter filter);
        
        [System.ServiceModel.OperationContractAttribute(Action="www.dorneno.com/services/IEntityService/GetCollections", ReplyAction="www.dorneno.com/services/IEntityService/GetCollectionsResponse")]
        string GetCollections();
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="NoteType", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    public enum NoteType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        SystemEvent = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Text = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="TaskCategory", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    public enum TaskCategory : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Active = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Completed = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Forwarded = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Suspended = 3,
    }
}
