/*
 * Declares, as an abstract provider, the CMIS navigation operations that a concrete provider must
 * implement: a folder's children, its descendants or folder tree down to a depth, a folder's
 * parent, an object's parents, and the checked-out documents. Each operation takes the repository
 * id and the usual CMIS options: a property filter, relationship inclusion, a rendition filter,
 * allowable actions and path segments. The listing operations also take paging values, maxItems
 * and skipCount.
 */
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Common;
using Dorneno.Integrations.CMIS.Extension;
using log4net;
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.Provider;
using NCMISExtension;
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Runtime.ExceptionServices;
using System.Web.Configuration;
using cmisTypeCmisObject = Dorneno.Integrations.CMIS.CMISSVCLibrary.cmisObjectType;

namespace NCMIS.Provider
{
    public abstract class NavigationProviderBase : ProviderBase
    {
        public abstract PathedCmisObjectList GetChildren(string repositoryId, string folderId, int? maxItems, int skipCount, string orderBy, string filter, IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includePathSegment);

        /// <summary>
        /// Returns containers rather than flat objects so that each result can carry its own nested
        /// children, down to the requested depth.
        /// </summary>
        public abstract PathedCmisObjectContainer[] GetDescendants(string repositoryId, string folderId, int? depth, string filter, IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includePathSegment);

        public abstract PathedCmisObjectContainer[] GetFolderTree(string repositoryId, string folderId, int? depth, string filter, IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includePathSegment);

        public abstract CmisObject GetFolderParent(string repositoryId, string folderId, string filter);

        /// <summary>
        /// An object can be filed in several folders, so its parents come back as an array; each
        /// entry carries its relative path segment when includeRelativePathSegment is set.
        /// </summary>
        public abstract PathedCmisObject[] GetObjectParents(string repositoryId, string objectId, string filter, IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includeRelativePathSegment);

        /// <summary>
        /// Unlike the other listings, this one takes orderBy and paging values after the rendition
        /// options, so callers must watch the parameter order.
        /// </summary>
        public abstract CmisObjectList GetCheckedoutDocs(string repositoryId, string folderId, string filter, string orderBy, bool includeAllowableActions, IncludeRelationships includeRelationships, string renditionFilter, int? maxItems, int skipCount);
    }
}
