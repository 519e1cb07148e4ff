/*
 * Emits the patient block of the output document as one part of the
 * MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX partial class. WritePatientTemplate receives the full set
 * of XPathNavigator values and hands them on to WritePatient, which streams a p:patient element
 * straight into runtime.Output. That element carries the patient's family and given name, a coded
 * sex, a birth date, and a birthplace city and county, each copied from the Value string of one
 * navigator. Nothing is buffered or returned, so elements appear in the output in exactly the
 * order the write calls run, and the start and end calls must stay paired and in sequence. Warning
 * 1591, missing XML documentation, is disabled around the class and restored after it.
 */
#pragma warning disable 1591



public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Entry point for the patient block. It takes every value in one parameter order and forwards
    /// each navigator reference to WritePatient without reading or checking it, and it writes
    /// nothing itself. Its behaviour on empty or null navigators is therefore exactly that of
    /// WritePatient.
    /// </summary>
    private static void WritePatientTemplate(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator assistito_domicilio_cap, System.Xml.XPath.XPathNavigator assistito_domicilio_comune, System.Xml.XPath.XPathNavigator assistito_domicilio_numero_civico, System.Xml.XPath.XPathNavigator assistito_domicilio_via_piazza, System.Xml.XPath.XPathNavigator assistito_nascita_sigla_provincia, System.Xml.XPath.XPathNavigator assistito_nascita_comune, System.Xml.XPath.XPathNavigator assistito_nascita_data, System.Xml.XPath.XPathNavigator assistito_sesso, System.Xml.XPath.XPathNavigator assistito_nome, System.Xml.XPath.XPathNavigator assistito_cognome, System.Xml.XPath.XPathNavigator assistito_codice_fiscale, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The arguments must follow WritePatient's parameter order, not WritePatientTemplate's: the first eleven assistito_*
        // parameters keep the same order, but everything from tipo_di_prescrizione on is listed in
        // reverse. Each argument here is named like its target parameter, so keep the two lists
        // matched by name when adding or removing one.
        WritePatient(runtime, assistito_domicilio_cap, assistito_domicilio_comune, assistito_domicilio_numero_civico, assistito_domicilio_via_piazza, assistito_nascita_sigla_provincia, assistito_nascita_comune, assistito_nascita_data, assistito_sesso, assistito_nome, assistito_cognome, assistito_codice_fiscale, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione);
    }
    
    /// <summary>
    /// Writes one p:patient element and all its children in a single forward pass. Of its
    /// navigators it reads the Value of just six: assistito_cognome, assistito_nome,
    /// assistito_sesso, assistito_nascita_data, assistito_nascita_comune and
    /// assistito_nascita_sigla_provincia. Each of those six must be non-null, because .Value is
    /// read directly. A null one throws NullReferenceException partway through and leaves the
    /// elements opened so far unclosed in the output.
    /// </summary>
    private static void WritePatient(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator assistito_domicilio_cap, System.Xml.XPath.XPathNavigator assistito_domicilio_comune, System.Xml.XPath.XPathNavigator assistito_domicilio_numero_civico, System.Xml.XPath.XPathNavigator assistito_domicilio_via_piazza, System.Xml.XPath.XPathNavigator assistito_nascita_sigla_provincia, System.Xml.XPath.XPathNavigator assistito_nascita_comune, System.Xml.XPath.XPathNavigator assistito_nascita_data, System.Xml.XPath.XPathNavigator assistito_sesso, System.Xml.XPath.XPathNavigator assistito_nome, System.Xml.XPath.XPathNavigator assistito_cognome, System.Xml.XPath.XPathNavigator assistito_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione) {
        // Every write goes to this single XmlQueryOutput, so the patient element lands at the
        // writer's current position, as a child of whatever element the caller has open at that
        // moment.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The outer element is opened with WriteStartElement and closed at the very end with the
        // matching WriteEndElement. Every nested element instead uses the Unchecked calls with an
        // explicit prefix, local name and namespace. Each of those end calls repeats the exact
        // triple of its start call, and all of them use prefix p in urn:hl7-org:v3epre.
        output.WriteStartElement("p", "patient", "urn:hl7-org:v3epre");
        // Namespace declarations belong between opening the start tag and
        // StartElementContentUnchecked. This one makes urn:hl7-org:v3 the default namespace in
        // scope on patient and everything written inside it.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        // Binds the xsi prefix on patient, so it is in scope for all of the element's descendants
        // in the output.
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Ends the start tag of patient. After this call no attribute or namespace declaration can
        // be added to patient, so any new one has to be inserted above this line.
        output.StartElementContentUnchecked();
        // The name element holds family followed by given. Swapping the two blocks below swaps
        // their order in the output document.
        output.WriteStartElementUnchecked("p", "name", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // Each text-only child follows the same four-step pattern: start element,
        // StartElementContentUnchecked, text, then end element with the same prefix, name and
        // namespace.
        output.WriteStartElementUnchecked("p", "family", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The surname is copied as it is. An empty Value still produces a family element, just
        // with no text in it.
        output.WriteStringUnchecked(assistito_cognome.Value);
        output.WriteEndElementUnchecked("p", "family", "urn:hl7-org:v3epre");
        output.WriteStartElementUnchecked("p", "given", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The given name is copied unchanged from assistito_nome. As with family, an empty Value
        // leaves an empty given element rather than dropping it.
        output.WriteStringUnchecked(assistito_nome.Value);
        output.WriteEndElementUnchecked("p", "given", "urn:hl7-org:v3epre");
        // Closes name only after both family and given have ended, because the end calls must
        // unwind in reverse order of the start calls.
        output.WriteEndElementUnchecked("p", "name", "urn:hl7-org:v3epre");
        // administrativeGenderCode has attributes and no content. Its attributes are therefore
        // written between the start call and StartElementContentUnchecked, and the element is
        // closed straight afterwards.
        output.WriteStartElementUnchecked("p", "administrativeGenderCode", "urn:hl7-org:v3epre");
        // codeSystem is a fixed literal written for every patient. Only the code attribute below
        // changes with the input.
        output.WriteStartAttributeUnchecked("codeSystem");
        output.WriteStringUnchecked("2.16.840.1.113883.5.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("code");
        // The sex code is written exactly as found, with no mapping or check. For example, a Value
        // of M becomes code="M", and an empty Value becomes code="".
        output.WriteStringUnchecked(assistito_sesso.Value);
        output.WriteEndAttributeUnchecked();
        // This call closes the attribute list. Writing code or codeSystem after it would no longer
        // attach them to administrativeGenderCode.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "administrativeGenderCode", "urn:hl7-org:v3epre");
        // birthTime carries the date only in its value attribute and has no text content, so it
        // follows the same attribute-then-close pattern as administrativeGenderCode.
        output.WriteStartElementUnchecked("p", "birthTime", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // The birth date is copied without parsing or reformatting. A source Value of 19800115
        // appears as value="19800115", and any other format passes through unchanged.
        output.WriteStringUnchecked(assistito_nascita_data.Value);
        output.WriteEndAttributeUnchecked();
        // Must come after the value attribute above, since attributes can no longer be added once
        // content has started.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "birthTime", "urn:hl7-org:v3epre");
        // The birthplace nests four levels deep: birthplace, then place, then addr, and finally
        // the city and county leaves. The three end calls after county close these containers
        // innermost first.
        output.WriteStartElementUnchecked("p", "birthplace", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // place and addr carry no attributes or text of their own; they only wrap the city and
        // county elements below.
        output.WriteStartElementUnchecked("p", "place", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The birth municipality from assistito_nascita_comune goes in as city text, unchanged.
        output.WriteStringUnchecked(assistito_nascita_comune.Value);
        output.WriteEndElementUnchecked("p", "city", "urn:hl7-org:v3epre");
        // county follows city inside the same addr element, so their relative order in the output
        // matches the order of these two blocks.
        output.WriteStartElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The province text from assistito_nascita_sigla_provincia is written exactly as supplied,
        // with no length or case adjustment.
        output.WriteStringUnchecked(assistito_nascita_sigla_provincia.Value);
        output.WriteEndElementUnchecked("p", "county", "urn:hl7-org:v3epre");
        // addr, place and birthplace close in reverse order of opening. Dropping or reordering one
        // of these three calls would leave the remaining Unchecked end calls naming the wrong
        // elements.
        output.WriteEndElementUnchecked("p", "addr", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "place", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "birthplace", "urn:hl7-org:v3epre");
        // Closes patient with the plain WriteEndElement that pairs with the WriteStartElement at
        // the top. It must stay the last write, so that every child above ends up inside patient
        // and the caller's writer returns to the depth it had on entry.
        output.WriteEndElement();
    }
}

#pragma warning restore 1591
