using System;
using System.Collections.Generic;
using System.Linq;
using log4net;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;
using Dorneno.Integrations.CMIS.Repositories;
using Dorneno.Integrations.CMIS.Extension;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.Configuration;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// provides services for repository specific information like CmisTypeDefinitions.
    /// </summary>
    public abstract class WSRepositoryService : IWSRepositoryService
    {
        //create obj for logger 
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSRepositoryService));

        private IEnumerable<cmisTypeDefinitionType> objectTypes;

        public abstract cmisRepositoryEntryType GetRepository(cmisExtensionType extension);

        public abstract IEnumerable<cmisTypeDefinitionType> GetObjectTypes();

        public abstract cmisRepositoryInfoType GetRepositoryInfo(cmisExtensionType extension);

        private IEnumerable<cmisTypeDefinitionType> ObjectTypes
        {
            get
            {
                return objectTypes ?? (objectTypes = GetObjectTypes());
            }
        }
        
        /// <summary> 
        /// This method is used to get the type Definition based on the specified object typeId.
        /// </summary>
        /// <param name="typeId">required</param>
        public cmisTypeDefinitionType GetTypeDefinition(string typeId, cmisExtensionType extension)
        {
            WSMessageValidator.ValidateMandatoryField(typeId, "typeId");
            var type = ObjectTypes.FirstOrDefault(x => x.id == typeId);

            if (type == null)
                throw new CmisBusinessException("VE10205");

            return type;
        }

        /// <summary> 
        /// This method is used to get children of a type Definition.
        /// </summary>
        /// <param name="typeId">may be provided to specify that we are interested in children of a specific type.</param>
        public virtual cmisTypeDefinitionListType GetTypeChildren(string typeId)
        {
            Logger.Debug("GetTypeChildren :Start");

            cmisTypeDefinitionListType assignedTypeList;

            if (!string.IsNullOrWhiteSpace(typeId))
            {
                var typeList = ObjectTypes.Where(type => type.parentId == typeId).ToList();

                assignedTypeList = new cmisTypeDefinitionListType
                {
                    types = typeList.ToArray(),
                    hasMoreItems = false,
                    numItems = typeList.Count.ToString()
                };
            }
            else
            {
                assignedTypeList = new cmisTypeDefinitionListType
                {
                    types = ObjectTypes.ToArray(),
                    hasMoreItems = false,
                    numItems = objectTypes.Count().ToString()
                };
            }

            Logger.Debug("GetTypeChildren :End");

            return assignedTypeList;
        }
    }
}
