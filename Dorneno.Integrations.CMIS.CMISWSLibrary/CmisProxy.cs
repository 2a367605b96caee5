using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;

namespace Dorneno.Integrations.CMIS.CMISWSLibrary
{
	[GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisExtensionType
	{
		private XmlElement[] anyField;

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisExtensionType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisACLType
	{
		private cmisAccessControlListType aCLField;

		private bool exactField;

		private bool exactFieldSpecified;

		private XmlElement[] anyField;

		private XmlAttribute[] anyAttrField;

		public cmisAccessControlListType ACL
		{
			get
			{
				return this.aCLField;
			}
			set
			{
				this.aCLField = value;
			}
		}

		public bool exact
		{
			get
			{
				return this.exactField;
			}
			set
			{
				this.exactField = value;
			}
		}

		[XmlIgnore]
		public bool exactSpecified
		{
			get
			{
				return this.exactFieldSpecified;
			}
			set
			{
				this.exactFieldSpecified = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}

		public cmisACLType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisAccessControlListType
	{
		private cmisAccessControlEntryType[] permissionField;

		private XmlElement[] anyField;

		[XmlElement("permission")]
		public cmisAccessControlEntryType[] permission
		{
			get
			{
				return this.permissionField;
			}
			set
			{
				this.permissionField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisAccessControlListType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisAccessControlEntryType
	{
		private cmisAccessControlPrincipalType principalField;

		private string[] permissionField;

		private bool directField;

		private XmlElement[] anyField;

		public cmisAccessControlPrincipalType principal
		{
			get
			{
				return this.principalField;
			}
			set
			{
				this.principalField = value;
			}
		}

		[XmlElement("permission")]
		public string[] permission
		{
			get
			{
				return this.permissionField;
			}
			set
			{
				this.permissionField = value;
			}
		}

		public bool direct
		{
			get
			{
				return this.directField;
			}
			set
			{
				this.directField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisAccessControlEntryType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisAccessControlPrincipalType
	{
		private string principalIdField;

		private XmlElement[] anyField;

		public string principalId
		{
			get
			{
				return this.principalIdField;
			}
			set
			{
				this.principalIdField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisAccessControlPrincipalType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/messaging/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisTypeContainer
	{
		private cmisTypeDefinitionType typeField;

		private cmisTypeContainer[] childrenField;

		private XmlElement[] anyField;

		private XmlAttribute[] anyAttrField;

		public cmisTypeDefinitionType type
		{
			get
			{
				return this.typeField;
			}
			set
			{
				this.typeField = value;
			}
		}

		[XmlElement("children")]
		public cmisTypeContainer[] children
		{
			get
			{
				return this.childrenField;
			}
			set
			{
				this.childrenField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}

		public cmisTypeContainer()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlInclude(typeof(cmisTypePolicyDefinitionType)), XmlInclude(typeof(cmisTypeRelationshipDefinitionType)), XmlInclude(typeof(cmisTypeFolderDefinitionType)), XmlInclude(typeof(cmisTypeDocumentDefinitionType)), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisTypeDefinitionType
	{
		private string idField;

		private string localNameField;

		private string localNamespaceField;

		private string displayNameField;

		private string queryNameField;

		private string descriptionField;

		private enumBaseObjectTypeIds baseIdField;

		private string parentIdField;

		private bool creatableField;

		private bool fileableField;

		private bool queryableField;

		private bool fulltextIndexedField;

		private bool includedInSupertypeQueryField;

		private bool controllablePolicyField;

		private bool controllableACLField;

		private cmisPropertyDefinitionType[] itemsField;

		private XmlElement[] anyField;

		private XmlAttribute[] anyAttrField;

		public string id
		{
			get
			{
				return this.idField;
			}
			set
			{
				this.idField = value;
			}
		}

		public string localName
		{
			get
			{
				return this.localNameField;
			}
			set
			{
				this.localNameField = value;
			}
		}

		[XmlElement(DataType="anyURI", IsNullable=true)]
		public string localNamespace
		{
			get
			{
				return this.localNamespaceField;
			}
			set
			{
				this.localNamespaceField = value;
			}
		}

		public string displayName
		{
			get
			{
				return this.displayNameField;
			}
			set
			{
				this.displayNameField = value;
			}
		}

		public string queryName
		{
			get
			{
				return this.queryNameField;
			}
			set
			{
				this.queryNameField = value;
			}
		}

		public string description
		{
			get
			{
				return this.descriptionField;
			}
			set
			{
				this.descriptionField = value;
			}
		}

		public enumBaseObjectTypeIds baseId
		{
			get
			{
				return this.baseIdField;
			}
			set
			{
				this.baseIdField = value;
			}
		}

		public string parentId
		{
			get
			{
				return this.parentIdField;
			}
			set
			{
				this.parentIdField = value;
			}
		}

		public bool creatable
		{
			get
			{
				return this.creatableField;
			}
			set
			{
				this.creatableField = value;
			}
		}

		public bool fileable
		{
			get
			{
				return this.fileableField;
			}
			set
			{
				this.fileableField = value;
			}
		}

		public bool queryable
		{
			get
			{
				return this.queryableField;
			}
			set
			{
				this.queryableField = value;
			}
		}

		public bool fulltextIndexed
		{
			get
			{
				return this.fulltextIndexedField;
			}
			set
			{
				this.fulltextIndexedField = value;
			}
		}

		public bool includedInSupertypeQuery
		{
			get
			{
				return this.includedInSupertypeQueryField;
			}
			set
			{
				this.includedInSupertypeQueryField = value;
			}
		}

		public bool controllablePolicy
		{
			get
			{
				return this.controllablePolicyField;
			}
			set
			{
				this.controllablePolicyField = value;
			}
		}

		public bool controllableACL
		{
			get
			{
				return this.controllableACLField;
			}
			set
			{
				this.controllableACLField = value;
			}
		}

		[XmlElement("propertyBooleanDefinition", typeof(cmisPropertyBooleanDefinitionType))]
		[XmlElement("propertyDateTimeDefinition", typeof(cmisPropertyDateTimeDefinitionType))]
		[XmlElement("propertyDecimalDefinition", typeof(cmisPropertyDecimalDefinitionType))]
		[XmlElement("propertyHtmlDefinition", typeof(cmisPropertyHtmlDefinitionType))]
		[XmlElement("propertyIdDefinition", typeof(cmisPropertyIdDefinitionType))]
		[XmlElement("propertyIntegerDefinition", typeof(cmisPropertyIntegerDefinitionType))]
		[XmlElement("propertyStringDefinition", typeof(cmisPropertyStringDefinitionType))]
		[XmlElement("propertyUriDefinition", typeof(cmisPropertyUriDefinitionType))]
		public cmisPropertyDefinitionType[] Items
		{
			get
			{
				return this.itemsField;
			}
			set
			{
				this.itemsField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}

		public cmisTypeDefinitionType()
		{
			this.includedInSupertypeQueryField = true;
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyBooleanDefinitionType : cmisPropertyDefinitionType
	{
		private cmisPropertyBoolean defaultValueField;

		private cmisChoiceBoolean[] choiceField;

		public cmisPropertyBoolean defaultValue
		{
			get
			{
				return this.defaultValueField;
			}
			set
			{
				this.defaultValueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceBoolean[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisPropertyBooleanDefinitionType()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyBoolean : cmisProperty
	{
		private bool[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public bool[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyBoolean()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlInclude(typeof(cmisPropertyUri)), XmlInclude(typeof(cmisPropertyString)), XmlInclude(typeof(cmisPropertyHtml)), XmlInclude(typeof(cmisPropertyDecimal)), XmlInclude(typeof(cmisPropertyDateTime)), XmlInclude(typeof(cmisPropertyInteger)), XmlInclude(typeof(cmisPropertyId)), XmlInclude(typeof(cmisPropertyBoolean)), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisProperty
	{
		private string propertyDefinitionIdField;

		private string localNameField;

		private string displayNameField;

		private string queryNameField;

		private XmlAttribute[] anyAttrField;

		[XmlAttribute]
		public string propertyDefinitionId
		{
			get
			{
				return this.propertyDefinitionIdField;
			}
			set
			{
				this.propertyDefinitionIdField = value;
			}
		}

		[XmlAttribute]
		public string localName
		{
			get
			{
				return this.localNameField;
			}
			set
			{
				this.localNameField = value;
			}
		}

		[XmlAttribute]
		public string displayName
		{
			get
			{
				return this.displayNameField;
			}
			set
			{
				this.displayNameField = value;
			}
		}

		[XmlAttribute]
		public string queryName
		{
			get
			{
				return this.queryNameField;
			}
			set
			{
				this.queryNameField = value;
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyUri : cmisProperty
	{
		private string[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value", DataType="anyURI")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyUri()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyString : cmisProperty
	{
		private string[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyString()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyHtml : cmisProperty
	{
		private string[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyHtml()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyDecimal : cmisProperty
	{
		private decimal[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public decimal[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyDecimal()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyDateTime : cmisProperty
	{
		private DateTime[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public DateTime[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyDateTime()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyInteger : cmisProperty
	{
		private string[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value", DataType="integer")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyInteger()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisPropertyId : cmisProperty
	{
		private string[] valueField;

		private XmlElement[] anyField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlAnyElement]
		public XmlElement[] Any
		{
			get
			{
				return this.anyField;
			}
			set
			{
				this.anyField = value;
			}
		}

		public cmisPropertyId()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceBoolean : cmisChoice
	{
		private bool[] valueField;

		private cmisChoiceBoolean[] choiceField;

		[XmlElement("value")]
		public bool[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceBoolean[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceBoolean()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlInclude(typeof(cmisChoiceUri)), XmlInclude(typeof(cmisChoiceString)), XmlInclude(typeof(cmisChoiceHtml)), XmlInclude(typeof(cmisChoiceDecimal)), XmlInclude(typeof(cmisChoiceDateTime)), XmlInclude(typeof(cmisChoiceInteger)), XmlInclude(typeof(cmisChoiceId)), XmlInclude(typeof(cmisChoiceBoolean)), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoice
	{
		private string displayNameField;

		private XmlAttribute[] anyAttrField;

		[XmlAttribute]
		public string displayName
		{
			get
			{
				return this.displayNameField;
			}
			set
			{
				this.displayNameField = value;
			}
		}

		[XmlAnyAttribute]
		public XmlAttribute[] AnyAttr
		{
			get
			{
				return this.anyAttrField;
			}
			set
			{
				this.anyAttrField = value;
			}
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceUri : cmisChoice
	{
		private string[] valueField;

		private cmisChoiceUri[] choiceField;

		[XmlElement("value", DataType="anyURI")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceUri[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceUri()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceString : cmisChoice
	{
		private string[] valueField;

		private cmisChoiceString[] choiceField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceString[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceString()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceHtml : cmisChoice
	{
		private string[] valueField;

		private cmisChoiceHtml[] choiceField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceHtml[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceHtml()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceDecimal : cmisChoice
	{
		private decimal[] valueField;

		private cmisChoiceDecimal[] choiceField;

		[XmlElement("value")]
		public decimal[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceDecimal[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceDecimal()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceDateTime : cmisChoice
	{
		private DateTime[] valueField;

		private cmisChoiceDateTime[] choiceField;

		[XmlElement("value")]
		public DateTime[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceDateTime[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceDateTime()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceInteger : cmisChoice
	{
		private string[] valueField;

		private cmisChoiceInteger[] choiceField;

		[XmlElement("value", DataType="integer")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceInteger[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceInteger()
		{
		}
	}

    [GeneratedCode("wsdl", "4.0.30319.17929"), XmlType(Namespace="http://docs.oasis-open.org/ns/cmis/core/200908/"), DesignerCategory("code"), Serializable, DebuggerStepThrough]
	public class cmisChoiceId : cmisChoice
	{
		private string[] valueField;

		private cmisChoiceId[] choiceField;

		[XmlElement("value")]
		public string[] value
		{
			get
			{
				return this.valueField;
			}
			set
			{
				this.valueField = value;
			}
		}

		[XmlElement("choice")]
		public cmisChoiceId[] choice
		{
			get
			{
				return this.choiceField;
			}
			set
			{
				this.choiceField = value;
			}
		}

		public cmisChoiceId()
		{
		}
	}
}
