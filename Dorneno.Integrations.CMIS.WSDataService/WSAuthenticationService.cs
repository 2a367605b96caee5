/*
 * Checks that the caller can reach the case repository: a user counts as valid when fetching the
 * collection identifiers returns any non-null result, and not valid when it returns null.
 */
using System;
using log4net;
using Dorneno.Integrations.CMIS.Repositories;
using BusinessExceptions;

namespace Dorneno.Integrations.CMIS.WSDataService
{
    public class WSAuthenticationService: IWSAuthenticationService
    {
        private static readonly ILog Logger = LogManager.GetLogger(typeof(WSAuthenticationService));
        private readonly IRepositoryFactory repositoryFactory = null;

        public WSAuthenticationService(IRepositoryFactory repositoryFactory)
        {
            this.repositoryFactory = repositoryFactory;
        }

        public bool IsValidUser()
        {
            bool response = false;
            Logger.Debug("IsValidUser : Start");
            try
            {
                if (repositoryFactory.CaseRepository.GetCollectionIdentifiers() != null)
                {
                    response = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                // Any repository failure is logged and surfaced as a business exception with code
                // BE10101, so a failed call never comes back as false.
                throw new CmisBusinessException("BE10101");
            }
            Logger.Debug("IsValidUser : End");
            return response;
        }
    }
}
