/*
 * Writes up to two HL7 v3 entryRelationship elements as children of whatever element the caller
 * currently has open on the XSLT runtime's output. One is a reason link (typeCode RSON) wrapping
 * an ICD-9CM diagnosis observation; the other is a reference link (typeCode REFR) wrapping an
 * intended encounter coded by access type. The template method takes the full navigator set in one
 * parameter order and passes it on, with its trailing group reversed, to the writer. The writer
 * reads the diagnosis and access-type navigators and streams elements and attributes straight into
 * the shared runtime.Output. Each link is written only when its description is non-empty, so a
 * call yields zero, one or two elements, with the diagnosis link first.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Forwards every argument to WriteRiabilitazioneRelationships by position. The trailing group, from assistito_asl to
    /// codesystem_esenzione, is passed in reverse order to match WriteRiabilitazioneRelationships's signature. Every parameter is
    /// an XPathNavigator, so the compiler will not catch two swapped arguments; any reorder here
    /// must mirror WriteRiabilitazioneRelationships's parameter list exactly.
    /// </summary>
    private static void WriteRiabilitazioneRelationshipsTemplate(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator numero_sedute, XPathNavigator quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl) {
        XmlQueryOutput sequenceOutput = runtime.Output;
        // A worked case of the reversal: the template's 16th navigator, codesystem_esenzione,
        // lands in the writer's last slot, and the template's last, assistito_asl, lands in the
        // writer's 16th. CodDiagnosi and DescrizioneDiagnosi sit inside the reversed group in both
        // signatures. If those two were swapped here, the diagnosis code would come out as
        // displayName and the description as code, and it would still compile.
        WriteRiabilitazioneRelationships(runtime, DescrizioneTipoAccesso, CodTipoAccesso, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, prescrizioni_quantita, numero_sedute, quantita, io_id_prescrizione_accertamento, nota_locale_prestazione, descrizione_locale_prestazione, codice_locale_prestazione, codice_mw_prestazione, id_item_prescrizione_2, n_prescrizione_2, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
    }
    /// <summary>
    /// Emits the diagnosis link, then the access-type link, each gated on its own description.
    /// DescrizioneDiagnosi and DescrizioneTipoAccesso have their Value read on every call, so they
    /// must be non-null. CodDiagnosi and CodTipoAccesso are dereferenced only inside the block that
    /// uses them.
    /// </summary>
    private static void WriteRiabilitazioneRelationships(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator numero_sedute, XPathNavigator quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        // Both blocks write to this one output object, which is the caller's output too. The
        // elements are appended after anything the caller has already written into its open
        // element.
        XmlQueryOutput sequenceOutput = runtime.Output;
        // Only the description is tested. With DescrizioneDiagnosi "abc" and CodDiagnosi "", the
        // block still runs and writes code="". With DescrizioneDiagnosi "", the whole block is
        // skipped even if CodDiagnosi holds a value.
        if (!string.Equals(DescrizioneDiagnosi.Value, "")) {
            // The outer element goes through XmlQueryOutput's checked WriteStartElement and is
            // closed by the parameterless WriteEndElement at the end of the block. The nested
            // elements use the Unchecked variants and are closed by name, so the two closing
            // styles must stay paired this way.
            sequenceOutput.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            // Namespace declarations are valid only while the start tag is still open, that is,
            // before StartElementContentUnchecked. The default namespace and the xsi prefix are
            // declared on this outer element, while the element names themselves carry the p
            // prefix.
            sequenceOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            sequenceOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            // Each attribute is a start, value and end triple. RSON marks the nested observation
            // as a reason for the enclosing act, in contrast to the REFR link written by the
            // second block.
            sequenceOutput.WriteStartAttributeUnchecked("typeCode");
            sequenceOutput.WriteStringUnchecked("RSON");
            sequenceOutput.WriteEndAttributeUnchecked();
            // This call closes the start tag of entryRelationship. Any further attribute or
            // namespace declaration for it must be written above this call, or it can no longer be
            // attached.
            sequenceOutput.StartElementContentUnchecked();
            sequenceOutput.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
            // The classCode OBS and moodCode EVN pair makes the nested element an observation
            // recorded as an event, not an intent like the encounter in the second block.
            sequenceOutput.WriteStartAttributeUnchecked("classCode");
            sequenceOutput.WriteStringUnchecked("OBS");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("moodCode");
            sequenceOutput.WriteStringUnchecked("EVN");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.StartElementContentUnchecked();
            // The code element carries all its data in attributes. codeSystem and codeSystemName
            // are fixed literals, and code and displayName come from the two diagnosis navigators.
            sequenceOutput.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            sequenceOutput.WriteStartAttributeUnchecked("codeSystem");
            sequenceOutput.WriteStringUnchecked("2.16.840.1.113883.6.103");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("codeSystemName");
            sequenceOutput.WriteStringUnchecked("ICD-9CM");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("code");
            // CodDiagnosi.Value is written as it is, with no check or trimming. An empty value
            // produces an empty code attribute rather than omitting it.
            sequenceOutput.WriteStringUnchecked(CodDiagnosi.Value);
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("displayName");
            sequenceOutput.WriteStringUnchecked(DescrizioneDiagnosi.Value);
            sequenceOutput.WriteEndAttributeUnchecked();
            // Content is opened and the element is closed at once, so code has no children. New
            // attributes for code must stay above this call.
            sequenceOutput.StartElementContentUnchecked();
            // Closing mirrors opening: code, then observation, each by name, and then
            // entryRelationship through the parameterless call that pairs with the checked start.
            sequenceOutput.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            sequenceOutput.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
            sequenceOutput.WriteEndElement();
        }
        // This test is independent of the diagnosis block, so either, both or neither link may be
        // written. When both are written, the diagnosis link always comes first. As above, only
        // the description is checked, so CodTipoAccesso may still be empty in the output.
        if (!string.Equals(DescrizioneTipoAccesso.Value, "")) {
            // The outer element is opened the same way as in the diagnosis block: a checked start
            // here and a parameterless end at the close of the block.
            sequenceOutput.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
            // The same two namespace declarations are repeated here because this entryRelationship
            // can be written without the diagnosis one. It cannot rely on declarations from the
            // block above.
            sequenceOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
            sequenceOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            sequenceOutput.WriteStartAttributeUnchecked("typeCode");
            // REFR here, versus RSON in the diagnosis block, is the only difference in the outer
            // element between the two links.
            sequenceOutput.WriteStringUnchecked("REFR");
            sequenceOutput.WriteEndAttributeUnchecked();
            // Closes the entryRelationship start tag. The typeCode attribute must be written above
            // this call.
            sequenceOutput.StartElementContentUnchecked();
            // The encounter uses classCode ENC with moodCode INT, so it is written as an intended
            // encounter, unlike the EVN observation above.
            sequenceOutput.WriteStartElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
            sequenceOutput.WriteStartAttributeUnchecked("classCode");
            sequenceOutput.WriteStringUnchecked("ENC");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("moodCode");
            sequenceOutput.WriteStringUnchecked("INT");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.StartElementContentUnchecked();
            // The encounter's code element carries only codeSystem, code and displayName. It has
            // no codeSystemName attribute, unlike the diagnosis code element.
            sequenceOutput.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            sequenceOutput.WriteStartAttributeUnchecked("codeSystem");
            // The codeSystem is a fixed literal. Only code and displayName vary, taken from
            // CodTipoAccesso and DescrizioneTipoAccesso.
            sequenceOutput.WriteStringUnchecked("2.16.840.1.113883.2.9.6.3.1.4");
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("code");
            // CodTipoAccesso.Value is written unchecked. An empty value yields an empty code
            // attribute next to a non-empty displayName.
            sequenceOutput.WriteStringUnchecked(CodTipoAccesso.Value);
            sequenceOutput.WriteEndAttributeUnchecked();
            sequenceOutput.WriteStartAttributeUnchecked("displayName");
            sequenceOutput.WriteStringUnchecked(DescrizioneTipoAccesso.Value);
            sequenceOutput.WriteEndAttributeUnchecked();
            // Opens and then immediately ends the code element's content, leaving it with
            // attributes only.
            sequenceOutput.StartElementContentUnchecked();
            // Elements close in reverse order of opening: code, then encounter by name.
            sequenceOutput.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
            sequenceOutput.WriteEndElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
            // The parameterless WriteEndElement closes the entryRelationship opened with the
            // checked WriteStartElement at the top of this block. Control then returns to the
            // caller with its own element still open.
            sequenceOutput.WriteEndElement();
        }
    }
}
