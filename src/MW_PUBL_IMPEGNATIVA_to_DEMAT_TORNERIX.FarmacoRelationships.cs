/*
 * Adds up to two entryRelationship elements to a drug line, each wrapping an observation whose
 * code element carries attributes taken from a small table. One row holds the AIFA note with its
 * code system from the parameters, and the other holds the non-substitutability class with a fixed
 * code system. A row is skipped when its code is empty. Otherwise the loop writes the typeCode, a
 * fixed observation header and the row's non-null columns as attributes of the code element. The
 * writes go directly to the runtime's output, so the caller must already be positioned inside the
 * substanceAdministration.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Writes the rest of one drug line, inside its substanceAdministration after the supply: the
    /// AIFA note (the three-digit code WriteFarmaciEntries builds) and the non-substitutability class, each only
    /// when the line has one.
    /// </summary>
    private static void WriteFarmacoRelationships(XmlQueryRuntime runtime, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator nota_aifa, XPathNavigator codice_nota, XPathNavigator nota_normalizzata, XPathNavigator nota, double posizione, XPathNavigator prescrizioni_quantita, XPathNavigator io_id_prescrizione, XPathNavigator gruppo_equivalenza, XPathNavigator classe_non_sostituibilita, XPathNavigator farmaco_di_marca, XPathNavigator codice_atc, XPathNavigator nome_farmaco, XPathNavigator descrizione_farmaco, XPathNavigator codice_aic, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl, XPathNavigator nota_cuf_1, XPathNavigator nota_cuf_2) {
        // Output is read once from the runtime, and both relationships are written through it in
        // sequence.
        XmlQueryOutput output = runtime.Output;
        // Each row holds the typeCode, then the code, codeSystem, codeSystemName and displayName
        // (null for none) of the observation.
        string[][] relationships = {
            new string[] { "RSON", nota_aifa.Value, OID_HL7_IT_codeSystem_note_AIFA.Value, "Note AIFA", null },
            new string[] { "COMP", classe_non_sostituibilita.Value, "2.16.840.1.113883.2.9.5.2.1", "Classificazione Prescrizione", "Non sostituibilità" }
        };
        // Rows are processed in table order, so the RSON note relationship always precedes the
        // COMP class relationship when both are written.
        foreach (string[] relationship in relationships) {
            // Only column 1, the code, is tested here. A row with a code but an empty OID value is
            // still written, with codeSystem="", because the attribute loop skips only null
            // columns.
            if (string.Equals(relationship[1], ""))
                continue;
            // The entryRelationship is opened with the checked WriteStartElement and closed by the
            // argument-less WriteEndElement at the end of the loop body. The elements nested
            // inside it use unchecked calls paired by name.
            output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            // The namespace declarations are placed on every entryRelationship before its typeCode
            // and before the start tag is closed.
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // typeCode comes from column 0: RSON marks the note row and COMP marks the
            // non-substitutability row.
            output.WriteStartAttributeUnchecked("typeCode");
            output.WriteStringUnchecked(relationship[0]);
            output.WriteEndAttributeUnchecked();
            // Closes the entryRelationship start tag; after this point only child elements can be
            // added to it.
            output.StartElementContentUnchecked();
            output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
            // classCode OBS and moodCode EVN are the same for both rows; only the code element
            // differs between them.
            output.WriteStartAttributeUnchecked("classCode");
            output.WriteStringUnchecked("OBS");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("moodCode");
            output.WriteStringUnchecked("EVN");
            output.WriteEndAttributeUnchecked();
            output.StartElementContentUnchecked();
            // The code element receives attributes from the loop below and no content, so it is
            // written as an empty element.
            output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            // The order of this array fixes the order of the attributes in the output, and it is
            // aligned one position behind the table columns.
            string[] attributes = { "code", "codeSystem", "codeSystemName", "displayName" };
            // Attribute i reads column i + 1: code from column 1, codeSystem from 2,
            // codeSystemName from 3 and displayName from 4. For the RSON row, column 4 is null, so
            // its code carries three attributes. The COMP row carries all four, with displayName
            // "Non sostituibilità".
            for (int attribute = 0; attribute < attributes.Length; attribute++) {
                // Only null omits an attribute; an empty string is still written as an empty
                // attribute value.
                if (relationship[attribute + 1] == null)
                    continue;
                output.WriteStartAttributeUnchecked(attributes[attribute]);
                output.WriteStringUnchecked(relationship[attribute + 1]);
                output.WriteEndAttributeUnchecked();
            }
            // Closes the start tag of code once its attributes are written, so the element is
            // complete before it is ended.
            output.StartElementContentUnchecked();
            output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            // Closing runs in reverse order of opening: code, then observation, then
            // entryRelationship on the next line.
            output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
            // Ends the entryRelationship opened for this row, so each row that is not skipped
            // produces one complete element.
            output.WriteEndElement();
        }
    }
}
