namespace ConnectWrapper.ConnectEntityService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Company", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConnectWrapper.ConnectEntityService.CompanyNHR))]
    public class Company : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime AnnulmentDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChamberOfCommerceNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ChamberOfCommerceSubNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CompanyNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string EmailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EstablishmentDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FaxNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string IdentificationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingHouseLetterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingHouseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingHouseNumberAdditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingStreetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MailingZipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhoneNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitMailAddressField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitZipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingCityField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingCountryField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingHouseLetterField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingHouseNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingHouseNumberAdditionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingStateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingStreetNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string VisitingZipCodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string WebsiteField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime AnnulmentDate {
            get {
                return this.AnnulmentDateField;
            }
            set {
                if ((this.AnnulmentDateField.Equals(value) != true)) {
                    this.AnnulmentDateField = value;
                    this.RaisePropertyChanged("AnnulmentDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChamberOfCommerceNumber {
            get {
                return this.ChamberOfCommerceNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ChamberOfCommerceNumberField, value) != true)) {
                    this.ChamberOfCommerceNumberField = value;
                    this.RaisePropertyChanged("ChamberOfCommerceNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ChamberOfCommerceSubNumber {
            get {
                return this.ChamberOfCommerceSubNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.ChamberOfCommerceSubNumberField, value) != true)) {
                    this.ChamberOfCommerceSubNumberField = value;
                    this.RaisePropertyChanged("ChamberOfCommerceSubNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CompanyName {
            get {
                return this.CompanyNameField;
            }
            set {
                if ((object.ReferenceEquals(this.CompanyNameField, value) != true)) {
                    this.CompanyNameField = value;
                    this.RaisePropertyChanged("CompanyName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string EmailAddress {
            get {
                return this.EmailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.EmailAddressField, value) != true)) {
                    this.EmailAddressField = value;
                    this.RaisePropertyChanged("EmailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EstablishmentDate {
            get {
                return this.EstablishmentDateField;
            }
            set {
                if ((this.EstablishmentDateField.Equals(value) != true)) {
                    this.EstablishmentDateField = value;
                    this.RaisePropertyChanged("EstablishmentDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FaxNumber {
            get {
                return this.FaxNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FaxNumberField, value) != true)) {
                    this.FaxNumberField = value;
                    this.RaisePropertyChanged("FaxNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Identification {
            get {
                return this.IdentificationField;
            }
            set {
                if ((object.ReferenceEquals(this.IdentificationField, value) != true)) {
                    this.IdentificationField = value;
                    this.RaisePropertyChanged("Identification");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingCity {
            get {
                return this.MailingCityField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingCityField, value) != true)) {
                    this.MailingCityField = value;
                    this.RaisePropertyChanged("MailingCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingCountry {
            get {
                return this.MailingCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingCountryField, value) != true)) {
                    this.MailingCountryField = value;
                    this.RaisePropertyChanged("MailingCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingHouseLetter {
            get {
                return this.MailingHouseLetterField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingHouseLetterField, value) != true)) {
                    this.MailingHouseLetterField = value;
                    this.RaisePropertyChanged("MailingHouseLetter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingHouseNumber {
            get {
                return this.MailingHouseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingHouseNumberField, value) != true)) {
                    this.MailingHouseNumberField = value;
                    this.RaisePropertyChanged("MailingHouseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingHouseNumberAddition {
            get {
                return this.MailingHouseNumberAdditionField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingHouseNumberAdditionField, value) != true)) {
                    this.MailingHouseNumberAdditionField = value;
                    this.RaisePropertyChanged("MailingHouseNumberAddition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingState {
            get {
                return this.MailingStateField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingStateField, value) != true)) {
                    this.MailingStateField = value;
                    this.RaisePropertyChanged("MailingState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingStreetName {
            get {
                return this.MailingStreetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingStreetNameField, value) != true)) {
                    this.MailingStreetNameField = value;
                    this.RaisePropertyChanged("MailingStreetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MailingZipCode {
            get {
                return this.MailingZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.MailingZipCodeField, value) != true)) {
                    this.MailingZipCodeField = value;
                    this.RaisePropertyChanged("MailingZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhoneNumber {
            get {
                return this.PhoneNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.PhoneNumberField, value) != true)) {
                    this.PhoneNumberField = value;
                    this.RaisePropertyChanged("PhoneNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitMailAddress {
            get {
                return this.VisitMailAddressField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitMailAddressField, value) != true)) {
                    this.VisitMailAddressField = value;
                    this.RaisePropertyChanged("VisitMailAddress");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitState {
            get {
                return this.VisitStateField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitStateField, value) != true)) {
                    this.VisitStateField = value;
                    this.RaisePropertyChanged("VisitState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitZipCode {
            get {
                return this.VisitZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitZipCodeField, value) != true)) {
                    this.VisitZipCodeField = value;
                    this.RaisePropertyChanged("VisitZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingCity {
            get {
                return this.VisitingCityField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingCityField, value) != true)) {
                    this.VisitingCityField = value;
                    this.RaisePropertyChanged("VisitingCity");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingCountry {
            get {
                return this.VisitingCountryField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingCountryField, value) != true)) {
                    this.VisitingCountryField = value;
                    this.RaisePropertyChanged("VisitingCountry");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingHouseLetter {
            get {
                return this.VisitingHouseLetterField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingHouseLetterField, value) != true)) {
                    this.VisitingHouseLetterField = value;
                    this.RaisePropertyChanged("VisitingHouseLetter");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingHouseNumber {
            get {
                return this.VisitingHouseNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingHouseNumberField, value) != true)) {
                    this.VisitingHouseNumberField = value;
                    this.RaisePropertyChanged("VisitingHouseNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingHouseNumberAddition {
            get {
                return this.VisitingHouseNumberAdditionField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingHouseNumberAdditionField, value) != true)) {
                    this.VisitingHouseNumberAdditionField = value;
                    this.RaisePropertyChanged("VisitingHouseNumberAddition");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingState {
            get {
                return this.VisitingStateField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingStateField, value) != true)) {
                    this.VisitingStateField = value;
                    this.RaisePropertyChanged("VisitingState");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingStreetName {
            get {
                return this.VisitingStreetNameField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingStreetNameField, value) != true)) {
                    this.VisitingStreetNameField = value;
                    this.RaisePropertyChanged("VisitingStreetName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string VisitingZipCode {
            get {
                return this.VisitingZipCodeField;
            }
            set {
                if ((object.ReferenceEquals(this.VisitingZipCodeField, value) != true)) {
                    this.VisitingZipCodeField = value;
                    this.RaisePropertyChanged("VisitingZipCode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Website {
            get {
                return this.WebsiteField;
            }
            set {
                if ((object.ReferenceEquals(this.WebsiteField, value) != true)) {
                    this.WebsiteField = value;
                    this.RaisePropertyChanged("Website");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CompanyNHR", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities.Government" +
        "")]
    public class CompanyNHR : Company {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime EndDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string OrganisationNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string RSINField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string StatutoryNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string TaxNumberField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime EndDate {
            get {
                return this.EndDateField;
            }
            set {
                if ((this.EndDateField.Equals(value) != true)) {
                    this.EndDateField = value;
                    this.RaisePropertyChanged("EndDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string OrganisationNumber {
            get {
                return this.OrganisationNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.OrganisationNumberField, value) != true)) {
                    this.OrganisationNumberField = value;
                    this.RaisePropertyChanged("OrganisationNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string RSIN {
            get {
                return this.RSINField;
            }
            set {
                if ((object.ReferenceEquals(this.RSINField, value) != true)) {
                    this.RSINField = value;
                    this.RaisePropertyChanged("RSIN");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string StatutoryName {
            get {
                return this.StatutoryNameField;
            }
            set {
                if ((object.ReferenceEquals(this.StatutoryNameField, value) != true)) {
                    this.StatutoryNameField = value;
                    this.RaisePropertyChanged("StatutoryName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string TaxNumber {
            get {
                return this.TaxNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.TaxNumberField, value) != true)) {
                    this.TaxNumberField = value;
                    this.RaisePropertyChanged("TaxNumber");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Document", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    [System.Runtime.Serialization.KnownTypeAttribute(typeof(ConnectWrapper.ConnectEntityService.CaseDocument))]
    public class Document : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string BarcodeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateReceivedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DateSentField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime DocumentDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ExternalReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ForPublicationField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string InternalReferenceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string LanguageField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MarkField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SourceField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string SubjectField;
        
        [System.Runtime.Serialization.DataMemberAttribute(EmitDefaultValue=false)]
        public string Barcode {
            get {
                return this.BarcodeField;
            }
            set {
                if ((object.ReferenceEquals(this.BarcodeField, value) != true)) {
                    this.BarcodeField = value;
                    this.RaisePropertyChanged("Barcode");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateReceived {
            get {
                return this.DateReceivedField;
            }
            set {
                if ((this.DateReceivedField.Equals(value) != true)) {
                    this.DateReceivedField = value;
                    this.RaisePropertyChanged("DateReceived");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DateSent {
            get {
                return this.DateSentField;
            }
            set {
                if ((this.DateSentField.Equals(value) != true)) {
                    this.DateSentField = value;
                    this.RaisePropertyChanged("DateSent");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime DocumentDate {
            get {
                return this.DocumentDateField;
            }
            set {
                if ((this.DocumentDateField.Equals(value) != true)) {
                    this.DocumentDateField = value;
                    this.RaisePropertyChanged("DocumentDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentType {
            get {
                return this.DocumentTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentTypeField, value) != true)) {
                    this.DocumentTypeField = value;
                    this.RaisePropertyChanged("DocumentType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ExternalReference {
            get {
                return this.ExternalReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.ExternalReferenceField, value) != true)) {
                    this.ExternalReferenceField = value;
                    this.RaisePropertyChanged("ExternalReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ForPublication {
            get {
                return this.ForPublicationField;
            }
            set {
                if ((object.ReferenceEquals(this.ForPublicationField, value) != true)) {
                    this.ForPublicationField = value;
                    this.RaisePropertyChanged("ForPublication");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string InternalReference {
            get {
                return this.InternalReferenceField;
            }
            set {
                if ((object.ReferenceEquals(this.InternalReferenceField, value) != true)) {
                    this.InternalReferenceField = value;
                    this.RaisePropertyChanged("InternalReference");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Language {
            get {
                return this.LanguageField;
            }
            set {
                if ((object.ReferenceEquals(this.LanguageField, value) != true)) {
                    this.LanguageField = value;
                    this.RaisePropertyChanged("Language");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Mark {
            get {
                return this.MarkField;
            }
            set {
                if ((object.ReferenceEquals(this.MarkField, value) != true)) {
                    this.MarkField = value;
                    this.RaisePropertyChanged("Mark");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Source {
            get {
                return this.SourceField;
            }
            set {
                if ((object.ReferenceEquals(this.SourceField, value) != true)) {
                    this.SourceField = value;
                    this.RaisePropertyChanged("Source");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Subject {
            get {
                return this.SubjectField;
            }
            set {
                if ((object.ReferenceEquals(this.SubjectField, value) != true)) {
                    this.SubjectField = value;
                    this.RaisePropertyChanged("Subject");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="CaseDocument", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    public class CaseDocument : Document {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private Case CaseField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public Case Case {
            get {
                return this.CaseField;
            }
            set {
                if ((object.ReferenceEquals(this.CaseField, value) != true)) {
                    this.CaseField = value;
                    this.RaisePropertyChanged("Case");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="File", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    public class File : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string CollectionBookIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DocumentTemplateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FileNameField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private long FileSizeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private FileVersion[] FileVersionsField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private int MergeCompletedField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MergeStatusDescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string MimeTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentCollectionIdentifierField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string ParentEntityTypeField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private bool UseVersionManagementField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string CollectionBookIdentifier {
            get {
                return this.CollectionBookIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.CollectionBookIdentifierField, value) != true)) {
                    this.CollectionBookIdentifierField = value;
                    this.RaisePropertyChanged("CollectionBookIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string DocumentTemplate {
            get {
                return this.DocumentTemplateField;
            }
            set {
                if ((object.ReferenceEquals(this.DocumentTemplateField, value) != true)) {
                    this.DocumentTemplateField = value;
                    this.RaisePropertyChanged("DocumentTemplate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FileName {
            get {
                return this.FileNameField;
            }
            set {
                if ((object.ReferenceEquals(this.FileNameField, value) != true)) {
                    this.FileNameField = value;
                    this.RaisePropertyChanged("FileName");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long FileSize {
            get {
                return this.FileSizeField;
            }
            set {
                if ((this.FileSizeField.Equals(value) != true)) {
                    this.FileSizeField = value;
                    this.RaisePropertyChanged("FileSize");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public FileVersion[] FileVersions {
            get {
                return this.FileVersionsField;
            }
            set {
                if ((object.ReferenceEquals(this.FileVersionsField, value) != true)) {
                    this.FileVersionsField = value;
                    this.RaisePropertyChanged("FileVersions");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int MergeCompleted {
            get {
                return this.MergeCompletedField;
            }
            set {
                if ((this.MergeCompletedField.Equals(value) != true)) {
                    this.MergeCompletedField = value;
                    this.RaisePropertyChanged("MergeCompleted");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MergeStatusDescription {
            get {
                return this.MergeStatusDescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.MergeStatusDescriptionField, value) != true)) {
                    this.MergeStatusDescriptionField = value;
                    this.RaisePropertyChanged("MergeStatusDescription");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string MimeType {
            get {
                return this.MimeTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.MimeTypeField, value) != true)) {
                    this.MimeTypeField = value;
                    this.RaisePropertyChanged("MimeType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentCollectionIdentifier {
            get {
                return this.ParentCollectionIdentifierField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentCollectionIdentifierField, value) != true)) {
                    this.ParentCollectionIdentifierField = value;
                    this.RaisePropertyChanged("ParentCollectionIdentifier");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ParentEntityType {
            get {
                return this.ParentEntityTypeField;
            }
            set {
                if ((object.ReferenceEquals(this.ParentEntityTypeField, value) != true)) {
                    this.ParentEntityTypeField = value;
                    this.RaisePropertyChanged("ParentEntityType");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool UseVersionManagement {
            get {
                return this.UseVersionManagementField;
            }
            set {
                if ((this.UseVersionManagementField.Equals(value) != true)) {
                    this.UseVersionManagementField = value;
                    this.RaisePropertyChanged("UseVersionManagement");
                }
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Name="Folder", Namespace="http://schemas.datacontract.org/2004/07/Dorneno.Connect.Entities")]
    public class Folder : Entity {
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveFromDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private System.DateTime ActiveUntillDateField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string DescriptionField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string FolderNumberField;
        
        [System.Runtime.Serialization.OptionalFieldAttribute()]
        private string PhysicalLocationField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActiveFromDate {
            get {
                return this.ActiveFromDateField;
            }
            set {
                if ((this.ActiveFromDateField.Equals(value) != true)) {
                    this.ActiveFromDateField = value;
                    this.RaisePropertyChanged("ActiveFromDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.DateTime ActiveUntillDate {
            get {
                return this.ActiveUntillDateField;
            }
            set {
                if ((this.ActiveUntillDateField.Equals(value) != true)) {
                    this.ActiveUntillDateField = value;
                    this.RaisePropertyChanged("ActiveUntillDate");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Description {
            get {
                return this.DescriptionField;
            }
            set {
                if ((object.ReferenceEquals(this.DescriptionField, value) != true)) {
                    this.DescriptionField = value;
                    this.RaisePropertyChanged("Description");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string FolderNumber {
            get {
                return this.FolderNumberField;
            }
            set {
                if ((object.ReferenceEquals(this.FolderNumberField, value) != true)) {
                    this.FolderNumberField = value;
                    this.RaisePropertyChanged("FolderNumber");
                }
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PhysicalLocation {
            get {
                return this.PhysicalLocationField;
            }
            set {
                if ((object.ReferenceEquals(this.PhysicalLocationField, value) != true)) {
                    this.PhysicalLocationField = value;
                    this.RaisePropertyChanged("PhysicalLocation");
                }
            }
        }
    }
}
