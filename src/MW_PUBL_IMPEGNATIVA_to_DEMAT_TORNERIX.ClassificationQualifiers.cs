/*
 * Turns the prescription's two classification codes into HL7 qualifier elements, written straight
 * to the runtime's output. A two-row table is built from the input codes and descriptions, and one
 * loop emits a qualifier for each row whose code is present. Every qualifier holds a name child
 * and a value child. Both children carry the same fixed code-system attributes and differ only in
 * which pair of table columns fills code and displayName. Nothing is returned; the elements land
 * wherever the caller's writer currently stands.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Ends the translation of the document code, after WriteHeaderTypeQualifier's TI qualifier, with the two
    /// classifications that WriteClinicalDocument builds: the prescription form (TR, from TIPO_RICETTA) and the
    /// prescription origin (TP, from the SUGGERITA, DA_RICOVERO and ALTRO flags). Each is a
    /// qualifier in WriteHeaderTypeQualifier's form, a name and a value in the same code system, and is written only
    /// when its code is not empty.
    /// </summary>
    private static void WriteClassificationQualifiers(XmlQueryRuntime runtime, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione) {
        // Output is fetched once, and every write below goes through it, so the qualifiers appear
        // at the position the caller has reached in the document.
        XmlQueryOutput output = runtime.Output;
        // Each row holds the name code and displayName, then the value code and displayName.
        string[][] qualifiers = {
            new string[] { "TR", "Tipologia ricetta", tipologia_della_ricetta_codice.Value, tipologia_della_ricetta_descrizione.Value },
            new string[] { "TP", "Tipologia prescrizione", tipologia_della_prescrizione_codice.Value, tipologia_della_prescrizione_descrizione.Value }
        };
        // Rows are handled in table order, so a TR qualifier, when present, always comes before
        // the TP one.
        foreach (string[] qualifier in qualifiers) {
            // Only the value code at column 2 decides whether a row is written; a non-empty code
            // with an empty description is still written, with displayName="". For example, an
            // empty recipe-form code with a non-empty prescription-origin code yields only the TP
            // qualifier, and two empty codes write nothing.
            if (string.Equals(qualifier[2], ""))
                continue;
            // The qualifier uses the checked WriteStartElement and is closed by the argument-less
            // WriteEndElement after the inner loop, while its children use unchecked calls that
            // are paired by name.
            output.WriteStartElement("p", "qualifier", "urn:hl7-org:v3epre");
            // The two namespace declarations are repeated on every qualifier and must come before
            // StartElementContentUnchecked, because that call closes the start tag and no
            // declarations or attributes can follow it.
            output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // The qualifier itself takes no attributes, so its start tag is closed at once and the
            // children follow.
            output.StartElementContentUnchecked();
            // The loop runs exactly twice: part 0 writes the name child and part 1 the value
            // child, always in that order.
            for (int part = 0; part < 2; part++) {
                // The same local name chosen here opens the child and closes it at the end of this
                // loop body, so the two calls cannot drift apart.
                string element = part == 0 ? "name" : "value";
                output.WriteStartElementUnchecked("p", element, "urn:hl7-org:v3epre");
                // The codeSystem, codeSystemName and codeSystemVersion literals are identical for
                // both children and both rows; only code and displayName vary.
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.2.1");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Classificazione Prescrizione");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked("1.0");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("code");
                // 2 * part selects a column pair: part 0 reads columns 0 and 1, for example "TR"
                // and "Tipologia ricetta"; part 1 reads columns 2 and 3, the input code and its
                // description.
                output.WriteStringUnchecked(qualifier[2 * part]);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("displayName");
                output.WriteStringUnchecked(qualifier[2 * part + 1]);
                output.WriteEndAttributeUnchecked();
                // No content is written between this call and the end tag, so name and value are
                // empty elements that carry only attributes.
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", element, "urn:hl7-org:v3epre");
            }
            // Closes the qualifier after both of its children, so each row produces one complete
            // qualifier element.
            output.WriteEndElement();
        }
    }
}
