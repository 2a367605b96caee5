/*
 * Answers CMIS navigation requests. GetChildren and GetFolderTree pass the request to the
 * navigation web service chosen by the repository id and convert its answer to NCMIS entities. The
 * other operations never reach the back end: they return empty objects built by DornenoFactory, or
 * null.
 */
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Extension;
using static Dorneno.Integrations.Configuration.AppSettingManager;
using Dorneno.Integrations.DornenoConnect;
using log4net;
using NCMIS;
using NCMIS.AccessControl;
using NCMIS.ObjectModel;
using NCMIS.ObjectModel.MetaData;
using NCMIS.Produce;
using NCMIS.Provider;
using NCMISExtension;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoNavigationProvider : NavigationProviderBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DornenoNavigationProvider));

        /// <summary>
        /// DornenoFactory.Initialize prepares nothing, because the factory builds each empty answer
        /// when it is asked for.
        /// </summary>
        public DornenoNavigationProvider()
        {
            DornenoFactory.Initialize();
        }

        public override PathedCmisObjectContainer[] GetDescendants(string repositoryId, string folderId, int? depth, string filter, IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includePathSegment)
        {
            // Depth, filter and the other options are not used; the answer is always one container
            // holding an object with an empty property list.
            PathedCmisObjectContainer _return = DornenoFactory.CreatePathedCmisObjectContainer();
            return new[] { _return };
        }

        public override PathedCmisObjectList GetChildren(string repositoryId, string folderId, int? maxItems, int skipCount, string orderBy, string filter,
            IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includePathSegment)
        {          
                // maxItems and skipCount reach the service as strings. A null maxItems becomes the
                // empty string through Nullable ToString, so 10 becomes "10" and no value becomes
                // "".
                return NavigationTypeExtensions.ToNCMISEntity(
                    ProviderHelper.ApplicationContext.WSServices.GetWSNavigationService(repositoryId)
                    .GetChildren(folderId, filter, maxItems.ToString(), skipCount.ToString()));
        }

        public override PathedCmisObjectContainer[] GetFolderTree(string repositoryId, string folderId, int? depth, 
            string filter, IncludeRelationships includeRelationships,
            string renditionFilter, bool includeAllowableActions, bool includePathSegment)
        {
            // Depth is not forwarded: the service gets the folder id and null. Its single root
            // container is then converted and wrapped in a one-element array.
            cmisObjectInFolderContainerType cmisObjectInFolderContainerType = ProviderHelper.ApplicationContext.WSServices.GetWSNavigationService(repositoryId).GetFolderTree(folderId, null);
            return new List<PathedCmisObjectContainer>() { NavigationTypeExtensions.ToNCMISEntity(cmisObjectInFolderContainerType) }.ToArray();
        }

        public override CmisObject GetFolderParent(string repositoryId, string folderId, string filter)
        {
            // Returns an object with no properties instead of looking up the parent.
            return DornenoFactory.CreateCmisObject();
        }

        public override PathedCmisObject[] GetObjectParents(string repositoryId, string objectId, string filter,
            IncludeRelationships includeRelationships, string renditionFilter, bool includeAllowableActions, bool includeRelativePathSegment)
        {
            // No parents are looked up, and callers get null rather than an empty array.
            return null;
        }

        public override CmisObjectList GetCheckedoutDocs(string repositoryId, string folderId, string filter, string orderBy, bool includeAllowableActions, IncludeRelationships includeRelationships, string renditionFilter, int? maxItems, int skipCount)
        {
            // Gives an empty list with NumItems 0 and HasMoreItems false, whatever folder or
            // paging is asked for.
            return DornenoFactory.CreateCmisCheckedOutObjectList();
        }
    }
}
