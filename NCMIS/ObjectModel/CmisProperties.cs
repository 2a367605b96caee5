/*
 * Wraps the serialized property array and adds typed accessors for the standard properties. Every
 * accessor calls GetItem, which scans Items from the start on each call, and casts the hit with
 * as. Nothing is cached, so a later Add is seen at once. Add rebuilds the array, so Items stays a
 * plain array for the serializer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using NCMIS.ObjectModel.MetaData;

namespace NCMIS.ObjectModel
{
    [DataContract(Namespace = NCMIS.OriginalPredefine.Common.CmisCorePrefix)]
    public class CmisProperties
    {
        [DataMember(Name = "properties")]
        public CmisProperty[] Items { get; set; }

        /// <summary>
        /// If the matching property is stored as a different subclass, the as cast yields null, the
        /// same as when nothing matches. For example, a Name held as a CmisPropertyId makes Name
        /// return null.
        /// </summary>
        [IgnoreDataMember]
        public CmisPropertyId BaseTypeId { get { return GetItem(CmisPropertyDefinitionId.BaseTypeId) as CmisPropertyId; } }

        [IgnoreDataMember]
        public CmisPropertyString ContentStreamFileName { get { return GetItem(CmisPropertyDefinitionId.ContentStreamFileName) as CmisPropertyString; } }

        [IgnoreDataMember]
        public CmisPropertyString ContentStreamMimeType { get { return GetItem(CmisPropertyDefinitionId.ContentStreamMimeType) as CmisPropertyString; } }

        [IgnoreDataMember]
        public CmisPropertyInteger ContentStreamLength { get { return GetItem(CmisPropertyDefinitionId.ContentStreamLength) as CmisPropertyInteger; } }

        [IgnoreDataMember]
        public CmisPropertyString CreatedBy { get { return GetItem(CmisPropertyDefinitionId.CreatedBy) as CmisPropertyString; } }

        [IgnoreDataMember]
        public CmisPropertyDateTime CreationDate { get { return GetItem(CmisPropertyDefinitionId.CreationDate) as CmisPropertyDateTime; } }

        [IgnoreDataMember]
        public CmisPropertyDateTime LastModificationDate { get { return GetItem(CmisPropertyDefinitionId.LastModificationDate) as CmisPropertyDateTime; } }

        [IgnoreDataMember]
        public CmisPropertyString LastModifiedBy { get { return GetItem(CmisPropertyDefinitionId.LastModifiedBy) as CmisPropertyString; } }

        [IgnoreDataMember]
        public CmisPropertyString Name { get { return GetItem(CmisPropertyDefinitionId.Name) as CmisPropertyString; } }

        [IgnoreDataMember]
        public CmisPropertyId ObjectId { get { return GetItem(CmisPropertyDefinitionId.ObjectId) as CmisPropertyId; } }

        [IgnoreDataMember]
        public CmisPropertyId ObjectTypeId { get { return GetItem(CmisPropertyDefinitionId.ObjectTypeId) as CmisPropertyId; } }

        [IgnoreDataMember]
        public CmisPropertyId ParentId { get { return GetItem(CmisPropertyDefinitionId.ParentId) as CmisPropertyId; } }

        [IgnoreDataMember]
        public CmisPropertyString Path { get { return GetItem(CmisPropertyDefinitionId.Path) as CmisPropertyString; } }

        /// <summary>
        /// Appends a <see cref="CmisProperty"/> to the items.
        /// </summary>
        /// <param name="property"></param>
        public void Add(CmisProperty property)
        {
            // A null Items counts as empty. The current array is copied into a list and a new
            // array replaces it, so each Add costs a full copy, and a reference kept to the old
            // array no longer sees changes. Duplicates and null are appended without any check.
            List<CmisProperty> tmpItems = new List<CmisProperty>(this.Items ?? new CmisProperty[0]);
            tmpItems.Add(property);

            this.Items = tmpItems.ToArray();
        }

        private CmisProperty GetItem(string propertyDefinitionId)
        {
            CmisProperty item = null;

            // The loop stops at the first match, so with duplicate ids the later entries are never
            // returned.
            foreach (CmisProperty prop in Items ?? new CmisProperty[0])
            {
                // The empty catch lets a null entry or a null PropertyDefinitionId skip to the
                // next item instead of failing the whole lookup.
                try
                {
                    if (prop.PropertyDefinitionId.Equals(propertyDefinitionId))
                    {
                        item = prop;
                        break;
                    }
                }
                catch (Exception)
                {

                }
            }

            return item;
        }
    }
}
