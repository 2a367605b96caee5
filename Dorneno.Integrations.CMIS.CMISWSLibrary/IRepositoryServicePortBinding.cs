namespace Dorneno.Integrations.CMIS.CMISWSLibrary {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RepositoryServicePortBinding", Namespace="http://docs.oasis-open.org/ns/cmis/ws/200908/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisPropertyDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisProperty))]
    public interface IRepositoryServicePortBinding {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getRepositories", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("repositories", IsNullable=true)]
        cmisRepositoryEntryType[] getRepositories([System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getRepositoryInfo", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("repositoryInfo")]
        cmisRepositoryInfoType getRepositoryInfo(
                    string repositoryId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTypeChildren", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("types")]
        cmisTypeDefinitionListType getTypeChildren(
                    string repositoryId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string typeId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includePropertyDefinitions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includePropertyDefinitionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string maxItems, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string skipCount, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTypeDescendants", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("types")]
        cmisTypeContainer[] getTypeDescendants(
                    string repositoryId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string typeId, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string depth, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includePropertyDefinitions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includePropertyDefinitionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("getTypeDefinition", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("type")]
        cmisTypeDefinitionType getTypeDefinition(
                    string repositoryId, 
                    string typeId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
    }
}
