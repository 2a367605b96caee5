/*
 * Maps CMIS entities between the web-service proxy types and the NCMIS object model, in both
 * directions. An object is converted by handing each of its parts (ACL, properties, allowable
 * actions and change event) to its own converter, and each part is converted only when it is
 * non-null. Typed properties are dispatched on the lower-cased runtime class name, so one set of
 * constants serves both directions. Integer values travel as strings on the service side and as
 * ints in NCMIS. Content stream length is likewise a string on the service side and a uint in
 * NCMIS.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using log4net;
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using System.Collections.Generic;
using System.Linq;

namespace NCMISExtension
{
    public static class ObjectTypeExtension
    {
        /// <summary>
        /// These are the lower-cased class names of the five supported property kinds. The proxy
        /// class (cmisPropertyString) and the NCMIS class (CmisPropertyString) both lower-case to
        /// the same value.
        /// </summary>
        private const string CMISPROPERTY_STRING = "cmispropertystring";
        private const string CMISPROPERTY_BOOLEAN = "cmispropertyboolean";
        private const string CMISPROPERTY_DATETIME = "cmispropertydatetime";
        private const string CMISPROPERTY_INTEGER = "cmispropertyinteger";
        private const string CMISPROPERTY_ID = "cmispropertyid";
        private static readonly ILog Logger = LogManager.GetLogger(typeof(ObjectTypeExtension));

        #region  Source - NCMIS

        /// <summary>
        /// Returns null for a null property. Otherwise it builds the typed NCMIS property that
        /// matches the runtime type, then copies the four naming fields shared by all kinds.
        /// </summary>
        public static CmisProperty ToNCMISEntity(this cmisProperty cmisProperty)
        {
            CmisProperty cmisEntity = null;
            if (cmisProperty != null)
            {
                // The switch runs on the lower-cased class name. For example, cmisPropertyBoolean
                // gives "cmispropertyboolean" and selects the boolean case, which casts back to
                // the concrete type to read its value array.
                switch (cmisProperty.GetType().Name.ToLower())
                {
                    case CMISPROPERTY_STRING:
                        cmisEntity = new CmisPropertyString()
                        {
                            Value = ((cmisPropertyString)cmisProperty).value
                        };
                        break;

                    case CMISPROPERTY_BOOLEAN:
                        cmisEntity = new CmisPropertyBoolean()
                        {
                            Value = ((cmisPropertyBoolean)cmisProperty).value
                        };
                        break;

                    case CMISPROPERTY_DATETIME:
                        cmisEntity = new CmisPropertyDateTime()
                        {
                            Value = ((cmisPropertyDateTime)cmisProperty).value
                        };
                        break;

                    case CMISPROPERTY_INTEGER:
                        cmisEntity = new CmisPropertyInteger()
                        {
                            Value = ((cmisPropertyInteger)cmisProperty).value.Select(int.Parse).ToArray()
                        };
                        break;

                    case CMISPROPERTY_ID:
                        cmisEntity = new CmisPropertyId()
                        {
                            Value = ((cmisPropertyId)cmisProperty).value
                        };
                        break;
                }

                // The shared naming fields are copied after the switch, so each case only has to
                // set its kind-specific value.
                cmisEntity.DisplayName = cmisProperty.displayName;
                cmisEntity.LocalName = cmisProperty.localName;
                cmisEntity.PropertyDefinitionId = cmisProperty.propertyDefinitionId;
                cmisEntity.QueryName = cmisProperty.queryName;
            }
            return cmisEntity;
        }

        /// <summary>
        /// Returns null for a null source object. Each optional part is converted only when present
        /// and stays null otherwise.
        /// </summary>
        public static CmisObject ToNCMISEntity(this cmisObjectType cmisObjectType)
        {
            CmisObject cmisObject = null;
            if (cmisObjectType != null)
            {
                cmisObject = new CmisObject()
                {
                    Acl = cmisObjectType.acl == null ? null : cmisObjectType.acl.ToNCMISEntity(),
                    Properties = cmisObjectType.properties == null ? null : cmisObjectType.properties.ToNCMISEntity(),
                    AllowableActions = cmisObjectType.allowableActions == null ? null : cmisObjectType.allowableActions.ToNCMISEntity(),
                    ChangeEventInfo = cmisObjectType.changeEventInfo == null ? null : cmisObjectType.changeEventInfo.ToNCMISEntity(),
                    ExactAcl = cmisObjectType.exactACL
                };

                // The object Id comes from the first property whose definition id is
                // "cmis:objectId". If that property is not a cmisPropertyId, the as-cast yields
                // null and Id stays null. Otherwise Id is its first value, so values ["doc-1"]
                // give Id "doc-1".
                if (cmisObjectType.properties != null && cmisObjectType.properties.Items != null) cmisObject.Id = (cmisObjectType.properties.Items.FirstOrDefault(i => i != null && i.propertyDefinitionId != null && i.propertyDefinitionId.Equals("cmis:objectId")) as cmisPropertyId)?.value[0];
            }
            return cmisObject;
        }

        public static CmisProperties ToNCMISEntity(this cmisPropertiesType properties)
        {
            var cmisProperties = new List<CmisProperty>();
            // A null Items array is treated as empty, which gives a CmisProperties with zero
            // items. A null entry maps to a null entry, because the property converter returns
            // null for null input, so positions stay aligned.
            cmisProperties.AddRange((properties.Items ?? new cmisProperty[0]).ToList().Select(i => i.ToNCMISEntity()));
            return new CmisProperties()
            {
                Items = cmisProperties.ToArray()
            };
        }

        #endregion Source - NCMIS

        #region  Source - ACL

        public static AccessControlList ToNCMISEntity(this cmisAccessControlListType cmisAccessControlListType)
        {
            var permissions = new List<AccessControlEntry>();
            // Access control entries are converted in source order, and the resulting Permissions
            // array keeps that order.
            permissions.AddRange(cmisAccessControlListType.permission.Select(p => p.ToNCMISEntity()));

            return new AccessControlList()
            {
                Permissions = permissions.ToArray()
            };
        }

        public static AccessControlEntry ToNCMISEntity(this cmisAccessControlEntryType cmisAccessControlEntryType)
        {
            return new AccessControlEntry()
            {
                Direct = cmisAccessControlEntryType.direct,
                Permissions = cmisAccessControlEntryType.permission,
                Principal = cmisAccessControlEntryType.principal.ToNCMISEntity()
            };
        }

        public static AccessControlPrincipal ToNCMISEntity(this cmisAccessControlPrincipalType cmisAccessControlPrincipalType)
        {
            return new AccessControlPrincipal()
            {
                PrincipalId = cmisAccessControlPrincipalType.principalId
            };
        }

        #endregion Source - ACL

        #region  Source - MetaData

        public static AllowableActions ToNCMISEntity(this cmisAllowableActionsType cmisAllowableActionsType)
        {
            // Each permission flag is copied one to one from the service type to the NCMIS type,
            // with no defaulting or derived values.
            return new AllowableActions()
            {
                CanAddObjectToFolder = cmisAllowableActionsType.canAddObjectToFolder,
                CanApplyACL = cmisAllowableActionsType.canApplyACL,
                CanApplyPolicy = cmisAllowableActionsType.canApplyPolicy,
                CanCancelCheckOut = cmisAllowableActionsType.canCancelCheckOut,
                CanCheckIn = cmisAllowableActionsType.canCheckIn,
                CanCheckOut = cmisAllowableActionsType.canCheckOut,
                CanCreateDocument = cmisAllowableActionsType.canCreateDocument,
                CanCreateFolder = cmisAllowableActionsType.canCreateFolder,
                CanCreateRelationship = cmisAllowableActionsType.canCreateRelationship,
                CanDeleteContentStream = cmisAllowableActionsType.canDeleteContentStream,
                CanDeleteObject = cmisAllowableActionsType.canDeleteObject,
                CanDeleteTree = cmisAllowableActionsType.canDeleteTree,
                CanGetACL = cmisAllowableActionsType.canGetACL,
                CanGetAllVersions = cmisAllowableActionsType.canGetAllVersions,
                CanGetAppliedPolicies = cmisAllowableActionsType.canGetAppliedPolicies,
                CanGetChildren = cmisAllowableActionsType.canGetChildren,
                CanGetContentStream = cmisAllowableActionsType.canGetContentStream,
                CanGetDescendants = cmisAllowableActionsType.canGetDescendants,
                CanGetFolderParent = cmisAllowableActionsType.canGetFolderParent,
                CanGetFolderTree = cmisAllowableActionsType.canGetFolderTree,
                CanGetObjectParents = cmisAllowableActionsType.canGetObjectParents,
                CanGetObjectRelationships = cmisAllowableActionsType.canGetObjectRelationships,
                CanGetProperties = cmisAllowableActionsType.canGetProperties,
                CanGetRenditions = cmisAllowableActionsType.canGetRenditions,
                CanMoveObject = cmisAllowableActionsType.canMoveObject,
                CanRemoveObjectFromFolder = cmisAllowableActionsType.canRemoveObjectFromFolder,
                CanRemovePolicy = cmisAllowableActionsType.canRemovePolicy,
                CanSetContentStream = cmisAllowableActionsType.canSetContentStream,
                CanUpdateProperties = cmisAllowableActionsType.canUpdateProperties
            };
        }

        public static CmisChangeEvent ToNCMISEntity(this cmisChangeEventType cmisChangeEventType)
        {
            return new CmisChangeEvent()
            {
                ChangeTime = cmisChangeEventType.changeTime,
                ChangeType = (NCMIS.Produce.TypeOfChanges)cmisChangeEventType.changeType
            };
        }
        #endregion Source - MetaData

        #region NCMIS to WS

        /// <summary>
        /// This reverses the properties conversion above: each NCMIS property is mapped back
        /// through the converter below, and order is preserved.
        /// </summary>
        public static cmisPropertiesType ToWSCMISEntity(this CmisProperties cmisProperties)
        {
            var wsProperties = new List<Dorneno.Integrations.CMIS.CMISSVCLibrary.cmisProperty>();
            wsProperties.AddRange(cmisProperties.Items.ToList().Select(i => i.ToWSCMISEntity()));
            return new cmisPropertiesType()
            {
                Items = wsProperties.ToArray()
            };
        }

        /// <summary>
        /// Mirrors the service-to-NCMIS property converter. A null input gives a null result, the
        /// same lower-cased name dispatch picks the service class, and the four naming fields are
        /// copied afterwards.
        /// </summary>
        public static Dorneno.Integrations.CMIS.CMISSVCLibrary.cmisProperty ToWSCMISEntity(this NCMIS.ObjectModel.CmisProperty cmisProperty)
        {
            Dorneno.Integrations.CMIS.CMISSVCLibrary.cmisProperty wsProperty = null;
            if (cmisProperty != null)
            {
                switch (cmisProperty.GetType().Name.ToLower())
                {
                    case CMISPROPERTY_STRING:
                        wsProperty = new cmisPropertyString()
                        {
                            value = ((CmisPropertyString)cmisProperty).Value
                        };
                        break;

                    case CMISPROPERTY_BOOLEAN:
                        wsProperty = new cmisPropertyBoolean()
                        {
                            value = ((CmisPropertyBoolean)cmisProperty).Value
                        };
                        break;

                    case CMISPROPERTY_DATETIME:
                        wsProperty = new cmisPropertyDateTime()
                        {
                            value = ((CmisPropertyDateTime)cmisProperty).Value
                        };
                        break;

                    case CMISPROPERTY_INTEGER:
                        wsProperty = new cmisPropertyInteger()
                        {
                            value = ((CmisPropertyInteger)cmisProperty).Value.Select(v => v.ToString()).ToArray()
                        };
                        break;

                    case CMISPROPERTY_ID:
                        wsProperty = new cmisPropertyId()
                        {
                            value = ((CmisPropertyId)cmisProperty).Value
                        };
                        break;
                }

                wsProperty.displayName = cmisProperty.DisplayName;
                wsProperty.localName = cmisProperty.LocalName;
                wsProperty.propertyDefinitionId = cmisProperty.PropertyDefinitionId;
                wsProperty.queryName = cmisProperty.QueryName;
            }
            return wsProperty;
        }

        public static cmisContentStreamType ToWSCMISEntity(this ContentStream contentStream)
        {
            return new cmisContentStreamType()
            {
                filename = contentStream.Filename,
                length = contentStream.Length.ToString(),
                mimeType = contentStream.MimeType,
                stream = contentStream.Stream
            };
        }

        public static ContentStream ToNCMISEntity(this cmisContentStreamType contentStream)
        {
            return new ContentStream()
            {
                Filename = contentStream.filename,
                Length = contentStream.length == null ? 0 : uint.Parse(contentStream.length),
                MimeType = contentStream.mimeType,
                Stream = contentStream.stream
            };
        }
        #endregion NCMIS to WS
    }
}
