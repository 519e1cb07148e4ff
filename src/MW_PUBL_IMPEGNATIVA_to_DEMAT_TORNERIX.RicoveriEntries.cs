public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    
    /// <summary>
    /// Writes one HL7 entry element, which wraps an act, for each item found two levels below
    /// context: first the children whose name is at atomized index 23, then their children at index
    /// 24. Of the many navigator parameters, the body reads only these, each through its Value
    /// string: classCode, the local catalogue OID and version, the four urgency values, and the two
    /// diagnosis values. These values are the same on every entry. Everything goes into
    /// runtime.Output, so the caller must have that writer positioned where entry elements may
    /// appear.
    /// </summary>
    internal static void WritePrestazioneEntries(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator context, System.Xml.XPath.XPathNavigator classCode, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codesystem_esenzione) {
        // The iterators are structs declared once and set up by Create at each point of use, so
        // each inner iterator starts over for every outer element.
        System.Xml.Xsl.Runtime.ElementContentIterator sourceIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator itemIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator codeParentIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator codeIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueParentIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator valueIterator = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // Caches the runtime's current writer, and every element and attribute below is written
        // through it.
        System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
        // Counts entries across all source elements, not per source element. It is incremented
        // before the entry is written, so the first entry is number 1. With two sources holding
        // two and three items, the references run from prest_1 to prest_5.
        int entryIndex = 0;
        // Selects the children of context whose local name matches atomized index 23 and whose
        // namespace matches index 1, comparing names from the runtime's name table.
        sourceIterator.Create(context, runtime.GetAtomizedName(23), runtime.GetAtomizedName(1));
        
        while (sourceIterator.MoveNext()) {
            // For each source element, walks its own children with name index 24, and each such
            // child produces exactly one entry. A source element without such children adds
            // nothing to the output.
            itemIterator.Create(sourceIterator.Current, runtime.GetAtomizedName(24), runtime.GetAtomizedName(1));
            
            while (itemIterator.MoveNext()) {
                entryIndex = (entryIndex + 1);
                // The entry element is opened with the checked call and closed by the generic
                // WriteEndElement at the bottom. Its descendants use unchecked calls, which rely
                // on this code keeping starts, attributes and ends balanced and in the right
                // order.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                // Every entry redeclares the default namespace and the xsi prefix, while the
                // elements themselves are written with prefix p in a different namespace URI.
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                // All attributes of an element must be written before
                // StartElementContentUnchecked, and only child content may follow it. The same
                // pattern repeats for every element below.
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("EVN");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("classCode");
                // classCode comes from the caller and is identical on every entry, while moodCode
                // is always the literal EVN.
                output.WriteStringUnchecked(classCode.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                // The code attribute stays open during the lookup below, which writes nothing.
                string codeCheck = "";
                // Looks through the item's children with name index 78 in document order and takes
                // the value of the first child with name index 79 found under any of them. Parents
                // lacking that child are skipped. codeCheck stays empty when no such child exists,
                // or when the first one found has empty text.
                codeParentIterator.Create(itemIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                while (codeParentIterator.MoveNext()) {
                    codeIterator.Create(codeParentIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                    if (codeIterator.MoveNext()) {
                        codeCheck = codeIterator.Current.Value;
                        break;
                    }
                }
                
                string codeValue;
                // A non-empty codeCheck triggers a second search over the same children in the
                // same order, so codeValue ends up equal to codeCheck. For example, if an item's
                // first 78 child has no 79 child and its second one has a 79 child reading "89.7",
                // both searches give "89.7".
                if ((codeCheck.Length > 0)) {
                    codeValue = "";
                    valueParentIterator.Create(itemIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                    while (valueParentIterator.MoveNext()) {
                        valueIterator.Create(valueParentIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                        if (valueIterator.MoveNext()) {
                            codeValue = valueIterator.Current.Value;
                            break;
                        }
                    }
                } else {
                    // When the lookup found nothing, or found empty text, the code attribute
                    // carries this fixed literal instead of being left empty.
                    codeValue = "TODO";
                }
                
                // TextRtfConstruction wraps the string as a text result tree fragment, and reading
                // Value gives back the same text. That text becomes the code attribute, which is
                // then closed.
                output.WriteStringUnchecked(runtime.TextRtfConstruction(codeValue, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                output.WriteEndAttributeUnchecked();
                // codeSystem and codeSystemVersion come from the local catalogue arguments and are
                // the same on every entry. The codeSystemName between them is a fixed Italian
                // label.
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Dizionario regionale delle prestazioni sanitarie");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked(codeSystemVersion_catalogo_locale_prestazioni.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // originalText holds only a reference element and no text, and the reference value
                // points at an anchor built from the running entry number.
                output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                // entryIndex is converted to a double and then to a string by XPath rules, so
                // whole numbers print without a decimal part: entry 3 gives "prest_3". The result
                // is wrapped twice in text fragments and read back through Value each time, which
                // leaves the string unchanged.
                output.WriteStringUnchecked(runtime.TextRtfConstruction(("prest_" + runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(entryIndex)), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // Closes reference, originalText and the act's code in the reverse of their
                // opening order, and this order must mirror the starts above.
                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                // priorityCode is written only when the urgency code is non-empty. In that case
                // the description and both translation values are written as given, even when
                // empty.
                if ((urgenza_della_prestazione_codice.Value.Length > 0)) {
                    output.WriteStartElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(urgenza_della_prestazione_codice.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystem");
                    // The code system identifier and name for the priority code are fixed literals
                    // and do not depend on any argument.
                    output.WriteStringUnchecked("2.16.840.1.113883.5.7");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("Act Priority");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("displayName");
                    output.WriteStringUnchecked(urgenza_della_prestazione_descrizione.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The translation child repeats the urgency in a second coding system, with
                    // its own code and description supplied by the caller.
                    output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    // The C# escapes produce two apostrophes in a row in the written label.
                    output.WriteStringUnchecked("Priorita\'\' Ricetta");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(urgenza_della_prestazione_translation_codice.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.2.3");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("displayName");
                    output.WriteStringUnchecked(urgenza_della_prestazione_translation_descrizione.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                }
                // Whether the diagnosis block is written depends only on the description being
                // non-empty. CodDiagnosi is written as given, so a description with an empty code
                // still produces the observation with an empty code attribute.
                if (!string.Equals(DescrizioneDiagnosi.Value, "")) {
                    // The entryRelationship with typeCode RSON nests an observation with classCode
                    // OBS and moodCode EVN, which in turn holds a single code element.
                    output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("typeCode");
                    output.WriteStringUnchecked("RSON");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked("OBS");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("EVN");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // The diagnosis code uses a fixed code system identifier named ICD-9CM and
                    // carries the description as its displayName.
                    output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("codeSystem");
                    output.WriteStringUnchecked("2.16.840.1.113883.6.103");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("ICD-9CM");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("code");
                    output.WriteStringUnchecked(CodDiagnosi.Value);
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("displayName");
                    output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                }
                // Ends the act with the unchecked call, then closes the entry with the checked
                // WriteEndElement that matches its checked start.
                output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                // After this the loop moves on to the next item. Once every item under every
                // source element has been written, the method returns without writing anything
                // more.
                output.WriteEndElement();
            }
        }
        
    }
}
