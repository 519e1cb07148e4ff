/*
 * Emits the rehabilitation part of a prescription as a sequence of HL7 entries, one for each
 * service element found two levels below the current node. The quantity and problem nodes are
 * gathered once at the start. For each service, its values are derived as text nodes: the running
 * prest_N id, the internal and local codes, the two key attributes, the matched quantity and
 * diagnosis code, the access type, the note, the description and the session count. The entry and
 * its observation are then written: the code with originalText and translation, an optional
 * priorityCode and a repeatNumber. The values are passed to the relationship template before the
 * observation and entry are closed.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Writes one entry/observation for each rehabilitation service (18/19), coded in the
    /// rehabilitation catalogue, with the number of sessions as repeatNumber, then hands the
    /// service's values to WriteRiabilitazioneRelationshipsTemplate inside the observation. The values are worked out as
    /// WritePrestazioniEntries does for WriteDiagnosisAndAccessTemplate, and the prest_N
    /// references run on across groups. The keyed lookups search the prescription itself, the
    /// grandparent of every service.
    /// </summary>
    private static void WriteRiabilitazioneEntries(XmlQueryRuntime runtime, XPathNavigator current, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
        // Both iterators are value types that are re-created with Create for each traversal. The
        // inner one is rebuilt for every group, so it only ever walks that group's children.
        ElementContentIterator groupIterator = default(ElementContentIterator);
        ElementContentIterator itemIterator = default(ElementContentIterator);
        // keyNav is one reusable navigator. Each attribute probe first repositions it with
        // SyncToNavigator, because MoveToAttribute leaves it on the attribute rather than on the
        // element.
        XPathNavigator keyNav = null;
        // The two sequences are filled once, before any service is visited, and are scanned in
        // full for every service. Each lookup therefore costs one pass over these lists, not a new
        // search of the tree.
        XmlQueryNodeSequence quantities = XmlQueryNodeSequence.CreateOrReuse(null);
        XmlQueryNodeSequence problems = XmlQueryNodeSequence.CreateOrReuse(null);
        // The quantity nodes are gathered along a four-step name path, and the problem nodes on
        // the next line along a two-step path, both starting from current.
        CollectNodesAtPath(runtime, current, quantities, new int[] { 7, 8, 74, 75 }, 0);
        CollectNodesAtPath(runtime, current, problems, new int[] { 25, 26 }, 0);
        XmlQueryOutput output = runtime.Output;
        // The position counter is never reset between groups. For example, a first group with two
        // services and a second with one yield prest_1, prest_2 and prest_3.
        int position = 0;
        // The outer loop visits the element children of current that match the atomized local name
        // and namespace. The inner loop then visits the matching children of each group.
        groupIterator.Create(current, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (groupIterator.MoveNext()) {
            itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
            while (itemIterator.MoveNext()) {
                // The counter is incremented before use, so numbering starts at 1.
                position++;
                XPathNavigator item = itemIterator.Current;
                // The count is converted through double so that XSLT number formatting applies; a
                // position of 3 becomes "3", not "3.0", and the id on the next line becomes
                // "prest_3".
                XPathNavigator n_prescrizione_2 = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(position)), BaseUri);
                XPathNavigator id_item_prescrizione_2 = runtime.TextRtfConstruction("prest_" + n_prescrizione_2.Value, BaseUri);
                // codiceInterno is kept as a plain string because it is tested again below for the
                // note prefixes.
                string codiceInterno = FirstValueAtPath(runtime, item, 22);
                // An empty internal code is replaced by "NC", so the translation code attribute is
                // never empty.
                XPathNavigator codice_mw_prestazione = runtime.TextRtfConstruction(codiceInterno.Length > 0 ? codiceInterno : "NC", BaseUri);
                XPathNavigator codice_locale_prestazione = runtime.TextRtfConstruction(FirstValueAtPath(runtime, item, 78, 79), BaseUri);
                // keyNav is re-synchronised before each attribute read; the second read would
                // otherwise start from the attribute the first one moved to.
                keyNav = SyncToNavigator(keyNav, item);
                // A service without the key attribute gets "", so its lookup below can only match
                // an entry whose attribute is present and empty.
                XPathNavigator io_id_prescrizione_accertamento = runtime.TextRtfConstruction(keyNav.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) ? keyNav.Value : "", BaseUri);
                keyNav = SyncToNavigator(keyNav, item);
                XPathNavigator io_id_problema = runtime.TextRtfConstruction(keyNav.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) ? keyNav.Value : "", BaseUri);
                // The first entry whose key attribute equals the service's and that has the value
                // child wins. Entries without the attribute are skipped.
                string quantity = null;
                // The quantity == null test comes first, so after a match the remaining entries
                // are still visited but no longer probed, and the first match in document order
                // wins.
                foreach (XPathNavigator entry in quantities) {
                    keyNav = SyncToNavigator(keyNav, entry);
                    // The comparison is an exact, case-sensitive string match between the entry's
                    // attribute and the service's key.
                    if (quantity == null && keyNav.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) && string.Equals(keyNav.Value, io_id_prescrizione_accertamento.Value))
                        quantity = FirstValueAtPath(runtime, entry, new int[] { 77 }, 0);
                }
                // When no entry matches, the quantity becomes "".
                XPathNavigator prescrizioni_quantita = runtime.TextRtfConstruction(quantity ?? "", BaseUri);
                string problem = null;
                // The problem lookup follows the same first-match pattern, keyed on the second
                // attribute and reading its value from a different child.
                foreach (XPathNavigator entry in problems) {
                    keyNav = SyncToNavigator(keyNav, entry);
                    if (problem == null && keyNav.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) && string.Equals(keyNav.Value, io_id_problema.Value))
                        problem = FirstValueAtPath(runtime, entry, new int[] { 27 }, 0);
                }
                // When no problem entry matches, the diagnosis code becomes "".
                XPathNavigator codice_icd9_cm_problema_mw = runtime.TextRtfConstruction(problem ?? "", BaseUri);
                XPathNavigator CodTipoAccesso = runtime.TextRtfConstruction(FirstValueAtPath(runtime, item, 81), BaseUri);
                // The access description is derived from the code: "1" gives "Primo Accesso", "0"
                // gives "Altra tipologia di Accesso", and any other value, including an empty one,
                // gives "".
                XPathNavigator DescrizioneTipoAccesso = runtime.TextRtfConstruction(string.Equals(CodTipoAccesso.Value, "1") ? "Primo Accesso" : (string.Equals(CodTipoAccesso.Value, "0") ? "Altra tipologia di Accesso" : ""), BaseUri);
                // The same literal is used for every service, whatever the input holds, and is
                // passed to the relationship template.
                XPathNavigator codice_icd9_cm = runtime.TextRtfConstruction("799.9", BaseUri);
                // The local note is read only for a service code that starts with neither "MW" nor "DRG".
                XPathNavigator nota_locale_prestazione = runtime.TextRtfConstruction(codiceInterno.Length > 0 && !XsltFunctions.StartsWith(codiceInterno, "MW") && !XsltFunctions.StartsWith(codiceInterno, "DRG") ? FirstValueAtPath(runtime, item, 89) : "", BaseUri);
                // The local description and the session count are read from the service's own
                // children and not through the keyed lookups.
                XPathNavigator descrizione_locale_prestazione = runtime.TextRtfConstruction(FirstValueAtPath(runtime, item, 71), BaseUri);
                XPathNavigator numero_sedute = runtime.TextRtfConstruction(FirstValueAtPath(runtime, item, 82), BaseUri);
                // The number of sessions, when given, is the repeat count; else the prescribed quantity.
                XPathNavigator quantita = runtime.TextRtfConstruction(numero_sedute.Value.Length > 0 ? numero_sedute.Value : prescrizioni_quantita.Value, BaseUri);

                // The entry receives the namespace declarations, and the observation is opened
                // right after it with the checked call. The two are closed in reverse order by the
                // two argument-less WriteEndElement calls at the end of the loop body.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
                output.WriteStartElement("p", "observation", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                // The moodCode here is RQO, unlike the EVN used in the drug relationships.
                output.WriteStringUnchecked("RQO");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // The primary code is the local rehabilitation code, with codeSystem and
                // codeSystemVersion taken from the parameters and a fixed codeSystemName.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(codice_locale_prestazione.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Catalogo Regione Tornerix");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked(codeSystemVersion_catalogo_locale_prestazioni_riabilitative.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                // originalText carries only a reference whose value is the prest_N id. The same id
                // is also passed to the relationship template.
                output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();
                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(id_item_prescrizione_2.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                // The translation holds the internal code, or "NC", in a fixed code system with
                // version "-".
                output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(codice_mw_prestazione.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked("2.16.840.1.113883.2.9.2.90.6.12");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Nomenclatore Regione Tornerix");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked("-");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                // priorityCode is written only when the urgency code is non-empty. Once it is
                // written, its nested translation is always present, even if the translation code
                // or description is empty.
                if (urgenza_della_prestazione_codice.Value.Length > 0) {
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
                    // The translation gives the same urgency in a second code system, using the
                    // translation code and description.
                    output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("codeSystemName");
                    output.WriteStringUnchecked("Priorita'' Ricetta");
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
                // repeatNumber is written for every service, whether or not a session count or
                // quantity was found.
                output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(quantita.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                // WriteRiabilitazioneRelationshipsTemplate writes the diagnosis and access relationships inside the observation.
                WriteRiabilitazioneRelationshipsTemplate(runtime, DescrizioneTipoAccesso, CodTipoAccesso, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, prescrizioni_quantita, numero_sedute, quantita, io_id_prescrizione_accertamento, nota_locale_prestazione, descrizione_locale_prestazione, codice_locale_prestazione, codice_mw_prestazione, id_item_prescrizione_2, n_prescrizione_2, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
                // This first close ends the observation, so everything the template wrote stays
                // inside it. The next line closes the entry.
                output.WriteEndElement();
                // Ends the entry for this service before the next service is processed.
                output.WriteEndElement();
            }
        }
    }
}
