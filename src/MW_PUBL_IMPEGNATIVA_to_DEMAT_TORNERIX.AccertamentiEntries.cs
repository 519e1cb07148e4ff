/*
 * Walks each child group of the given navigator and each item inside every group, numbering the
 * items with one running count, and writes one HL7 v3 entry holding a request observation for each
 * item. For every item it derives a position and a prest_N reference, a service code, an option
 * code and a key code, and an access type. The option and key codes are looked up in tables that
 * sit beside the groups under the same navigator. The derived values fill the observation's code
 * and repeatNumber parts, and the caller's urgency and diagnosis values fill its optional priority
 * and reason parts. The derived values then go, with every caller parameter, to
 * WriteAccessRelationshipTemplate while the observation is still open, so all output for one item
 * stays inside that item's entry.
 */
using System.Xml;
using System.Xml.Xsl;
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;
using System;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes one HL7 request entry for every item under every group of the navigator, then passes
    /// the item's derived values and all incoming parameters on to WriteAccessRelationshipTemplate. The long parameter list is
    /// forwarded to WriteAccessRelationshipTemplate unchanged.
    /// </summary>
    internal static void WriteAccertamentiEntries(XmlQueryRuntime runtime, XPathNavigator nav, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codesystem_esenzione)
    {
        // The iterators and navigators are declared once and reused for every item. Each Create
        // call restarts an iterator at a new parent, so no state carries over from the previous
        // item's lookups.
        ElementContentIterator groupIterator = default, itemIterator = default, codeParentIterator = default, codeIterator = default, codeParentIterator2 = default, codeIterator2 = default;
        XPathNavigator optionNav = null, optionParentNav = null, optionGrandParentNav = null;
        ElementContentIterator optionTableIterator = default, optionGroupIterator = default, optionListIterator = default, optionEntryIterator = default;
        XPathNavigator optionEntryNav = null;
        ElementContentIterator optionCodeIterator = default;
        XPathNavigator keyNav = null, keyParentNav = null, keyGrandParentNav = null;
        ElementContentIterator keyTableIterator = default, keyEntryIterator = default;
        XPathNavigator keyEntryNav = null;
        ElementContentIterator keyCodeIterator = default, accessIterator = default;
        // Every element below goes to this one XmlQueryOutput. The Unchecked writers expect the
        // usual order for each element: start it, write its attributes, call
        // StartElementContentUnchecked, then write children and the end tag.
        XmlQueryOutput output = runtime.Output;
        // Counts items across all groups and is never reset per group. With two groups of two
        // items each, the items get positions 1, 2, 3 and 4, not 1, 2, 1, 2.
        int i = 0;
        // Visits the child elements of nav that match atomized name 18 in the namespace at index
        // 1. Each match is treated as a group of items.
        groupIterator.Create(nav, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (groupIterator.MoveNext())
        {
            // Items are the matching children of the current group, so the parent of each item is
            // its group and the item's grandparent is the node nav is on.
            itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
            while (itemIterator.MoveNext())
            {
                i++;
                // Converts the count through an XPath double to its string form, so an integral
                // count such as 3 becomes "3", with no decimal part. TextRtfConstruction wraps the
                // string as a navigator so it can be passed on like the other parameters.
                XPathNavigator position = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(i)), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
                // Builds the reference text from the position. The third item overall gets
                // "prest_3", which is written into the code's originalText and also passed on
                // unchanged.
                XPathNavigator reference = runtime.TextRtfConstruction(string.Concat("prest_", position.Value), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // Scans the item's children named by atomized name 78 in order. It takes the text
                // of the first child named by atomized name 79 under the first of them that has
                // one. Later parents are not examined once a value is found, and foundCode stays
                // empty if none has one.
                string foundCode = "";
                codeParentIterator.Create(itemIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                while (codeParentIterator.MoveNext())
                {
                    codeIterator.Create(codeParentIterator.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                    if (codeIterator.MoveNext())
                    {
                        foundCode = codeIterator.Current.Value;
                        break;
                    }
                }
                string serviceCodeText;
                if (foundCode.Length > 0)
                {
                    serviceCodeText = "";
                    codeParentIterator2.Create(itemIterator.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                    while (codeParentIterator2.MoveNext())
                    {
                        codeIterator2.Create(codeParentIterator2.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                        if (codeIterator2.MoveNext())
                        {
                            serviceCodeText = codeIterator2.Current.Value;
                            break;
                        }
                    }
                }
                else
                {
                    serviceCodeText = "TODO";
                }
                // The service code becomes the code attribute of the observation's code element.
                XPathNavigator serviceCode = runtime.TextRtfConstruction(serviceCodeText, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // The option lookup starts from the current item. Its navigator is then moved onto
                // an attribute, so it is re-synced to the item for every item.
                optionNav = SyncToNavigator(optionNav, itemIterator.Current);
                // The item's attribute named by atomized name 76 gives the option value. If the
                // item lacks the attribute, the option is an empty string, not a missing value,
                // and that empty string is compared in the table search below.
                XPathNavigator option = runtime.TextRtfConstruction(!optionNav.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) ? "" : optionNav.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // The option code stays empty unless a matching table entry is found. An empty
                // result is still written as the repeatNumber value.
                string optionCodeText = "";
                optionParentNav = SyncToNavigator(optionParentNav, itemIterator.Current);
                // Moves up from the item to its group and then to the group's parent. Given how
                // the items were reached, that parent is the node nav points at, so the option
                // tables searched are siblings of the groups.
                if (optionParentNav.MoveToParent())
                {
                    optionGrandParentNav = SyncToNavigator(optionGrandParentNav, optionParentNav);
                    if (optionGrandParentNav.MoveToParent())
                    {
                        bool found = false;
                        // Searches nested levels of children under that node: tables (name 7),
                        // then groups (name 8), then lists (name 74), then entries (name 75). The
                        // search stops at the first entry whose attribute 76 equals the item's
                        // option and that has a child named 77.
                        optionTableIterator.Create(optionGrandParentNav, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        // The found flag is checked at every outer level because the break below
                        // leaves only the innermost loop. Without the flag, later tables, groups
                        // and lists would still be scanned, and a later match could overwrite the
                        // code.
                        while (!found && optionTableIterator.MoveNext())
                        {
                            optionGroupIterator.Create(optionTableIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                            while (!found && optionGroupIterator.MoveNext())
                            {
                                optionListIterator.Create(optionGroupIterator.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(1));
                                while (!found && optionListIterator.MoveNext())
                                {
                                    optionEntryIterator.Create(optionListIterator.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(1));
                                    // This innermost loop is the one the break leaves, so it needs
                                    // no found check of its own.
                                    while (optionEntryIterator.MoveNext())
                                    {
                                        optionEntryNav = SyncToNavigator(optionEntryNav, optionEntryIterator.Current);
                                        // An entry with no attribute 76 never matches. An entry
                                        // whose attribute value is empty matches an item that has
                                        // no option attribute, because both values are "". If
                                        // several entries match, the first one in document order
                                        // wins.
                                        if (optionEntryNav.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) && string.Equals(optionEntryNav.Value, option.Value))
                                        {
                                            optionCodeIterator.Create(optionEntryIterator.Current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(1));
                                            // A matching entry with no child named 77 is skipped,
                                            // and the search goes on to the next entry instead of
                                            // ending with an empty code.
                                            if (optionCodeIterator.MoveNext())
                                            {
                                                optionCodeText = optionCodeIterator.Current.Value;
                                                found = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                XPathNavigator optionCode = runtime.TextRtfConstruction(optionCodeText, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // The key lookup repeats the same pattern as the option lookup, with its own
                // navigators. Attribute 80 of the item gives the key, and it is empty when the
                // attribute is absent.
                keyNav = SyncToNavigator(keyNav, itemIterator.Current);
                XPathNavigator key = runtime.TextRtfConstruction(!keyNav.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) ? "" : keyNav.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                string keyCodeText = "";
                keyParentNav = SyncToNavigator(keyParentNav, itemIterator.Current);
                // Again climbs to the item's grandparent, which is nav's node, so the key tables
                // are also looked up among the siblings of the groups.
                if (keyParentNav.MoveToParent())
                {
                    keyGrandParentNav = SyncToNavigator(keyGrandParentNav, keyParentNav);
                    if (keyGrandParentNav.MoveToParent())
                    {
                        bool found = false;
                        // The key search has only two levels: tables named by 25 and entries named
                        // by 26. The first entry whose attribute 80 equals the key and that has a
                        // child named 27 supplies the key code.
                        keyTableIterator.Create(keyGrandParentNav, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
                        // The found flag ends the table loop after a match. The break below ends
                        // only the entry loop.
                        while (!found && keyTableIterator.MoveNext())
                        {
                            keyEntryIterator.Create(keyTableIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
                            // A matching entry without a child named 27 does not end the search.
                            // Later entries in the same table and later tables are still tried.
                            while (keyEntryIterator.MoveNext())
                            {
                                keyEntryNav = SyncToNavigator(keyEntryNav, keyEntryIterator.Current);
                                if (keyEntryNav.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) && string.Equals(keyEntryNav.Value, key.Value))
                                {
                                    keyCodeIterator.Create(keyEntryIterator.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(1));
                                    if (keyCodeIterator.MoveNext())
                                    {
                                        keyCodeText = keyCodeIterator.Current.Value;
                                        found = true;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                // An empty key code here is replaced by "799.9" only in the copy passed to WriteAccessRelationshipTemplate. The
                // raw keyCode is passed alongside it unchanged.
                XPathNavigator keyCode = runtime.TextRtfConstruction(keyCodeText, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // The access type is the text of the item's first child named by atomized name 81,
                // or "" when there is none. Only the values "1" and "0" are mapped to descriptions
                // further down.
                accessIterator.Create(itemIterator.Current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(1));
                XPathNavigator accessType = runtime.TextRtfConstruction(!accessIterator.MoveNext() ? "" : accessIterator.Current.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

                // Each entry is written with the p prefix in the urn:hl7-org:v3epre namespace. It
                // declares the plain HL7 v3 namespace as the default and the standard XML Schema
                // instance prefix xsi. Both declarations are unchecked, so no conflict test is
                // made against names already in scope.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");

                // The observation is a request, with classCode OBS and moodCode RQO. It stays open
                // until after WriteAccessRelationshipTemplate returns, so WriteAccessRelationshipTemplate writes inside it.
                output.WriteStartElement("p", "observation", "urn:hl7-org:v3epre");
                // Both attributes must be written before StartElementContentUnchecked, because
                // attributes cannot follow element content.
                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("RQO");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();

                // The service code is tagged with the specialist-services catalog OID and version
                // taken from the parameters. The fixed catalog name string is written as given.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(serviceCode.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystem");
                output.WriteStringUnchecked(OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche.Value);
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemName");
                output.WriteStringUnchecked("Catalogo Regione Tornerix");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("codeSystemVersion");
                output.WriteStringUnchecked(codeSystemVersion_catalogo_prestazioni_specialistiche.Value);
                output.WriteEndAttributeUnchecked();
                // The code element has content, originalText, which wraps only the reference
                // element. The three elements are closed in reverse order right after the
                // reference.
                output.StartElementContentUnchecked();

                output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();

                // The reference points back to the item by the same prest_N value that is passed
                // on to WriteAccessRelationshipTemplate.
                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(reference.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");

                // Urgency is optional. When the urgency code parameter is empty, no priorityCode
                // element, and so no translation, is written for any item, because the test uses a
                // parameter and nothing from the item.
                if (urgenza_della_prestazione_codice.Value.Length > 0)
                {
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

                    // The translation holds the second urgency code and description pair under a
                    // second fixed code system. It is nested inside priorityCode, so priorityCode
                    // is closed only after the translation ends.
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

                // Written for every item, even when the option lookup found nothing. In that case
                // the value attribute is an empty string rather than being left out.
                output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");
                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(optionCode.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");

                // The reason relationship depends on the description parameter alone. If
                // DescrizioneDiagnosi has text, CodDiagnosi is written as the code even when it is
                // empty. If the description is empty, a non-empty CodDiagnosi is not written here
                // at all. The same diagnosis appears in every item's entry.
                if (!string.Equals(DescrizioneDiagnosi.Value, ""))
                {
                    output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("typeCode");
                    output.WriteStringUnchecked("RSON");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();

                    // The nested observation uses moodCode EVN, in contrast to the RQO of the
                    // enclosing request observation. It has a code element and nothing else.
                    output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
                    output.WriteStartAttributeUnchecked("classCode");
                    output.WriteStringUnchecked("OBS");
                    output.WriteEndAttributeUnchecked();
                    output.WriteStartAttributeUnchecked("moodCode");
                    output.WriteStringUnchecked("EVN");
                    output.WriteEndAttributeUnchecked();
                    output.StartElementContentUnchecked();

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

                // Maps the access type: "1" becomes "Primo Accesso", "0" becomes "Altra tipologia
                // di Accesso", and any other value becomes empty. The raw access type is also
                // passed on. WriteAccessRelationshipTemplate runs while the observation is still open, so anything it writes
                // lands inside that observation.
                WriteAccessRelationshipTemplate(runtime, runtime.TextRtfConstruction(!string.Equals(accessType.Value, "1") ? (!string.Equals(accessType.Value, "0") ? "" : "Altra tipologia di Accesso") : "Primo Accesso", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), accessType, runtime.TextRtfConstruction(keyCode.Value.Length > 0 ? keyCode.Value : "799.9", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), keyCode, key, optionCode, option, serviceCode, reference, position, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, codeSystemVersion_catalogo_locale_prestazioni);

                // Closes the observation opened for this item. It must follow WriteAccessRelationshipTemplate, or WriteAccessRelationshipTemplate's output
                // would fall outside the observation.
                output.WriteEndElement();

                // Closes the p:entry opened for this item. After this call the output is back at
                // the level the method started from, so the next item's entry becomes a sibling of
                // this one.
                output.WriteEndElement();
            }
        }
    }
}
