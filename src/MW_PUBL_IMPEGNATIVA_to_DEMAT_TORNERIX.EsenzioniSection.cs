public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Writes the exemptions section as a component, then passes every navigator on to WritePrescrizioniSection for the
    /// sections that follow. Values are read through .Value, which gives each navigator's string
    /// value.
    /// </summary>
    private static void WriteEsenzioniSection(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator current, System.Xml.XPath.XPathNavigator codesystem_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator assistito_asl) {
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // The checked WriteStartElement opens the outer component element, with prefix p bound to
        // urn:hl7-org:v3epre. It is closed by the matching no-argument WriteEndElement at the
        // bottom of the method, so the two calls must stay paired.
        output.WriteStartElement("p", "component", "urn:hl7-org:v3epre");
        // Namespace declarations, like attributes, are written between the start of an element and
        // StartElementContentUnchecked. Both declarations sit on component, while every element
        // below carries the p prefix.
        output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // This ends the start tag of component, so only child content can follow. Any further
        // attribute or namespace for component has to be added above this line.
        output.StartElementContentUnchecked();
        // The section nests inside component and holds code, title, text and entry in that order.
        // It is closed just before component itself.
        output.WriteStartElementUnchecked("p", "section", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // The section code is built from attributes only. Each attribute is a start call, a string
        // and an end call. The element is closed right after its content is started, so it has no
        // children.
        output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        // The code and displayName come from caller-supplied navigators, read as their string
        // value. A null navigator here would throw NullReferenceException before anything past
        // this attribute is written.
        output.WriteStringUnchecked(codice_LOINC_relativo_a_section_Esenzioni.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("displayName");
        output.WriteStringUnchecked(descrizione_del_codice_LOINC_relativo_a_section_Esenzioni.Value);
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystem");
        // The code system, its name and its version are fixed literals. Only the code and its
        // display name vary from one call to the next.
        output.WriteStringUnchecked("2.16.840.1.113883.6.1");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemName");
        output.WriteStringUnchecked("LOINC");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("codeSystemVersion");
        output.WriteStringUnchecked("2.19");
        output.WriteEndAttributeUnchecked();
        // Starting the content and then ending the element at once yields an empty code element
        // carrying the five attributes above.
        output.StartElementContentUnchecked();
        output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
        // The title text is a fixed literal and does not depend on any parameter.
        output.WriteStartElementUnchecked("p", "title", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStringUnchecked("Esenzioni");
        output.WriteEndElementUnchecked("p", "title", "urn:hl7-org:v3epre");
        // The text element holds the readable part of the section. It has a single content
        // element, whose ID is what the coded entry below points back to.
        output.WriteStartElementUnchecked("p", "text", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // This ID and the reference value written further down are tied together: the reference is
        // this ID with a leading '#'. Renaming one without the other breaks the link from the
        // entry to its text.
        output.WriteStartElementUnchecked("p", "content", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("ID");
        output.WriteStringUnchecked("esenz_1");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The exemption description is written unchanged as the text of content. If the value is
        // empty, the content element is still written, only with no text inside.
        output.WriteStringUnchecked(descrizione_mw_esenzione.Value);
        output.WriteEndElementUnchecked("p", "content", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "text", "urn:hl7-org:v3epre");
        // The entry wraps a single act. The act's children are a code element, whose attributes
        // depend on whether an exemption code is present, and an originalText that refers back to
        // the narrative above.
        output.WriteStartElementUnchecked("p", "entry", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        // classCode and moodCode are fixed literals. The act gets no StartElementContentUnchecked
        // call of its own. Its child is opened with the checked WriteStartElement.
        output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("classCode");
        output.WriteStringUnchecked("ACT");
        output.WriteEndAttributeUnchecked();
        output.WriteStartAttributeUnchecked("moodCode");
        output.WriteStringUnchecked("EVN");
        output.WriteEndAttributeUnchecked();
        // This checked start is paired with the no-argument WriteEndElement after originalText.
        // codeSystemName is written first and is the same whichever branch runs below.
        output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("codeSystemName");
        output.WriteStringUnchecked("Tabella esenzioni");
        output.WriteEndAttributeUnchecked();
        // NormalizeSpace trims the ends and collapses inner runs of whitespace before the length
        // is measured, so a value made only of spaces counts as empty. For example, " X1 "
        // normalizes to "X1", length 2, and takes the first branch; "   " normalizes to "", length
        // 0, and takes the second.
        if (System.Xml.Xsl.Runtime.XsltFunctions.NormalizeSpace(codice_esenzione.Value).Length > 0) {
            output.WriteStartAttributeUnchecked("code");
            // The raw value is written, not the normalized one. So " X1 " passes the test as "X1"
            // but keeps its surrounding spaces in the code attribute.
            output.WriteStringUnchecked(codice_esenzione.Value);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystem");
            // The code system comes from the caller only in this branch. It is written as it
            // stands, even when empty, because the test above looks only at the code.
            output.WriteStringUnchecked(codesystem_esenzione.Value);
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystemVersion");
            // Both branches write the same three attribute names, in the same order, with the same
            // codeSystemVersion literal. Only code and codeSystem differ between them.
            output.WriteStringUnchecked("2001");
            output.WriteEndAttributeUnchecked();
        } else {
            // With no usable exemption code, a fixed code "NE" and a fixed code system are written
            // instead. codesystem_esenzione is not read in this branch at all.
            output.WriteStartAttributeUnchecked("code");
            output.WriteStringUnchecked("NE");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystem");
            output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.2.2");
            output.WriteEndAttributeUnchecked();
            output.WriteStartAttributeUnchecked("codeSystemVersion");
            output.WriteStringUnchecked("2001");
            output.WriteEndAttributeUnchecked();
        }
        // Once the branch has run, the code element's attributes are complete. Its content is
        // started here, once, for both branches.
        output.StartElementContentUnchecked();
        // originalText carries no text of its own. It holds only a reference back to the narrative
        // in the text block.
        output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
        output.StartElementContentUnchecked();
        output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("value");
        // This value must equal "#" followed by the ID written on the content element in the text
        // block above. Otherwise the entry no longer points at the exemption description.
        output.WriteStringUnchecked("#esenz_1");
        output.WriteEndAttributeUnchecked();
        output.StartElementContentUnchecked();
        // The reference element is empty: its content is started and closed at once, so value is
        // its only payload.
        output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
        // This closes the code element opened with the checked WriteStartElement. Unlike the
        // Unchecked end calls around it, it takes no names.
        output.WriteEndElement();
        // Elements close in the reverse of the order they were opened: act, then entry, then
        // section, then component.
        output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "entry", "urn:hl7-org:v3epre");
        output.WriteEndElementUnchecked("p", "section", "urn:hl7-org:v3epre");
        // This closes the component opened by the checked call at the top of the method. After it,
        // nothing more is written into the exemption section.
        output.WriteEndElement();
        // The arguments run in the reverse of this method's parameter order, because they are
        // matched to WritePrescrizioniSection by position. A parameter added to both methods has to go in the matching
        // slot, or WritePrescrizioniSection silently receives a different value. WritePrescrizioniSection is called after the component is
        // closed, so whatever it writes follows this section rather than nesting inside it.
        WritePrescrizioniSection(runtime, current, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
    }
}
