/*
 * Declares the data and message contracts that WCF serializes when it talks to the entity service.
 * Entity is the base of the entity types, and its KnownType attributes let a member declared as
 * Entity carry any listed subclass, which is named on the wire by its type. ExtendedPropertyValue
 * and Filter use the same mechanism, for typed property values and for the two condition shapes.
 * Every data contract here uses one XML namespace, so element names and that namespace together
 * must match what the service sends and expects. FileMessage is the one message contract: it sends
 * an entity and two values as SOAP headers, and the content as a stream.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization;
using System.ServiceModel;

namespace ConnectWrapper.ConnectEntityService
{
    // Data contracts of the Connect entity service that Reference.cs and IEntityService.cs name,
    // with the members the program uses.

    [DataContract(Namespace = Entity.WireNamespace)]
    [KnownType(typeof(Case))]
    [KnownType(typeof(CaseType))]
    [KnownType(typeof(Document))]
    [KnownType(typeof(CaseDocument))]
    [KnownType(typeof(File))]
    [KnownType(typeof(Folder))]
    [KnownType(typeof(Meeting))]
    [KnownType(typeof(Citizen))]
    [KnownType(typeof(Company))]
    [KnownType(typeof(CompanyNHR))]
    public class Entity : INotifyPropertyChanged
    {
        /// <summary>
        /// Every DataContract in this file takes its namespace from this constant. A different
        /// value would put the elements in a namespace the service does not use, and they would no
        /// longer match. The constant is internal const so attribute arguments can refer to it.
        /// </summary>
        internal const string WireNamespace = "http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities";

        /// <summary>
        /// None of the members set Order. DataContractSerializer therefore writes base-class
        /// members first and then each class's own members alphabetically, so reordering the
        /// properties in source does not change the XML.
        /// </summary>
        [DataMember]
        public string DornenoUniqueID { get; set; }

        [DataMember]
        public string Identifier { get; set; }

        [DataMember]
        public string CollectionIdentifier { get; set; }

        [DataMember]
        public string ExternalId { get; set; }

        /// <summary>
        /// The list is declared with the base type. Each element is read back as the subclass named
        /// on the wire, which works only because ExtendedPropertyValue lists that subclass as a
        /// KnownType.
        /// </summary>
        [DataMember]
        public IList<ExtendedPropertyValue> ExtendedProperties { get; set; }

        /// <summary>
        /// DateTime is not nullable. A date the service leaves out stays DateTime.MinValue here,
        /// and the same holds for the other DateTime members.
        /// </summary>
        [DataMember]
        public DateTime DateCreated { get; set; }

        [DataMember]
        public string CreatedBy { get; set; }

        [DataMember]
        public DateTime LastModifiedDate { get; set; }

        [DataMember]
        public string LastModifiedBy { get; set; }

        [DataMember]
        public DateTime DeletedOn { get; set; }

        /// <summary>
        /// An absent value reads as 0, and an absent MayUpdate reads as false. Callers cannot tell
        /// a missing value from a real zero or false.
        /// </summary>
        [DataMember]
        public int DornenoSequence { get; set; }

        [DataMember]
        public bool MayUpdate { get; set; }

        [DataMember]
        public string EntityUrl { get; set; }

        /// <summary>
        /// The event carries no DataMember, so subscribers live only in this process and are never
        /// serialized.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName)
        {
            // The null-conditional call makes raising the event with no subscribers do nothing
            // instead of throwing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class Case : Entity
    {
        /// <summary>
        /// The case type travels as a full nested CaseType contract. A null reference serializes as
        /// a nil element.
        /// </summary>
        [DataMember]
        public CaseType CaseType { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public DateTime StartDate { get; set; }

        [DataMember]
        public DateTime EndDate { get; set; }

        [DataMember]
        public DateTime DestructionDate { get; set; }

        [DataMember]
        public string Result { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class CaseType : Entity
    {
        [DataMember]
        public string CaseTypeID { get; set; }

        [DataMember]
        public string Description { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class Meeting : Entity
    {
        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public string Title { get; set; }

        [DataMember]
        public string Chairman { get; set; }

        [DataMember]
        public string Confidentiality { get; set; }

        [DataMember]
        public string Forum { get; set; }

        [DataMember]
        public string Location { get; set; }

        [DataMember]
        public string Present { get; set; }

        [DataMember]
        public DateTime MeetingDate { get; set; }

        [DataMember]
        public DateTime PublicationDate { get; set; }

        [DataMember]
        public DateTime ExpirationDate { get; set; }
    }

    /// <summary>
    /// Citizen carries only the members it inherits from Entity.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    public class Citizen : Entity
    {
    }

    /// <summary>
    /// One stored version of a file's content.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    public class FileVersion : Entity
    {
    }

    /// <summary>
    /// Headers travel in the SOAP header and the Stream member forms the body. WCF requires a
    /// Stream body member to be the only body member, so any further content has to be added as a
    /// header.
    /// </summary>
    [MessageContract(WrapperName = "FileMessage", WrapperNamespace = "www.dorneno.com/services", IsWrapped = true)]
    public class FileMessage
    {
        [MessageHeader(Namespace = "www.dorneno.com/services")]
        public File FileEntity;

        [MessageHeader(Namespace = "www.dorneno.com/services")]
        public string Token;

        [MessageHeader(Namespace = "www.dorneno.com/services")]
        public bool Uploaded;

        /// <summary>
        /// The content is read from the stream rather than buffered into the contract, so the
        /// caller owns the stream and must leave it readable until the message is sent.
        /// </summary>
        [MessageBodyMember(Namespace = "www.dorneno.com/services", Order = 0)]
        public Stream FileData;
    }

    /// <summary>
    /// For example, a flag sent as ExtendedPropertyBooleanValue arrives with its bool Value intact
    /// inside a list typed as ExtendedPropertyValue. A subclass missing from these attributes makes
    /// deserialization fail.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    [KnownType(typeof(ExtendedPropertyStringValue))]
    [KnownType(typeof(ExtendedPropertyBooleanValue))]
    [KnownType(typeof(ExtendedPropertyIntegerValue))]
    [KnownType(typeof(ExtendedPropertyDateTimeValue))]
    public class ExtendedPropertyValue
    {
        [DataMember]
        public string Name { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class ExtendedPropertyStringValue : ExtendedPropertyValue
    {
        [DataMember]
        public string Value { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class ExtendedPropertyBooleanValue : ExtendedPropertyValue
    {
        [DataMember]
        public bool Value { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class ExtendedPropertyIntegerValue : ExtendedPropertyValue
    {
        [DataMember]
        public int Value { get; set; }
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class ExtendedPropertyDateTimeValue : ExtendedPropertyValue
    {
        [DataMember]
        public DateTime Value { get; set; }
    }

    /// <summary>
    /// Selects and pages the entities of a collection: conditions (none when null) and records StartRecord up to EndRecord.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    [KnownType(typeof(FilterCondition))]
    [KnownType(typeof(FilterConditionSQL))]
    public class Filter
    {
        /// <summary>
        /// The element type is an interface. The serializer resolves each element only through the
        /// KnownType attributes on Filter, so an IFilterCondition implementation not listed there
        /// cannot be sent.
        /// </summary>
        [DataMember]
        public List<IFilterCondition> FilterConditions { get; set; }

        [DataMember]
        public int StartRecord { get; set; }

        [DataMember]
        public int EndRecord { get; set; }
    }

    /// <summary>
    /// The interface has no members. Its only use is to let FilterCondition and FilterConditionSQL
    /// share one list.
    /// </summary>
    public interface IFilterCondition
    {
    }

    /// <summary>
    /// PropertyName Operator PropertyValue, joined to the next condition by NextOperator.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    public class FilterCondition : IFilterCondition
    {
        [DataMember]
        public bool StartBracket { get; set; }

        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public string Operator { get; set; }

        [DataMember]
        public string PropertyValue { get; set; }

        [DataMember]
        public bool EndBracket { get; set; }

        [DataMember]
        public string NextOperator { get; set; }
    }

    /// <summary>
    /// PropertyName followed by an SQL comparison, e.g. <c>= 'value'</c>.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    public class FilterConditionSQL : IFilterCondition
    {
        [DataMember]
        public string PropertyName { get; set; }

        [DataMember]
        public string PropertyFilter { get; set; }
    }

    /// <summary>
    /// These contracts declare no DataMember, so each one serializes as an empty element and any
    /// data the service sends inside it is dropped on reading.
    /// </summary>
    [DataContract(Namespace = Entity.WireNamespace)]
    public class Role
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class Person
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class Topic
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class BAGObject
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class CaseDecision
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class CaseDecisionMetaData
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class CaseDocumentMetaData
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class MailingCode
    {
    }

    [DataContract(Namespace = Entity.WireNamespace)]
    public class Task
    {
    }
}
