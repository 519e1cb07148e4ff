    /*
     * Builds prescription entries for an HL7 v3 XML output by walking the input with XSLT runtime
     * iterators and writing straight to the runtime's XmlQueryOutput. Each item-list child (name
     * 19) of each request child (name 18) under the context node gets one p:entry wrapping a
     * p:act. A running position counter numbers these entries across all requests. The act's code
     * comes from the first code found among the list's items, with code system and version taken
     * from parameters, and its originalText points at a reference named from the position. A
     * priorityCode and a diagnosis entryRelationship are added only when the urgency code and the
     * diagnosis description are non-empty.
     */
    using System;
    using System.Xml;
    using System.Xml.Schema;
    using System.Xml.Xsl;
    using System.Xml.Xsl.Runtime;
    using System.Xml.XPath;
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
        
        /// <summary>
        /// Receives the runtime, the context node and the stylesheet's parameter values as
        /// navigators, and appends everything to runtime.Output wherever the caller's output
        /// currently stands. The body reads classCode, the local catalog OID and version, the four
        /// urgency values, CodDiagnosi and DescrizioneDiagnosi; the entries depend on the input
        /// tree only through the iterated children and the position counter.
        /// </summary>
        private static void WriteTrasportoEntries(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator classCode, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
            // ElementContentIterator is a struct, so each variable starts as default and is set up
            // by Create before use. Create is called again for every new parent, which lets one
            // variable serve every pass of its loop. Each iterator yields the element children
            // that match one atomized local name and namespace.
            ElementContentIterator requestIterator = default(ElementContentIterator);
            ElementContentIterator itemListIterator = default(ElementContentIterator);
            ElementContentIterator itemIterator = default(ElementContentIterator);
            ElementContentIterator codeIterator = default(ElementContentIterator);
            ElementContentIterator valueItemIterator = default(ElementContentIterator);
            ElementContentIterator valueCodeIterator = default(ElementContentIterator);
            XmlQueryOutput output = runtime.Output;
            // Counts item lists across all requests and is never reset per request. With two
            // requests of two item lists each, the entries get positions 1, 2, 3 and 4.
            int position = 0;
            // Atomized name 1 is the namespace used for every child lookup here; names 18 and 19
            // pick the outer and inner children that drive the two loops.
            requestIterator.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
            while (requestIterator.MoveNext()) {
                itemListIterator.Create(requestIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
                while (itemListIterator.MoveNext()) {
                    // Incremented before anything is written, so the first entry gets position 1
                    // rather than 0.
                    position = (position + 1);
                    // The entry is opened with the checked WriteStartElement and closed by the
                    // checked WriteEndElement at the end of the loop body. The two declarations
                    // that follow put the default namespace urn:hl7-org:v3 and the xsi prefix in
                    // scope on each entry.
                    output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                    output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                    output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                    // Closes the entry's start tag, so no more attributes or namespace
                    // declarations can be added to it.
                    output.StartElementContentUnchecked();
                    // Every act gets the fixed moodCode EVN and the caller-supplied classCode;
                    // neither depends on the current item list.
                    output.WriteStartElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("EVN");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked(classCode.Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("code");
                    // The code attribute stays open while the item children are scanned below. The
                    // scan only reads the input, so nothing else is written into the open
                    // attribute.
                    // Takes the code from the first item child (name 78) that has a code child
                    // (name 79). Item children without one are skipped, and later codes in the
                    // same list are ignored.
                    itemIterator.Create(itemListIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                    String firstCode = "";
                    while (itemIterator.MoveNext()) {
                        codeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                        if (codeIterator.MoveNext()) {
                            firstCode = codeIterator.Current.Value;
                            break;
                        }
                    }
                    String codeValue;
                    // A non-empty first code sends a second scan over the list's items, using the
                    // other iterator pair with the same names and the same break rule, so
                    // codeValue ends up as that same first code.
                    if ((firstCode.Length > 0)) {
                        codeValue = "";
                        valueItemIterator.Create(itemListIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                        while (valueItemIterator.MoveNext()) {
                            valueCodeIterator.Create(valueItemIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                            if (valueCodeIterator.MoveNext()) {
                                codeValue = valueCodeIterator.Current.Value;
                                break;
                            }
                        }
                    }
                    else {
                        codeValue = "TODO";
                    }
                    // TextRtfConstruction wraps the string as a text tree fragment and Value reads
                    // its text back, so the attribute receives codeValue unchanged.
                    output.WriteStringUnchecked(runtime.TextRtfConstruction(codeValue, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                    output.WriteEndAttributeUnchecked();
                    // The code system OID and version come from parameters, while the system name
                    // is a fixed label, so every entry uses the same code system regardless of its
                    // item list.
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
                    output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.StartElementContentUnchecked();
                    output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("value");
                    // position is turned into a double and then into an XPath string, which yields
                    // the integer form with no decimal part. The third item list therefore gets
                    // value prest_3. The nested TextRtfConstruction calls only wrap and unwrap the
                    // text.
                    output.WriteStringUnchecked(runtime.TextRtfConstruction(String.Concat("prest_", runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value);
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();
                    // Closes reference, originalText and then code, in reverse order of opening,
                    // leaving act open for the optional children that follow.
                    output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                    output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                    // Only the urgency code is tested; the descriptions and translation values are
                    // written as they are, even when empty. None of these values depends on the
                    // item list, so the same priorityCode is repeated in every entry.
                    if ((urgenza_della_prestazione_codice.Value.Length > 0)) {
                        output.WriteStartElementUnchecked("p", "priorityCode", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("code");
                        output.WriteStringUnchecked(urgenza_della_prestazione_codice.Value);
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystem");
                        output.WriteStringUnchecked("2.16.840.1.113883.5.7");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("codeSystemName");
                        output.WriteStringUnchecked("Act Priority");
                        output.WriteEndAttributeUnchecked();
                        output.WriteStartAttributeUnchecked("displayName");
                        output.WriteStringUnchecked(urgenza_della_prestazione_descrizione.Value);
                        output.WriteEndAttributeUnchecked();
                        output.StartElementContentUnchecked();
                        // The translation carries a second coding of the urgency under a fixed
                        // system and name, with its code and display text from the translation
                        // parameters.
                        output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                        output.WriteStartAttributeUnchecked("codeSystemName");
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
                    // This block depends on the description, not on the code. A non-empty
                    // description with an empty CodDiagnosi still yields an observation with
                    // code="". The typeCode RSON ties the observation to the act, and like
                    // priorityCode it is identical in every entry.
                    if (!String.Equals(DescrizioneDiagnosi.Value, "")) {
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
                        // The diagnosis code system and its ICD-9CM name are fixed; only the code
                        // and displayName come from parameters.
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
                    // The act is closed with the unchecked writer, then the entry with the checked
                    // WriteEndElement that pairs with the checked start. The next item list,
                    // whether in the same request or the next one, opens a fresh entry.
                    output.WriteEndElementUnchecked("p", "act", "urn:hl7-org:v3epre");
                    output.WriteEndElement();
                }
            }
        }
    }
