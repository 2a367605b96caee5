namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using Dorneno.Integrations.CMIS.Extension;
    /// <summary>
    /// Case link to address
    /// </summary>
    public interface IAddressRepository
    {
        /// <summary>
        /// Links to citizen.
        /// </summary>
        /// <param name="caseEntity">The case entity.</param>
        /// <param name="citizenEntity">The citizen entity.</param>
        /// <returns>Success or Faliure.</returns>
        bool LinkToCitizen(Case caseEntity, Citizen citizenEntity);

        /// <summary>
        /// Links to company.
        /// </summary>
        /// <param name="caseEntity">The case entity.</param>
        /// <param name="companyEntity">The company entity.</param>
        /// <returns>Success or Faliure.</returns>
        bool LinkToCompany(Case caseEntity, ConnectWrapper.ConnectEntityService.CompanyNHR companyEntity);

        /// <summary>
        /// Gets the address entity.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Entity Citizen or Company.</returns>
        InitiatorTypeEnum GetCitizen(ref Entity entity);

        /// <summary>
        /// Links to address.
        /// </summary>
        /// <param name="linkEntity">The link entit.</param>
        /// <param name="eBookTypeEnum">The e book type enum.</param>
        /// <param name="identifier">The identifier.</param>
        void LinkToAddress(ConnectWrapper.ConnectEntityService.Entity linkEntity, InitiatorTypeEnum eBookTypeEnum, string identifier);
    }
}
