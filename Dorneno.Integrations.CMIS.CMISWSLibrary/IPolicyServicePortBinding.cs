namespace Dorneno.Integrations.CMIS.CMISWSLibrary {
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.17929")]
    [System.Web.Services.WebServiceBindingAttribute(Name="PolicyServicePortBinding", Namespace="http://docs.oasis-open.org/ns/cmis/ws/200908/")]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisChoice))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisPropertyDefinitionType))]
    [System.Xml.Serialization.XmlIncludeAttribute(typeof(cmisProperty))]
    public interface IPolicyServicePortBinding {
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void applyPolicy(
                    string repositoryId, 
                    string policyId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        void removePolicy(
                    string repositoryId, 
                    string policyId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] ref cmisExtensionType extension);
        
        /// <remarks/>
        [System.Web.Services.WebMethodAttribute()]
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("", RequestNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", ResponseNamespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute("objects")]
        cmisObjectType[] getAppliedPolicies(
                    string repositoryId, 
                    string objectId, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] string filter, 
                    [System.Xml.Serialization.XmlElementAttribute(IsNullable=true)] cmisExtensionType extension);
    }
}
