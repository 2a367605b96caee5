/*
 * Exposes repository and type metadata by asking the web-service repository clients held in the
 * per-user ApplicationContext. RepositoryExtension converts each answer to an NCMIS type.
 * Construction initializes DornenoFactory before any lookup can run. Each lookup resolves the
 * caller through ProviderHelper, so it needs a current HTTP request with a usable Authorization
 * header. Type ids that arrive with underscores are turned into colon form before they are sent to
 * the service.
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
    public class DornenoRepositoryProvider : RepositoryProviderBase
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(DornenoRepositoryProvider));

        public DornenoRepositoryProvider() : base()
        {
            // Initialize the Dorneno 
            DornenoFactory.Initialize();
        }

        public override RepositoryEntry[] GetRepositories()
        {
            var entries = new List<RepositoryEntry>();

            Logger.Debug("RepositoryService - GetRepositories: Start");
            // Adds one entry per repository service in the context, in enumeration order; with no
            // services the result is an empty array.
            foreach (var repositoryService in ProviderHelper.ApplicationContext.WSServices.GetWSRepositoryServices())
            {
                // Each client serves a single repository, so no id is passed; null is its only
                // argument.
                cmisRepositoryEntryType cmisRepositoryEntryType = repositoryService.GetRepository(null);
                entries.Add(RepositoryExtension.ToNCMISEntity(cmisRepositoryEntryType));
            }
            Logger.Debug("RepositoryService - GetRepositories: End");
          
            return entries.ToArray();
        }

        public override RepositoryEntry GetRepository(string repositoryId)
        {
            return RepositoryExtension.ToNCMISEntity(
                ProviderHelper.ApplicationContext.WSServices.GetWSRepositoryService(repositoryId)
                .GetRepository(null));
        }

        public override RepositoryInfo GetRepositoryInfo(string repositoryId)
        {
            List<RepositoryInfo> repositoryInfo = new List<RepositoryInfo>();
            return RepositoryExtension.ToNCMISEntity(
                ProviderHelper.ApplicationContext.WSServices.GetWSRepositoryService(repositoryId)
                .GetRepositoryInfo(null));            
        }

        public override TypeDefinitionList GetTypeChildren(string repositoryId, string typeId, bool includePropertyDefinitions, int? maxItems, int skipCount)
        {
            cmisTypeDefinitionListType cmisTypeDefinitionListType = new cmisTypeDefinitionListType();
            if (typeId != null)
            {
                // Every underscore is replaced, so 'cmis_document' becomes 'cmis:document'. A null
                // typeId skips the mapping and is sent as null.
                typeId = typeId.Replace("_", ":");
            }

            // maxItems, skipCount and includePropertyDefinitions are not forwarded, so the service
            // sees only the mapped typeId.
            return RepositoryExtension.ToNCMISEntity(ProviderHelper.ApplicationContext.WSServices.GetWSRepositoryService(repositoryId)
                .GetTypeChildren(typeId));
        }

        public override TypeDefinition GetTypeDefinition(string repositoryId, string typeId)
        {
            cmisTypeDefinitionType cmisTypeDefinitionType = new cmisTypeDefinitionType();
            if (typeId != null)
            {
                // Uses the same mapping as GetTypeChildren, so an underscore that belongs to the
                // id itself is rewritten too: 'my_type' becomes 'my:type'.
                typeId = typeId.Replace("_", ":");
            }

            return RepositoryExtension.ToNCMISEntity(
                ProviderHelper.ApplicationContext.WSServices.GetWSRepositoryService(repositoryId)
                .GetTypeDefinition(typeId, null));
        }
    }
}
