// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
using System;
using System.Runtime.Serialization;
using NCMIS.Produce;

namespace NCMIS.ObjectModel.MetaData
{
    [KnownType(typeof(PropertyIdDefinition)), KnownType(typeof(PropertyStringDefinition)), KnownType(typeof(PropertyIntegerDefinition))]
    [KnownType(typeof(PropertyDateTimeDefinition)), KnownType(typeof(PropertyBooleanDefinition))]
    public abstract class PropertyDefinition
    {
        public string Id { get; set; }

        public string LocalName { get; set; }

        public string LocalNamespace { get; set; }

        public string DisplayName { get; set; }

        public string QueryName { get; set; }

        public string Description { get; set; }

        public CmisPropertyType PropertyType { get; set; }

        public Cardinality Cardinality { get; set; }

        public Updatability Updatability { get; set; }

        public bool Inherited { get; set; }

        public bool Required { get; set; }

        public bool Queryable { get; set; }

        public bool Orderable { get; set; }

        public bool OpenChoice { get; set; }
    }

    public class PropertyIdDefinition : PropertyDefinition
    {
    }

    public class PropertyStringDefinition : PropertyDefinition
    {
    }

    public class PropertyIntegerDefinition : PropertyDefinition
    {
    }

    public class PropertyDateTimeDefinition : PropertyDefinition
    {
    }

    public class PropertyBooleanDefinition : PropertyDefinition
    {
    }

    [KnownType(typeof(TypeFolderDefinition)), KnownType(typeof(TypeDocumentDefinition))]
    public abstract class TypeDefinition
    {
        public string Id { get; set; }

        public string LocalName { get; set; }

        public string LocalNamespace { get; set; }

        public string DisplayName { get; set; }

        public string QueryName { get; set; }

        public string Description { get; set; }

        public string ParentId { get; set; }

        public BaseObjectTypeId BaseId { get; set; }

        public bool Creatable { get; set; }

        public bool Fileable { get; set; }

        public bool Queryable { get; set; }

        public bool FulltextIndexed { get; set; }

        public bool IncludedInSupertypeQuery { get; set; }

        public bool ControllablePolicy { get; set; }

        public bool ControllableAcl { get; set; }

        public PropertyDefinition[] PropertyDefinitions { get; set; }
    }

    public class TypeFolderDefinition : TypeDefinition
    {
    }

    public class TypeDocumentDefinition : TypeDefinition
    {
    }

    public class TypeDefinitionList
    {
        public TypeDefinition[] Types { get; set; }

        public bool HasMoreItems { get; set; }

        public string NumItems { get; set; }
    }

    public class AllowableActions
    {
        public bool CanAddObjectToFolder { get; set; }
        public bool CanApplyACL { get; set; }
        public bool CanApplyPolicy { get; set; }
        public bool CanCancelCheckOut { get; set; }
        public bool CanCheckIn { get; set; }
        public bool CanCheckOut { get; set; }
        public bool CanCreateDocument { get; set; }
        public bool CanCreateFolder { get; set; }
        public bool CanCreateRelationship { get; set; }
        public bool CanDeleteContentStream { get; set; }
        public bool CanDeleteObject { get; set; }
        public bool CanDeleteTree { get; set; }
        public bool CanGetACL { get; set; }
        public bool CanGetAllVersions { get; set; }
        public bool CanGetAppliedPolicies { get; set; }
        public bool CanGetChildren { get; set; }
        public bool CanGetContentStream { get; set; }
        public bool CanGetDescendants { get; set; }
        public bool CanGetFolderParent { get; set; }
        public bool CanGetFolderTree { get; set; }
        public bool CanGetObjectParents { get; set; }
        public bool CanGetObjectRelationships { get; set; }
        public bool CanGetProperties { get; set; }
        public bool CanGetRenditions { get; set; }
        public bool CanMoveObject { get; set; }
        public bool CanRemoveObjectFromFolder { get; set; }
        public bool CanRemovePolicy { get; set; }
        public bool CanSetContentStream { get; set; }
        public bool CanUpdateProperties { get; set; }
    }

    public class CmisChangeEvent
    {
        public DateTime ChangeTime { get; set; }

        public TypeOfChanges ChangeType { get; set; }
    }
}
