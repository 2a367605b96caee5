/*
 * Serves CMIS versioning requests. Only GetAllVersions reaches the back end, through the
 * web-service versioning service. Check-out, check-in and the latest-version lookups return null,
 * and CancelCheckOut does nothing.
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
using BusinessExceptions;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoVersioningProvider : VersioningProviderBase
    {
        public DornenoVersioningProvider() : base()
        {
            // Initialize the Dorneno 
            DornenoFactory.Initialize();
        }

        public override CopyFlaggedDocumentId CheckOut(string repositoryId, string documentId)
        {
            // Nothing is checked out, and the caller gets null rather than a copy id.
            return null;
        }

        public override void CancelCheckOut(string repositoryId, string documentId)
        {
        }

        public override string CheckIn(string repositoryId, string documentId, bool? major, CmisProperties properties, ContentStream contentStream,
            string checkinComment, string[] policies, AccessControlList addACEs, AccessControlList removeACEs)
        {
            // No new version is stored and no id is returned; the properties and content are
            // ignored.
            return null;
        }

        public override CmisObject GetObjectOfLatestVersion(string repositoryId, string objectId, bool major, string filter, bool includeAllowableActions,
            IncludeRelationships includeRelationships, string renditionFilter, bool includePolicyIds, bool includeAcl)
        {
            // Returns null for any object id.
            return null;
        }

        public override CmisProperties GetPropertiesOfLatestVersion(string repositoryId, string objectId, bool major, string filter)
        {
            return null;
        }

        public override CmisObject[] GetAllVersions(string repositoryId, string objectId, string filter, bool includeAllowableActions)
        {
            // Unlike navigation, this service is not chosen per repository. The repository id
            // travels as an argument, and only it and the object id reach the service.
            cmisObjectType[] objs = ProviderHelper.ApplicationContext.WSServices.WSVersioningService.GetAllVersions(repositoryId, objectId);
            List<CmisObject> cmisObjects = new List<CmisObject>();
            // Each web-service object is converted to an NCMIS object, in the order the service
            // returned them.
            cmisObjects.AddRange(objs.ToList().Select(c => c.ToNCMISEntity()));
            return cmisObjects.ToArray();
        }
    }
}
