namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using System.Collections.Generic;

    /// <summary>
    /// Contains operations to perform case type entity
    /// </summary>
    public interface ICaseTypeRepository
    {
        /// <summary>
        /// Gets the types of all case.
        /// </summary>
        /// <param name="collectionIdentifier">The collection identifier.</param>
        /// <returns>All Case Types.</returns>
        IEnumerable<CaseType> GetAll(string collectionIdentifier);

        /// <summary>
        /// Creates the casetype.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Create case type request.</returns>
        CaseType Insert(Entity entity);

        /// <summary>
        /// Gets the type of the specified case.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <param name="collectionIdentifier">The collection identifier.</param>
        /// <returns>Case Type.</returns>
        CaseType Get(string identifier, string collectionIdentifier);

        /// <summary>
        /// Method to delete entity.
        /// </summary>
        /// <param name="identifier">Id to identify Case Type.</param>
        /// <returns>true(success) or false(faliure).</returns>
        bool Delete(string identifier);

        /// <summary>
        /// Gets all Types of case.
        /// </summary>
        /// <param name="collectionIdentifier">The collection identifier.</param>
        /// <param name="maxItems">The maximum items.</param>
        /// <param name="skipCount">The skip count.</param>
        /// <returns>Case Types.</returns>
        IEnumerable<CaseType> GetAll(string collectionIdentifier, int maxItems, int skipCount);

        /// <summary>
        /// Updates the specified case type.
        /// </summary>
        /// <param name="entity">The entity.</param>
        /// <returns>Updated Cast Type.</returns>
        CaseType Update(CaseType entity);

        /// <summary>
        /// Gets the case types using filter.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <returns>Case Types.</returns>
        CaseType[] GetCaseTypesUsingFilter(Filter filter);

        /// <summary>
        /// Gets the content changes.
        /// </summary>
        /// <param name="repositoryId">The repository identifier.</param>
        /// <param name="changeToken">The change token.</param>
        /// <returns>Returns Case Types</returns>
        List<CaseType> GetContentChanges(string repositoryId, string changeToken);

        /// <summary>
        /// Checks if child data exist or not.
        /// </summary>
        /// <param name="identifier">case type identifier.</param>
        /// <returns>true/false</returns>
        bool ChildExists(string identifier);
    }
}
