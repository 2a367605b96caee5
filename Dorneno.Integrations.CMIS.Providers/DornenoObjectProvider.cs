/*
 * Serves CMIS object operations by forwarding each call to the web-service object client for the
 * requested repository. ObjectTypeExtension converts values between NCMIS types and the service's
 * types in both directions. Every forwarding method first reads ProviderHelper.ApplicationContext.
 * That property resolves the caller from the request's Authorization header and builds or reuses a
 * cached context, so these methods work only inside an HTTP request. Filters, ACL flags and
 * similar arguments exist to match the NCMIS signatures, and the service receives null in their
 * place.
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
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoObjectProvider : ObjectProviderBase
    {
        public DornenoObjectProvider() : base()
        {
        }

        public override CmisObject CreateDocument(string repositoryId, CmisProperties properties, string folderId,
            ContentStream contentStream, VersioningState versioningState, string[] policies, AccessControlList addACEs, AccessControlList removeACEs)
        {
            string objectId = string.Empty;
            if (folderId?.ToUpperInvariant().Contains("CASE") == true)
            {
            }

            List<cmisProperty> propertyCollection = new List<cmisProperty>();
            return null;         
        }

        public override string CreateDocumentFromSource(string repositoryId, string sourceId, CmisProperties properties, string folderId,
            VersioningState? versioningState, string[] policies, AccessControlList addACEs, AccessControlList removeACEs)
        {
            return "Document 4711";
        }

        public override CmisObject CreateFolder(string repositoryId, CmisProperties properties, string folderId, string[] policies, AccessControlList addACEs, AccessControlList removeACEs)
        {
            return null;
        }

        public override string CreateRelationship(string repositoryId, CmisProperties properties, string[] policies, AccessControlList addACEs, AccessControlList removeACEs)
        {
            return "Relationship 4711";
        }

        public override CmisObject GetObject(string repositoryId, string objectId, string filter, bool includeAllowableActions,
            IncludeRelationships includeRelationships, string renditionFilter, bool includePolicyIds, bool includeAcl)
        {
            // Only objectId reaches the service. The filter, allowable-actions, relationship,
            // rendition, policy and ACL arguments have no effect on the returned object.
            return ObjectTypeExtension.ToNCMISEntity(ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId).GetObject(objectId, null));
        }

        public override CmisObject GetObjectByPath(string repositoryId, string path, string filter, bool? includeAllowableActions,
            IncludeRelationships? includeRelationships,
            string renditionFilter, bool? includePolicyIds, bool? includeACL)
        {
            // The path is passed through unchanged, so the service alone interprets it; the other
            // query arguments are not forwarded.
            return ObjectTypeExtension.ToNCMISEntity(ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId).GetObjectByPath(path, null));
        }

        public override ContentStream GetContentStream(string repositoryId, string objectId, string streamId)
        {
            // streamId is forwarded as given, and the three remaining service arguments are passed
            // as null.
            return ObjectTypeExtension.ToNCMISEntity(ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId).GetContentStream(objectId, streamId, null, null, null));
        }

        public override TokenedCmisObjectId UpdateProperties(string repositoryId, string objectId, CmisProperties properties, string changeToken)
        {
            // objectId and changeToken are passed by reference, so the service can replace them.
            // Only objectId, as it stands after the call, is copied into the returned
            // TokenedCmisObjectId.
            ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId).UpdateProperties(ref objectId, ref changeToken, ObjectTypeExtension.ToWSCMISEntity(properties));
            return new TokenedCmisObjectId() { ObjectId = objectId };
        }

        public override void DeleteObject(string repositoryId, string objectId, bool allVersions)
        {
            // allVersions is forwarded unchanged, so the service decides how much of the object is
            // removed.
            ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId).DeleteObject(objectId, allVersions);
        }

        public override TokenedDocumentId SetContentStream(string repositoryId, string documentId, ContentStream contentStream,
            bool? overwriteFlag, string changeToken)
        {
            var _return = new TokenedDocumentId();
            // documentId is passed by reference and read back afterwards, so an id changed by the
            // service is what the caller receives. overwriteFlag and changeToken are not
            // forwarded.
            ProviderHelper.ApplicationContext.WSServices.GetWSObjectService(repositoryId)
                .SetContentStream(ref documentId, ObjectTypeExtension.ToWSCMISEntity(contentStream));
            _return.DocumentId = documentId;
            return _return;
        }
    }
}
