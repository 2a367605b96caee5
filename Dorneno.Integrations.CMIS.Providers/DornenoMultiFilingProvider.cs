/*
 * Checks multi-filing requests against the kinds of object involved. Adding an object to a folder
 * is accepted only when the prefix read from the object id marks a document and the prefix read
 * from the folder id marks a case. Removing an object requires a document. Unfiled objects come
 * straight from DornenoFactory, with no repository lookup. A failed check throws
 * CmisBusinessException with code VE10101 and two arguments: the expected kind and the prefix
 * actually found.
 */
using BusinessExceptions;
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
using System.ComponentModel.Composition;
using System.Configuration.Provider;
using System.Runtime.ExceptionServices;
using System.ServiceModel;

namespace Dorneno.Integrations.CMIS.Providers
{
    public class DornenoMultiFilingProvider : MultiFilingProviderBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DornenoMultiFilingProvider));

        public override void AddObjectToFolder(string repositoryId, string objectId, string folderId, bool allVersions)
        {
            string objectPrefix = string.Empty;
            // The same out variable is reused for the folder prefix below, so the document check
            // must read it before the second call overwrites it.
            Utility.GetIdentifierFromObject(objectId, out objectPrefix);
            if (!Utility.IsDocument(objectPrefix))
            {
                throw new CmisBusinessException("VE10101", new object[] { "DOCUMENT", objectPrefix });
            }

            Utility.GetIdentifierFromObject(folderId, out objectPrefix);
            if (!Utility.IsCase(objectPrefix))
            {
                throw new CmisBusinessException("VE10101", new object[] { "CASE", objectPrefix });
            }
        }

        public override CmisObjectList GetUnfiled(string repositoryId)
        {
            // repositoryId is not consulted, so every repository receives the same factory list.
            return DornenoFactory.CreateCmisUnfiledObjectList();
        }

        public override void RemoveObjectFromFolder(string repositoryId, string objectId, string folderId)
        {
            string objectPrefix = string.Empty;
            Utility.GetIdentifierFromObject(objectId, out objectPrefix);
            if (!Utility.IsDocument(objectPrefix))
            {
                throw new CmisBusinessException("VE10101", new object[] { "DOCUMENT", objectPrefix });
            }

            Utility.GetIdentifierFromObject(folderId, out objectPrefix);
        }
    }
}
