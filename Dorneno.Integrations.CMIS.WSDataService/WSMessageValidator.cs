using System;
using log4net;
using BusinessExceptions;
using Dorneno.Integrations.CMIS.CMISSVCLibrary;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    /// <summary>
    /// This class used to validate CMIS request messages
    /// </summary>
    public class WSMessageValidator
    {

        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSMessageValidator));

        /// <summary>
        /// Used to validate repository id 
        /// </summary>
        /// <param name="id">zsdms repository id</param>
        /// <returns>void</returns>
        public static void ValidateRepositoryId(string id)
        {
            if (string.CompareOrdinal(id, "zsdmsRepository") != 0 &&
                string.CompareOrdinal(id, "defaultRepository") != 0)
                throw new CmisBusinessException("VE10103");
        }

        /// <summary>
        /// This method validates the given date.
        /// </summary>
        /// <param name="dateValue">date value</param>
        /// <returns>void.</returns>
        public static void ValidateDate(string dateValue)
        {
            DateTime val = DateTime.Now;
            string[] dateFormats = new string[] { "yyyyMMddHHmmss" };
            if (!DateTime.TryParseExact(dateValue, dateFormats, new System.Globalization.CultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out val))
                throw new CmisBusinessException("VE102106");
        }

        /// <summary>
        /// This method is used to validate mandatory parameter required for invoking any operation.
        /// </summary>
        /// <param name="value"></param>
        public static void ValidateMandatoryField(string value, string param)
        {
            if (String.IsNullOrWhiteSpace(value))
                throw new CmisBusinessException("VE10102", param);
        }

        /// <summary>
        /// This method is used to validate the mandatory properties passed in CMIS message
        /// </summary>
        /// <param name="value">value of the mandatory property</param>
        /// <param name="param">display name of the property</param>
        public static void ValidateProperty(string value, string param)
        {
            if (String.IsNullOrWhiteSpace(value))
                throw new CmisBusinessException("VE10106", param);
        }

        /// <summary>
        /// This method used to validate objectypeId with parentId 
        /// </summary>
        /// <param name="parentType">specify parent id</param>
        /// <param name="objectType">specify objecttype id to validate </param>
        /// <param name="repositoryId">specify repository id to access typedefiniton.</param>
        public static void ValidateObjectTypeId(string parentType, string objectType, string repositoryId)
        {
            Logger.Debug("ValidateObjectTypeId: Start");

            Logger.DebugFormat("Object Type Id: {0}", objectType);

            Logger.DebugFormat("Parent Type Id: {0}", parentType);

            IWSRepositoryService wsRepositoryService = new WSDefaultRepositoryService(new WSZsdmsRepositoryService());
            if (repositoryId != null && repositoryId == "zsdmsRepository")
                wsRepositoryService = new WSZsdmsRepositoryService();

            cmisTypeDefinitionType objtype = wsRepositoryService.GetTypeDefinition(objectType, null);

            if (parentType != null)
                switch (parentType)
                {
                    case "zsdms:edc":
                        if (objtype.baseId != enumBaseObjectTypeIds.cmisDocument)
                            throw new CmisBusinessException("VE10201");
                        break;
                    case "zsdms:zaakFolder":
                    case "zsdms:zaaktype":
                    case "zsdms:zaken":
                    case "join:root":
                    case "join:vergadering":
                    case "join:dossier":
                        if (objtype.baseId != enumBaseObjectTypeIds.cmisFolder)
                            throw new CmisBusinessException("VE10202");
                        break;
                }

        }
    }
}
