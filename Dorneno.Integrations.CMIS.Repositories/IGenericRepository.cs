namespace Dorneno.Integrations.CMIS.Repositories
{
    using ConnectWrapper.ConnectEntityService;
    using Dorneno.Integrations.CMIS.Dtos;
    using System.Collections.Generic;
    /// <summary>
    /// Interface of Generic Methods
    /// </summary>
    public interface IGenericRepository
    {
        /// <summary>
        /// Get all entities
        /// </summary>
        /// <returns>returns entity material.</returns>
        EntityDefintions GetCollections();

        /// <summary>
        /// Get entity
        /// </summary>
        /// <param name="entityType">entity type</param>
        /// <returns>returns list of entity.</returns>
        List<EntityDefintion> GetCollections(string entityType);

        /// <summary>
        /// Gets the entity type.
        /// </summary>
        /// <param name="identifier">The identifier.</param>
        /// <returns>Entity Type</returns>
        EntityDefintion GetEntityType(string identifier);

        /// <summary>
        /// link entities.
        /// </summary>
        /// <param name="sEntity">source entity.</param>
        /// <param name="dEntity">destination entity.</param>
        /// <returns>linked status</returns>
        bool LinkEntities(Entity sEntity, Entity dEntity);
    }
}
