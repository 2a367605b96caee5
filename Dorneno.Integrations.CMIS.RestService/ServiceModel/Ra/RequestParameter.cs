namespace Dorneno.Integrations.CMIS.RestService.ServiceModel.Ra
{
    using NCMIS;
    using NCMIS.Extensions;
    using NCMIS.ObjectModel.MetaData;
    using NCMIS.Produce;
    using System;
    using System.Collections.Specialized;
    using System.ServiceModel.Web;

    /// <summary>
    /// get universal CMIS request parameter
    /// </summary>
    public class RequestParameter : IRequestParameter
    {
        /// <summary>
        /// Gets a request parameter.
        /// </summary>
        private NameValueCollection RequestParams
        {
            get
            {
                if (WebOperationContext.Current == null)
                {
                    return null;
                }
                else
                {
                    return WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters;
                }
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether all versions must be retrieved (only relevant for getContentStream)
        /// </summary>
        public bool AllVersions
        {
            get
            {
                var allVersions = false;
                
                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    allVersions = bool.Parse(this.RequestParams["allVersions"] ?? "true");
                }

                // Return
                return allVersions;
            }
        }

        /// <summary>
        /// Gets change token
        /// </summary>
        public string ChangeToken
        {
            get
            {
                return this.RequestParams["changeToken"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets check in comment
        /// </summary>
        public string CheckinComment
        {
            get
            {
                return this.RequestParams["checkinComment"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to continue on failure
        /// </summary>
        public bool ContinueOnFailure
        {
            get
            {
                var continueOnFailure = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    continueOnFailure = bool.Parse(this.RequestParams["continueOnFailure"] ?? "false");
                }

                // Return
                return continueOnFailure;
            }
        }

        /// <summary>
        /// Depth of tree/hierarchy to be returned.
        /// </summary>
        /// <value>
        /// The depth integer.
        /// </value>
        public int? Depth
        {
            get
            {
                int? depthInteger = null;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    var depth = 0;

                    if (int.TryParse(this.RequestParams["depth"], out depth))
                    {
                        depthInteger = depth;
                    }
                }

                // Return
                return depthInteger;
            }
        }

        /// <summary>
        /// Gets a filter
        /// </summary>
        public string Filter
        {
            get
            {
                return this.RequestParams["filter"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets folder Id
        /// </summary>
        public string FolderId
        {
            get
            {
                return this.RequestParams["folderId"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include Acl
        /// </summary>
        public bool IncludeAcl
        {
            get
            {
                var includeAcl = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includeAcl = bool.Parse(this.RequestParams["includeACL"] ?? "false");
                }

                // Return
                return includeAcl;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include allowable actions
        /// </summary>
        public bool IncludeAllowableActions
        {
            get
            {
                var includeAllowableActions = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includeAllowableActions = bool.Parse(this.RequestParams["includeAllowableActions"] ?? "false");
                }

                // Return
                return includeAllowableActions;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include path segment
        /// </summary>
        public bool IncludePathSegment
        {
            get
            {
                var includePathSegment = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includePathSegment = bool.Parse(this.RequestParams["includePathSegment"] ?? "false");
                }

                // Return
                return includePathSegment;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include policy Ids
        /// </summary>
        public bool IncludePolicyIds
        {
            get
            {
                var includePolicyIds = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includePolicyIds = bool.Parse(this.RequestParams["includePolicyIds"] ?? "false");
                }

                // Return
                return includePolicyIds;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include property definitions
        /// </summary>
        public bool IncludePropertyDefinitions
        {
            get
            {
                var includePropertyDefinitions = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includePropertyDefinitions = bool.Parse(this.RequestParams["includePropertyDefinitions"] ?? "false");
                }

                // Return
                return includePropertyDefinitions;
            }
        }

        /// <summary>
        /// Gets include relationships
        /// </summary>
        public IncludeRelationships IncludeRelationships
        {
            get
            {
                var includeRelationships = this.RequestParams["includeRelationships"] ?? "none";
                return (IncludeRelationships)Enum.Parse(typeof(IncludeRelationships), includeRelationships.ToPascalCase());
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to include sub relationship types
        /// </summary>
        public bool IncludeSubRelationshipTypes
        {
            get
            {
                var includeSubRelationshipTypes = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    includeSubRelationshipTypes = bool.Parse(this.RequestParams["includeSubRelationshipTypes"] ?? "false");
                }

                // Return
                return includeSubRelationshipTypes;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to check out as major version
        /// </summary>
        public bool Major
        {
            get
            {
                var major = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    major = bool.Parse(this.RequestParams["major"] ?? "false");
                }

                // Return
                return major;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to check in as major version
        /// </summary>
        public bool MajorTrue
        {
            get
            {
                var major = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    major = bool.Parse(this.RequestParams["major"] ?? "true");
                }

                // Return
                return major;
            }
        }


        /// <summary>
        /// Maximum number of items per page.
        /// </summary>
        /// <value>
        /// The max items integer.
        /// </value>
        public int? MaxItems
        {
            get
            {
                int? maxItemsInteger = null;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    var maxItems = 0;

                    if (int.TryParse(this.RequestParams["maxItems"], out maxItems))
                    {
                        maxItemsInteger = maxItems;
                    }
                }

                // Return
                return maxItemsInteger;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to retrieve only basic permissions
        /// </summary>
        public bool OnlyBasicPermissions
        {
            get
            {
                var onlyBasicPermissions = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    onlyBasicPermissions = bool.Parse(this.RequestParams["onlyBasicPermissions"] ?? "true");
                }

                // Return
                return onlyBasicPermissions;
            }
        }


        /// <summary>
        /// Gets order by
        /// </summary>
        public string OrderBy
        {
            get
            {
                return this.RequestParams["orderBy"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets a boolean value indicating whether to overwrite flag
        /// </summary>
        public bool OverwriteFlag
        {
            get
            {
                var overwriteFlag = false;

                // Properties
                //------------------------------------------------------
                if (this.RequestParams != null)
                {
                    overwriteFlag = bool.Parse(this.RequestParams["overwriteFlag"] ?? "true");
                }

                // Return
                return overwriteFlag;
            }
        }


        /// <summary>
        /// Gets relationship direction
        /// </summary>
        public RelationshipDirection RelationshipDirection
        {
            get
            {
                var relationshipDirection = this.RequestParams["relationshipDirection"] ?? "source";

                return (RelationshipDirection)Enum.Parse(typeof(RelationshipDirection), relationshipDirection.ToPascalCase());
            }
        }

        /// <summary>
        /// Gets rendition filter
        /// </summary>
        public string RenditionFilter
        {
            get
            {
                return this.RequestParams["renditionFilter"] ?? "cmis:none";
            }
        }

        /// <summary>
        /// Gets skip count
        /// </summary>
        public int SkipCount
        {
            get
            {
                var skipCount = 0;

                int.TryParse(this.RequestParams["skipCount"] ?? "0", out skipCount);

                return skipCount;
            }
        }

        /// <summary>
        /// Gets source folder Id
        /// </summary>
        public string SourceFolderId
        {
            get
            {
                return this.RequestParams["sourceFolderId"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets streamId
        /// </summary>
        public string StreamId
        {
            get
            {
                return this.RequestParams["streamId"] ?? "";
            }
        }

        /// <summary>
        /// Gets target folder Id
        /// </summary>
        public string TargetFolderId
        {
            get
            {
                return this.RequestParams["targetFolderId"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets type Id
        /// </summary>
        public string TypeId
        {
            get
            {
                return this.RequestParams["typeId"] ?? string.Empty;
            }
        }

        /// <summary>
        /// Gets unfile objects
        /// </summary>
        public UnfileObjects UnfileObjects
        {
            get
            {
                var unfileObjects = this.RequestParams["unfileObjects"] ?? "delete";

                return (UnfileObjects)Enum.Parse(typeof(UnfileObjects), unfileObjects.ToPascalCase());
            }
        }

        /// <summary>
        /// Gets versioning state
        /// </summary>
        public VersioningState VersioningState
        {
            get
            {
                var versioningState = this.RequestParams["versioningState"] ?? "major";

                return (VersioningState)Enum.Parse(typeof(VersioningState), versioningState.ToPascalCase());
            }
        }
    }
}
