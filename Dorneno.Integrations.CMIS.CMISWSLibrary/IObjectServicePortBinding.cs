namespace Dorneno.Integrations.CMIS.CMISWSLibrary {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ObjectServicePortBinding", Namespace="http://docs.oasis-open.org/ns/cmis/ws/200908/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisPropertyDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisProperty))]
    public interface IObjectServicePortBinding {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createDocument", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objectId")]
        string createDocument(
                    string repositoryId, 
                    cmisPropertiesType properties, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string folderId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisContentStreamType contentStream, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumVersioningState> versioningState, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool versioningStateSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute("policies", IsNullable=true)] string[] policies, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType addACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType removeACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createDocumentFromSource", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objectId")]
        string createDocumentFromSource(
                    string repositoryId, 
                    string sourceId, 
                    cmisPropertiesType properties, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string folderId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumVersioningState> versioningState, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool versioningStateSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute("policies", IsNullable=true)] string[] policies, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType addACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType removeACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createFolder", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objectId")]
        string createFolder(
                    string repositoryId, 
                    cmisPropertiesType properties, 
                    string folderId, 
                    [System.Xml.Serialization.XmlElementAttribute("policies", IsNullable=true)] string[] policies, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType addACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType removeACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createRelationship", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objectId")]
        string createRelationship(
                    string repositoryId, 
                    cmisPropertiesType properties, 
                    [System.Xml.Serialization.XmlElementAttribute("policies", IsNullable=true)] string[] policies, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType addACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType removeACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("createPolicy", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objectId")]
        string createPolicy(
                    string repositoryId, 
                    cmisPropertiesType properties, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string folderId, 
                    [System.Xml.Serialization.XmlElementAttribute("policies", IsNullable=true)] string[] policies, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType addACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisAccessControlListType removeACEs, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getAllowableActions", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("allowableActions")]
        cmisAllowableActionsType getAllowableActions(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getObject", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("object")]
        cmisObjectType getObject(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includeAllowableActions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeAllowableActionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumIncludeRelationships> includeRelationships, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeRelationshipsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string renditionFilter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includePolicyIds, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includePolicyIdsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includeACL, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeACLSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getProperties", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("properties")]
        cmisPropertiesType getProperties(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getRenditions", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("renditions")]
        cmisRenditionType[] getRenditions(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string renditionFilter, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string maxItems, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string skipCount, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getObjectByPath", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("object")]
        cmisObjectType getObjectByPath(
                    string repositoryId, 
                    string path, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includeAllowableActions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeAllowableActionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumIncludeRelationships> includeRelationships, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeRelationshipsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string renditionFilter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includePolicyIds, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includePolicyIdsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includeACL, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeACLSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getContentStream", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("contentStream")]
        cmisContentStreamType getContentStream(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string streamId, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string offset, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string length, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("updateProperties", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void updateProperties(
                    string repositoryId, 
                    ref string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string changeToken, 
                    cmisPropertiesType properties, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("moveObject", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void moveObject(
                    string repositoryId, 
                    ref string objectId, 
                    string targetFolderId, 
                    string sourceFolderId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("deleteObject", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void deleteObject(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> allVersions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool allVersionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("deleteTree", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("failedToDelete")]
        deleteTreeResponseFailedToDelete deleteTree(
                    string repositoryId, 
                    string folderId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> allVersions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool allVersionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumUnfileObject> unfileObjects, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool unfileObjectsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> continueOnFailure, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool continueOnFailureSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("setContentStream", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void setContentStream(
                    string repositoryId, 
                    ref string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> overwriteFlag, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool overwriteFlagSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref string changeToken, 
                    cmisContentStreamType contentStream, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("deleteContentStream", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void deleteContentStream(
                    string repositoryId, 
                    ref string objectId, 
                    ref string changeToken, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
    }
}
