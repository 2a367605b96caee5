namespace Dorneno.Integrations.CMIS.CMISWSLibrary {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="RelationshipServicePortBinding", Namespace="http://docs.oasis-open.org/ns/cmis/ws/200908/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisPropertyDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisProperty))]
    public interface IRelationshipServicePortBinding {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objects")]
        cmisObjectListType getObjectRelationships(
                    string repositoryId, 
                    string objectId, 
                    bool includeSubRelationshipTypes, 
                    [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeSubRelationshipTypesSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<enumRelationshipDirection> relationshipDirection, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool relationshipDirectionSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string typeId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] System.Nullable<bool> includeAllowableActions, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] [System.Xml.Serialization.XmlIgnoreAttribute()] bool includeAllowableActionsSpecified, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string maxItems, 
                    [System.Xml.Serialization.XmlElementAttribute(DataType="integer", IsNullable=true)] string skipCount, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
    }
}
