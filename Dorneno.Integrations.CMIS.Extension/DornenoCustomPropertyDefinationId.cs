/*
 * Maps each field name to one CMIS property definition id string; the class holds no logic.
 */
namespace Dorneno.Integrations.CMIS.Extension
{


    /// <summary>
    /// The fields are neither const nor readonly, so any code can reassign one, and every later
    /// reader sees the new value.
    /// </summary>
    public static class DornenoCustomPropertyDefinationId
    {
        public static string Zktomschrijving = "zsdms:zkt.omschrijving";
        public static string Zaakidentificatie = "zsdms:zaakidentificatie";
        public static string Startdatum = "zsdms:startdatum";
        public static string Einddatum = "zsdms:einddatum";
        public static string Zaakniveau = "zsdms:zaakniveau";
        public static string Deelzakenindicatie = "zsdms:deelzakenindicatie";
        public static string Registratiedatum = "zsdms:registratiedatum";
        public static string Publicatiedatum = "zsdms:publicatiedatum";
        public static string Archiefnominatie = "zsdms:archiefnominatie";
        public static string Resultaattypeomschrijving = "zsdms:resultaattypeomschrijving";
        public static string DatumVernietigingDossier = "zsdms:datumVernietigingDossier";
        public static string VoorvoegselsGeslachtsnaam = "zsdms:voorvoegselsGeslachtsnaam";
        public static string Geslachtsnaam = "zsdms:geslachtsnaam";
        public static string Achternaam = "zsdms:achternaam";
        public static string Voorvoegsel = "zsdms:voorvoegsel";
        public static string Medewerkeridentificatie = "zsdms:medewerkeridentificatie";
        public static string Organisatieidentificatie = "zsdms:organisatieidentificatie";
        public static string Inpbsn = "zsdms:inp.bsn";
        public static string Anpidentificatie = "zsdms:anp.identificatie";
        public static string InnNnpId = "zsdms:inn.nnpId";
        /// <summary>
        /// This is the only value here without the "zsdms:" prefix, so a lookup through this field
        /// matches the bare "ann.identificatie".
        /// </summary>
        public static string Annidentificatie = "ann.identificatie";
        public static string VestigingsNummer = "zsdms:vestigingsNummer";
        public static string Handelsnaam = "zsdms:handelsnaam";
        public static string StatutaireNaam = "zsdms:statutairenaam";
        public static string DocumentIdentificatie = "zsdms:documentIdentificatie";
        /// <summary>
        /// DocumentExtension passes these same ids as string literals, not through these fields, so
        /// editing a value here does not change its mappings.
        /// </summary>
        public static string DocumenttypeOmschrijving = "zsdms:dct.omschrijving";
        public static string DocmenttypeCategorie = "zsdms:dct.categorie";
        public static string DocumentCreatiedatum = "zsdms:documentcreatiedatum";
        public static string Documentontvangstdatum = "zsdms:documentontvangstdatum";
        public static string Documentbeschrijving = "zsdms:documentbeschrijving";
        public static string DocumentVerzenddatum = "zsdms:documentverzenddatum";
        public static string Vertrouwelijkaanduiding = "zsdms:vertrouwelijkaanduiding";
        public static string Documentauteur = "zsdms:documentauteur";
        public static string documenttaal = "zsdms:documenttaal";
        public static string Documentversie = "zsdms:documentversie";
        public static string Documentstatus = "zsdms:documentstatus";
        public static string Documentlink = "zsdms:documentlink";
    }
}
