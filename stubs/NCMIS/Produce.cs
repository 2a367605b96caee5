// Stands in for the NCMIS library (outside code, served by no registry): only what this project calls.
// Member names are ToPascalCase() of the CMIS values; members stand in the CMIS 1.0 schema order.
namespace NCMIS.Produce
{
    public enum IncludeRelationships { None, Source, Target, Both }

    public enum RelationshipDirection { Source, Target, Either }

    public enum UnfileObjects { Unfile, Deletesinglefiled, Delete }

    public enum VersioningState { None, Checkedout, Major, Minor }

    public enum CmisPropertyType { Boolean, Id, Integer, Datetime, Decimal, Html, String, Uri }

    public enum Cardinality { Single, Multi }

    public enum Updatability { Readonly, ReadWrite, WhenCheckedOut, OnCreate }

    public enum CapabilityAcl { None, Discover, Manage }

    public enum CapabilityChanges { None, ObjectIdsOnly, Properties, All }

    public enum CapabilityQuery { None, MetadataOnly, FulltextOnly, BothSeparate, BothCombined }

    public enum CapabilityRendition { None, Read }

    public enum CapabilityJoin { None, InnerOnly, InnerAndOuter }

    public enum CapabilityContentStreamUpdates { Anytime, PwcOnly, None }

    public enum BaseObjectTypeId { CmisDocument, CmisFolder, CmisRelationship, CmisPolicy }

    public enum TypeOfChanges { Created, Updated, Deleted, Security }

    public enum AclPropagation { RepositoryDetermined, ObjectOnly, Propagate }

    public enum ServiceExceptionType
    {
        Constraint, NameConstraintViolation, ContentAlreadyExists, FilterNotValid, InvalidArgument, NotSupported, ObjectNotFound,
        PermissionDenied, Runtime, Storage, StreamNotSupported, UpdateConflict, Versioning
    }

    public class PermissionDefinition
    {
    }

    public class PermissionMapping
    {
    }
}
