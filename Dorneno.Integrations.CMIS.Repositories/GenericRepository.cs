/*
 * Fetches the collection definitions from the service as an XML string, deserializes it into
 * EntityDefintions, and answers queries over that list; it also links two entities. Every
 * GetCollections or GetEntityType call fetches and parses the XML again, with nothing cached
 * between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;

using log4net;
using ConnectWrapper.ConnectEntityService;
using Dorneno.Integrations.DornenoConnect;
using Dorneno.Integrations.Configuration;
using Dorneno.Integrations.CMIS.Dtos;

namespace Dorneno.Integrations.CMIS.Repositories
{
    public class GenericRepository : IGenericRepository
    {
        #region Declaration/Initialization

        private static readonly ILog Logger = LogManager.GetLogger(typeof(MeetingsRepository));

        private readonly IConnectEntityService ConnectService;

        public GenericRepository(IConnectEntityService connectService)
        {
            ConnectService = connectService;
        }


        #endregion

        #region Methods

        /// <summary>
        /// Deserializes the whole string into EntityDefintions. Malformed XML makes XmlSerializer
        /// throw InvalidOperationException, and a null string makes the StringReader constructor
        /// throw.
        /// </summary>
        private EntityDefintions DeSerializeResponse(string entitiesCollection)
        {
            EntityDefintions entityCollection = null;
            XmlSerializer serializer = new XmlSerializer(typeof(EntityDefintions));
            using (StringReader reader = new StringReader(entitiesCollection))
            {
                entityCollection = (EntityDefintions)serializer.Deserialize(reader);
                reader.Close();
            }
            return entityCollection;
        }

        public EntityDefintions GetCollections()
        {
            Logger.DebugFormat("Get EntitiesCollection : Start");            
            var entityCollectionsStr = ConnectService.GetCollections();
            var entityCollection = DeSerializeResponse(entityCollectionsStr);
            Logger.DebugFormat("Get EntitiesCollection: End");
            return entityCollection;
        }

        /// <summary>
        /// Copies the definition list, then removes every entry whose EntityType differs under
        /// ordinal, case-sensitive string comparison, so "document" does not match "DOCUMENT".
        /// </summary>
        public List<EntityDefintion> GetCollections(string entityType)
        {
            
            List<EntityDefintion> entityByType = GetCollections().EntityTypeCollection.ToList();

            entityByType.RemoveAll(m => m.EntityType != entityType);

            return entityByType;
        }

        /// <summary>
        /// Matches CollectionIdentifier ignoring case and returns the first match, or null when
        /// none matches.
        /// </summary>
        public EntityDefintion GetEntityType(string identifier)
        {
            return GetCollections().EntityTypeCollection.ToList().FirstOrDefault(m => m.CollectionIdentifier.Equals(identifier, StringComparison.InvariantCultureIgnoreCase));
        }

        /// <summary>
        /// Both entities must be non-null, since their runtime type names are logged before the
        /// service call. The service's result is returned unchanged.
        /// </summary>
        public bool LinkEntities(Entity sEntity, Entity dEntity)
        {
            Logger.Debug("LinkToDocument : Start");
            Logger.Debug("Entities - 1. " + sEntity.GetType().Name + " 2." + dEntity.GetType().Name);
            bool result = ConnectService.LinkEntity(sEntity, dEntity);
            Logger.Debug("LinkToDocument : End");
            return result;

        }
        #endregion
    }
}
