// Stand-in for the Connect server: the IEntityService operations the repositories call, over an in-memory store
// seeded from seed.xml.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using ConnectWrapper.ConnectEntityService;
using File = ConnectWrapper.ConnectEntityService.File;

namespace Stubs.Connect
{
    /// <summary>
    /// The part of the Connect contract that the repositories call (same contract name, namespace and actions).
    /// </summary>
    [ServiceContract(Name = "IEntityService", Namespace = "www.dorneno.com/services")]
    public interface IEntityServiceStandIn
    {
        [OperationContract] DataTable GetCollectionIdentifiers(string sEntityType);
        [OperationContract] string GetCollections();
        [OperationContract] Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] Document[] GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier);
        [OperationContract] CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] Meeting GetMeeting(string sIdentifier);
        [OperationContract] Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] Folder GetFolder(string sIdentifier);
        [OperationContract] Folder[] GetFoldersFromCollection(string sCollectionIdentifier, Filter filter);
        [OperationContract] Entity Insert(Entity ent);
        [OperationContract] Entity Update(Entity ent);
        [OperationContract] bool Delete(Entity ent);
        [OperationContract] bool LinkEntity(Entity ent1, Entity ent2);
        [OperationContract] bool UnlinkEntity(Entity ent1, Entity ent2);
        [OperationContract] Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier);
        [OperationContract] Entity[] GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter);
        [OperationContract] Entity[] GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter);
        [OperationContract] Dictionary<Entity, File[]> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier);
        [OperationContract] File GetFile(string sIdentifier);
        [OperationContract] File InsertFile(File ent);
        [OperationContract] File UpdateFile(File ent);
        [OperationContract] bool DeleteFile(File ent);
        [OperationContract] FileMessage UploadFile(FileMessage request);
        [OperationContract] Stream DownloadFile(File ent);
        [OperationContract] Stream DownloadFileVersionByEntity(File ent, FileVersion version);
        [OperationContract] Entity CheckOut(Entity ent);
        [OperationContract] Entity CheckIn(Entity ent);
    }

    [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Single, IncludeExceptionDetailInFaults = true)]
    public class EntityService : IEntityServiceStandIn
    {
        private static readonly CultureInfo Invariant = CultureInfo.InvariantCulture;
        private readonly List<XElement> collections = new List<XElement>();
        private readonly List<Entity> entities = new List<Entity>();
        private readonly List<(string A, string B, EntityRelationType Type)> links = new List<(string, string, EntityRelationType)>();
        private readonly Dictionary<string, byte[]> contents = new Dictionary<string, byte[]>();
        private int lastId;

        internal readonly Dictionary<string, string> Users = new Dictionary<string, string>();
        internal readonly string SystemPassword;

        public EntityService(XElement seed)
        {
            SystemPassword = (string)seed.Attribute("SystemPassword");
            var seededLinks = new List<(Entity, string)>();
            foreach (var element in seed.Elements())
            {
                switch (element.Name.LocalName)
                {
                    case "User":
                        Users[(string)element.Attribute("Name")] = (string)element.Attribute("Password");
                        break;
                    case "Collection":
                        collections.Add(element);
                        break;
                    default:
                        seededLinks.Add((Seed(element), (string)element.Attribute("Links") ?? string.Empty));
                        break;
                }
            }

            foreach (var (entity, ids) in seededLinks)
            {
                foreach (var id in ids.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    Link(entity, entities.Single(e => e.DornenoUniqueID == id), EntityRelationType.Default);
                }
            }
        }

        public DataTable GetCollectionIdentifiers(string sEntityType)
        {
            var table = new DataTable("CollectionIdentifiers");
            table.Columns.Add("Mark");
            foreach (var collection in collections.Where(c => Same((string)c.Attribute("EntityType"), sEntityType)))
            {
                table.Rows.Add((string)collection.Attribute("Mark"));
            }

            return table;
        }

        public string GetCollections()
        {
            return new XElement("EntityDefintions", collections.Select(c => new XElement("EntityDefintion",
                new XElement("COLLECTIONIDENTIFIER", (string)c.Attribute("Mark")),
                new XElement("DESCRIPTION", (string)c.Attribute("Description")),
                new XElement("ENTITYTYPE", (string)c.Attribute("EntityType"))))).ToString();
        }

        public Case GetCaseFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<Case>(sIdentifier, sCollectionIdentifier);

        public Case[] GetCasesFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<Case>(sCollectionIdentifier), filter);

        public CaseType GetCaseTypeFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<CaseType>(sIdentifier, sCollectionIdentifier);

        public CaseType[] GetCaseTypesFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<CaseType>(sCollectionIdentifier), filter);

        public CaseDocument GetCaseDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<CaseDocument>(sIdentifier, sCollectionIdentifier);

        public CaseDocument[] GetCaseDocumentsFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<CaseDocument>(sCollectionIdentifier), filter);

        public Document GetDocumentFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<Document>(sIdentifier, sCollectionIdentifier);

        public Document[] GetDocumentsFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<Document>(sCollectionIdentifier), filter);

        public Citizen GetCitizenFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<Citizen>(sIdentifier, sCollectionIdentifier);

        public CompanyNHR GetCompanyNHRFromCollection(string sIdentifier, string sCollectionIdentifier) => Find<CompanyNHR>(sIdentifier, sCollectionIdentifier);

        public CompanyNHR[] GetCompanyNHRsFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<CompanyNHR>(sCollectionIdentifier), filter);

        public Meeting GetMeeting(string sIdentifier) => Find<Meeting>(sIdentifier, null);

        public Meeting[] GetMeetingsFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<Meeting>(sCollectionIdentifier), filter);

        public Folder GetFolder(string sIdentifier) => Find<Folder>(sIdentifier, null);

        public Folder[] GetFoldersFromCollection(string sCollectionIdentifier, Filter filter) => Page(In<Folder>(sCollectionIdentifier), filter);

        public Entity Insert(Entity ent)
        {
            ent.DornenoUniqueID = null;
            ent.DateCreated = default(DateTime);
            Add(ent);
            ent.LastModifiedDate = ent.DateCreated;
            ent.CreatedBy = ent.LastModifiedBy = CurrentUser();
            var caseOfDocument = Resolve((ent as CaseDocument)?.Case);
            if (caseOfDocument != null)
            {
                Link(ent, caseOfDocument, EntityRelationType.Default);
            }

            return Dress(ent);
        }

        /// <summary>
        /// Stores the entity; of the extended properties, those sent with a name are set and the others kept.
        /// </summary>
        public Entity Update(Entity ent)
        {
            var stored = Resolve(ent);
            if (stored == null)
            {
                return null;
            }

            ent.DornenoUniqueID = stored.DornenoUniqueID;
            ent.Identifier = ent.Identifier ?? stored.Identifier;
            ent.CollectionIdentifier = ent.CollectionIdentifier ?? stored.CollectionIdentifier;
            ent.DateCreated = stored.DateCreated;
            ent.CreatedBy = stored.CreatedBy;
            ent.DornenoSequence = stored.DornenoSequence;
            ent.LastModifiedDate = DateTime.Now;
            ent.LastModifiedBy = CurrentUser();
            var properties = (stored.ExtendedProperties ?? new List<ExtendedPropertyValue>()).ToList();
            foreach (var sent in ent.ExtendedProperties?.Where(p => !string.IsNullOrEmpty(p.Name)) ?? Enumerable.Empty<ExtendedPropertyValue>())
            {
                int index = properties.FindIndex(p => Same(p.Name, sent.Name));
                if (index < 0)
                {
                    properties.Add(sent);
                }
                else
                {
                    properties[index] = sent;
                }
            }

            ent.ExtendedProperties = properties;
            if (ent is File file)
            {
                file.FileVersions = ((File)stored).FileVersions;
                file.MayUpdate = stored.MayUpdate;
            }

            entities[entities.IndexOf(stored)] = ent;
            return Dress(ent);
        }

        public bool Delete(Entity ent)
        {
            var stored = Resolve(ent);
            if (stored == null)
            {
                return false;
            }

            stored.DeletedOn = DateTime.Now;
            return true;
        }

        public bool LinkEntity(Entity ent1, Entity ent2)
        {
            Entity first = Resolve(ent1), second = Resolve(ent2);
            if (first == null || second == null)
            {
                return false;
            }

            Link(first, second, EntityRelationType.Default);
            return true;
        }

        public bool UnlinkEntity(Entity ent1, Entity ent2)
        {
            Entity first = Resolve(ent1), second = Resolve(ent2);
            return first != null && second != null && links.RemoveAll(l => IsLink(l, first, second)) > 0;
        }

        /// <summary>
        /// The linked entities; for a deleted entity the deleted ones too.
        /// </summary>
        public Entity[] GetLinkedEntities(Entity entity, string sRelEntity, string sCollectionIdentifier) =>
            Page(Linked(entity, sRelEntity, sCollectionIdentifier, null), null, Resolve(entity)?.DeletedOn > default(DateTime));

        public Entity[] GetLinkedEntitiesWithFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, Filter oFilter) =>
            Page(Linked(oEntity, sRelEntity, sCollectionIdentifier, null), oFilter);

        public Entity[] GetLinkedEntitiesWithRelationTypeFilter(Entity oEntity, string sRelEntity, string sCollectionIdentifier, EntityRelationType enumEntityRelType, Filter oFilter) =>
            Page(Linked(oEntity, sRelEntity, sCollectionIdentifier, enumEntityRelType), oFilter);

        public Dictionary<Entity, File[]> GetLinkedFiles(Entity oEntity, string sCollectionIdentifier) =>
            Page(Linked(oEntity, "DOCUMENT", sCollectionIdentifier, null), null)
                .ToDictionary(document => document, document => Page(Linked(document, "FILE", null, null), null).Cast<File>().ToArray());

        public File GetFile(string sIdentifier) => Find<File>(sIdentifier, null);

        public File InsertFile(File ent)
        {
            Insert(ent);
            LinkToDocument(ent);
            return ent;
        }

        public File UpdateFile(File ent) => (File)Update(ent);

        /// <summary>
        /// Deletes the file and the document it holds the content of.
        /// </summary>
        public bool DeleteFile(File ent)
        {
            var file = Resolve(ent) as File;
            Delete(file == null ? null : Lookup(typeof(Document), file.CollectionIdentifier, file.ParentCollectionIdentifier));
            return Delete(ent);
        }

        public FileMessage UploadFile(FileMessage request)
        {
            var file = Resolve(request.FileEntity) as File;
            if (file != null)
            {
                var content = new MemoryStream();
                request.FileData.CopyTo(content);
                AddVersion(file, content.ToArray());
                file.LastModifiedDate = DateTime.Now;
                file.LastModifiedBy = CurrentUser();
            }

            return new FileMessage { FileEntity = file, Token = request.Token, Uploaded = file != null, FileData = new MemoryStream() };
        }

        public Stream DownloadFile(File ent) => Content((Resolve(ent) as File)?.FileVersions?.LastOrDefault());

        public Stream DownloadFileVersionByEntity(File ent, FileVersion version) =>
            Content((Resolve(ent) as File)?.FileVersions?.FirstOrDefault(v => v.DornenoUniqueID == version?.DornenoUniqueID));

        public Entity CheckOut(Entity ent) => MarkCheckedOut(ent, true);

        public Entity CheckIn(Entity ent) => MarkCheckedOut(ent, false);

        private static bool Same(string first, string second) => string.Equals(first, second, StringComparison.OrdinalIgnoreCase);

        /// <summary>
        /// The user of the Basic login of the current call.
        /// </summary>
        private static string CurrentUser()
        {
            var request = OperationContext.Current?.IncomingMessageProperties[HttpRequestMessageProperty.Name] as HttpRequestMessageProperty;
            var login = request?.Headers[HttpRequestHeader.Authorization]?.Substring("Basic ".Length);
            return login == null ? null : Encoding.UTF8.GetString(Convert.FromBase64String(login)).Split(':')[0];
        }

        /// <summary>
        /// The entity kind that GetLinkedEntities names: the class name, COMPANY for companies.
        /// </summary>
        private static bool IsKind(Entity entity, string kind)
        {
            if (string.IsNullOrEmpty(kind))
            {
                return true;
            }

            if (entity is Document)
            {
                return Same(kind, "DOCUMENT") || Same(kind, "CASEDOCUMENT");
            }

            return Same(kind, entity is Company ? "COMPANY" : entity.GetType().Name);
        }

        private static bool IsLink((string A, string B, EntityRelationType Type) link, Entity first, Entity second) =>
            (link.A == first.DornenoUniqueID && link.B == second.DornenoUniqueID) || (link.A == second.DornenoUniqueID && link.B == first.DornenoUniqueID);

        private Entity Seed(XElement element)
        {
            var entity = (Entity)Activator.CreateInstance(typeof(Entity).Assembly.GetType(typeof(Entity).Namespace + "." + element.Name.LocalName, true));
            foreach (var attribute in element.Attributes().Where(a => a.Name != "Links"))
            {
                SetValue(entity, attribute.Name.LocalName, attribute.Value);
            }

            entity.ExtendedProperties = new List<ExtendedPropertyValue>();
            Add(entity);
            foreach (var child in element.Elements())
            {
                if (child.Name == "Version")
                {
                    AddVersion((File)entity, Encoding.UTF8.GetBytes(child.Value));
                    continue;
                }

                var property = (ExtendedPropertyValue)Activator.CreateInstance(typeof(Entity).Assembly.GetType(typeof(Entity).Namespace + ".ExtendedProperty" + child.Name.LocalName + "Value", true));
                property.Name = (string)child.Attribute("Name");
                SetValue(property, "Value", (string)child.Attribute("Value"));
                entity.ExtendedProperties.Add(property);
            }

            if (entity is File file)
            {
                LinkToDocument(file);
            }

            return entity;
        }

        private static void SetValue(object target, string name, string value)
        {
            var property = target.GetType().GetProperty(name);
            property.SetValue(target, Convert.ChangeType(value, property.PropertyType, Invariant));
        }

        private void Add(Entity entity)
        {
            entity.DornenoUniqueID = string.IsNullOrEmpty(entity.DornenoUniqueID) ? "id" + ++lastId : entity.DornenoUniqueID;
            entity.DateCreated = entity.DateCreated == default(DateTime) ? DateTime.Now : entity.DateCreated;
            entity.DornenoSequence = entities.Count + 1;
            entities.Add(entity);
        }

        private void AddVersion(File file, byte[] content)
        {
            var versions = file.FileVersions ?? new FileVersion[0];
            var version = new FileVersion
            {
                DornenoUniqueID = "id" + ++lastId,
                Identifier = (versions.Length + 1).ToString(Invariant),
                CollectionIdentifier = file.DornenoUniqueID,
                DateCreated = DateTime.Now
            };
            contents[version.DornenoUniqueID] = content;
            file.FileVersions = versions.Concat(new[] { version }).ToArray();
            file.FileSize = content.Length;
        }

        private Stream Content(FileVersion version) => new MemoryStream(version == null ? new byte[0] : contents[version.DornenoUniqueID]);

        private void Link(Entity first, Entity second, EntityRelationType type)
        {
            if (!links.Any(l => l.Type == type && IsLink(l, first, second)))
            {
                links.Add((first.DornenoUniqueID, second.DornenoUniqueID, type));
            }
        }

        /// <summary>
        /// Links a file to the document whose content it holds (its CollectionIdentifier in its ParentCollectionIdentifier).
        /// </summary>
        private void LinkToDocument(File file)
        {
            var document = Lookup(typeof(Document), file.CollectionIdentifier, file.ParentCollectionIdentifier);
            if (document != null)
            {
                Link(document, file, EntityRelationType.Default);
            }
        }

        private Entity MarkCheckedOut(Entity ent, bool checkedOut)
        {
            var document = Resolve(ent);
            if (document == null)
            {
                return null;
            }

            foreach (var file in Linked(document, "FILE", null, null))
            {
                file.MayUpdate = checkedOut;
            }

            return Dress(document);
        }

        /// <summary>
        /// Entities of type T in the collection (any collection when empty), deleted ones too.
        /// </summary>
        private IEnumerable<T> In<T>(string collection) where T : Entity =>
            entities.OfType<T>().Where(e => string.IsNullOrEmpty(collection) || Same(e.CollectionIdentifier, collection));

        private T Find<T>(string id, string collection) where T : Entity => (T)Dress(Lookup(typeof(T), id, collection));

        /// <summary>
        /// The live entity of the kind (in the collection, if one is given) whose DornenoUniqueID, else Identifier, else ExternalId is the id.
        /// </summary>
        private Entity Lookup(Type kind, string id, string collection)
        {
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            var live = entities.Where(e => kind.IsInstanceOfType(e) && e.DeletedOn == default(DateTime) && (string.IsNullOrEmpty(collection) || Same(e.CollectionIdentifier, collection))).ToList();
            return live.FirstOrDefault(e => Same(e.DornenoUniqueID, id))
                ?? live.FirstOrDefault(e => Same(e.Identifier, id))
                ?? live.FirstOrDefault(e => Same(e.ExternalId, id));
        }

        /// <summary>
        /// The stored entity an entity passed in stands for: by its DornenoUniqueID (deleted ones too), else by its Identifier in its collection.
        /// </summary>
        private Entity Resolve(Entity entity)
        {
            if (entity == null)
            {
                return null;
            }

            var kind = entity is Document ? typeof(Document) : entity is Company ? typeof(Company) : entity.GetType();
            return string.IsNullOrEmpty(entity.DornenoUniqueID)
                ? Lookup(kind, entity.Identifier, entity.CollectionIdentifier)
                : entities.FirstOrDefault(e => kind.IsInstanceOfType(e) && Same(e.DornenoUniqueID, entity.DornenoUniqueID)) ?? Lookup(kind, entity.DornenoUniqueID, null);
        }

        private IEnumerable<Entity> Linked(Entity entity, string kind, string collection, EntityRelationType? type)
        {
            var self = Resolve(entity);
            if (self == null)
            {
                return Enumerable.Empty<Entity>();
            }

            return links.Where(l => (type == null || l.Type == type) && (l.A == self.DornenoUniqueID || l.B == self.DornenoUniqueID))
                .Select(l => entities.First(e => e.DornenoUniqueID == (l.A == self.DornenoUniqueID ? l.B : l.A)))
                .Where(e => IsKind(e, kind) && (string.IsNullOrEmpty(collection) || Same(e.CollectionIdentifier, collection)))
                .ToList();
        }

        /// <summary>
        /// Sets the references the store keeps as links: a case's case type, a case document's case.
        /// </summary>
        private T Dress<T>(T entity) where T : Entity
        {
            if (entity is Case caseEntity)
            {
                caseEntity.CaseType = Linked(caseEntity, "CASETYPE", null, null).OfType<CaseType>().FirstOrDefault(e => e.DeletedOn == default(DateTime));
            }

            if (entity is CaseDocument caseDocument)
            {
                caseDocument.Case = Dress(Linked(caseDocument, "CASE", null, null).OfType<Case>().FirstOrDefault(e => e.DeletedOn == default(DateTime)));
            }

            return entity;
        }

        /// <summary>
        /// Filters (live entities only, unless deleted ones are asked for or a condition asks for DeletedOn) and pages: records StartRecord up to EndRecord (all when 0).
        /// </summary>
        private T[] Page<T>(IEnumerable<T> items, Filter filter, bool deleted = false) where T : Entity
        {
            var conditions = filter?.FilterConditions ?? new List<IFilterCondition>();
            var withDeleted = deleted || conditions.Any(c => Same((c as FilterCondition)?.PropertyName ?? (c as FilterConditionSQL)?.PropertyName, "DeletedOn"));
            var selected = items.Where(e => (withDeleted || e.DeletedOn == default(DateTime)) && Matches(e, conditions)).Skip(filter?.StartRecord ?? 0);
            if (filter != null && filter.EndRecord > 0)
            {
                selected = selected.Take(filter.EndRecord - filter.StartRecord);
            }

            return selected.Select(Dress).ToArray();
        }

        private static bool Matches(Entity entity, List<IFilterCondition> conditions)
        {
            var tokens = new List<object>();
            foreach (var condition in conditions)
            {
                var plain = condition as FilterCondition;
                if (plain == null)
                {
                    var sql = Regex.Match(((FilterConditionSQL)condition).PropertyFilter ?? string.Empty, @"^\s*(<>|!=|<=|>=|=|<|>|like)\s*'?(.*?)'?\s*$", RegexOptions.IgnoreCase);
                    tokens.Add(Compare(ValueOf(entity, ((FilterConditionSQL)condition).PropertyName), sql.Groups[1].Value, sql.Groups[2].Value));
                    tokens.Add("AND");
                    continue;
                }

                if (plain.StartBracket)
                {
                    tokens.Add("(");
                }

                tokens.Add(Compare(ValueOf(entity, plain.PropertyName), plain.Operator, plain.PropertyValue));
                if (plain.EndBracket)
                {
                    tokens.Add(")");
                }

                tokens.Add(string.IsNullOrWhiteSpace(plain.NextOperator) ? "AND" : plain.NextOperator.Trim().ToUpperInvariant());
            }

            if (tokens.Count == 0)
            {
                return true;
            }

            tokens.RemoveAt(tokens.Count - 1);
            var position = 0;
            return Or(tokens, ref position);
        }

        private static bool Or(List<object> tokens, ref int position)
        {
            var value = And(tokens, ref position);
            while (position < tokens.Count && "OR".Equals(tokens[position]))
            {
                position++;
                value = And(tokens, ref position) | value;
            }

            return value;
        }

        private static bool And(List<object> tokens, ref int position)
        {
            var value = Term(tokens, ref position);
            while (position < tokens.Count && "AND".Equals(tokens[position]))
            {
                position++;
                value = Term(tokens, ref position) & value;
            }

            return value;
        }

        private static bool Term(List<object> tokens, ref int position)
        {
            if (!"(".Equals(tokens[position]))
            {
                return (bool)tokens[position++];
            }

            position++;
            var value = Or(tokens, ref position);
            position++;
            return value;
        }

        /// <summary>
        /// An entity property, else the value of the extended property of that name.
        /// </summary>
        private static object ValueOf(Entity entity, string name)
        {
            var property = entity.GetType().GetProperty(name ?? string.Empty, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
            if (property != null)
            {
                return property.GetValue(entity);
            }

            var extended = entity.ExtendedProperties?.FirstOrDefault(p => Same(p.Name, name));
            return extended?.GetType().GetProperty("Value").GetValue(extended);
        }

        private static bool Compare(object actual, string op, string expected)
        {
            op = (op ?? "=").Trim().ToUpperInvariant();
            var text = Convert.ToString(actual, Invariant) ?? string.Empty;
            if (op == "LIKE")
            {
                return Regex.IsMatch(text, "^" + Regex.Escape(expected ?? string.Empty).Replace("%", ".*").Replace("_", ".") + "$", RegexOptions.IgnoreCase);
            }

            int order;
            DateTime date;
            if (actual is DateTime)
            {
                order = ((DateTime)actual).CompareTo(DateTime.TryParseExact(expected, "yyyyMMddHHmmss", Invariant, DateTimeStyles.None, out date) ? date : DateTime.Parse(expected, Invariant));
            }
            else if (actual is int || actual is long)
            {
                order = Convert.ToInt64(actual).CompareTo(long.Parse(expected, Invariant));
            }
            else if (actual is bool)
            {
                order = ((bool)actual).CompareTo(bool.Parse(expected));
            }
            else
            {
                order = string.Compare(text, expected ?? string.Empty, StringComparison.OrdinalIgnoreCase);
            }

            switch (op)
            {
                case "=": return order == 0;
                case "<>":
                case "!=": return order != 0;
                case "<": return order < 0;
                case "<=": return order <= 0;
                case ">": return order > 0;
                case ">=": return order >= 0;
                default: throw new NotSupportedException("Operator " + op);
            }
        }
    }
}
