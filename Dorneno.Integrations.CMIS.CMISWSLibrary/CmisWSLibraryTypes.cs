/*
 * Holds types with no members in their own namespace. Some share a name with types declared
 * elsewhere, such as cmisContentStreamType; they are still distinct types, and neither converts to
 * the other.
 */
namespace Dorneno.Integrations.CMIS.CMISWSLibrary
{
    // Types the port bindings and CmisProxy.cs name; nothing uses them beyond this library, so they stay empty.
    public class cmisObjectType { }
    public class cmisPropertiesType { }
    public class cmisContentStreamType { }
    public class cmisAllowableActionsType { }
    public class cmisObjectListType { }
    public class cmisRenditionType { }
    public class cmisRepositoryEntryType { }
    public class cmisRepositoryInfoType { }
    public class cmisTypeDefinitionListType { }
    public class deleteTreeResponseFailedToDelete { }
    public class cmisPropertyDefinitionType { }
    /// <summary>
    /// The property definition types derive from cmisPropertyDefinitionType and the four type
    /// definitions from cmisTypeDefinitionType, so each one can stand wherever its base is
    /// expected.
    /// </summary>
    public class cmisPropertyDateTimeDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyDecimalDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyHtmlDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyIdDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyIntegerDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyStringDefinitionType : cmisPropertyDefinitionType { }
    public class cmisPropertyUriDefinitionType : cmisPropertyDefinitionType { }
    public class cmisTypeDocumentDefinitionType : cmisTypeDefinitionType { }
    public class cmisTypeFolderDefinitionType : cmisTypeDefinitionType { }
    public class cmisTypePolicyDefinitionType : cmisTypeDefinitionType { }
    public class cmisTypeRelationshipDefinitionType : cmisTypeDefinitionType { }
    /// <summary>
    /// With no members, each enum's only named value is its default of 0; other values exist only
    /// by casting an integer.
    /// </summary>
    public enum enumBaseObjectTypeIds { }
    public enum enumIncludeRelationships { }
    public enum enumRelationshipDirection { }
    public enum enumUnfileObject { }
    public enum enumVersioningState { }
}
