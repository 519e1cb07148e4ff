/*
 * Writes one HL7 entry for each prescribed service found two levels below the input node, and
 * numbers the services from 1 across all groups. For each service it first reads several values
 * from the service and its surroundings and wraps each one as a text result tree fragment. These
 * are the code or "NC", a display name, two keyed lookups under the service's grandparent, an
 * access type and a conditional exemption-level code. It then writes the entry and an observation
 * with code, originalText reference, translation, optional priorityCode and repeatNumber. It
 * passes the collected values and every stylesheet parameter to WriteDiagnosisAndAccessTemplate to
 * write the rest, and then closes both elements. Only the position counter and the reused
 * iterators and navigators carry over from one service to the next, and all output goes through
 * runtime.Output in start, attribute, content, end order.
 */
using System;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

/// <summary>
/// A transform that corresponds to the stylesheet: "MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl".
/// </summary>
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    /// <summary>
    /// Writes one entry/observation element for each prescribed service of the stylesheet: "MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl".
    /// </summary>
    private static void WritePrestazioniEntries(System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, System.Xml.XPath.XPathNavigator input, System.Xml.XPath.XPathNavigator assistito_asl, System.Xml.XPath.XPathNavigator assistito_provincia, System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, System.Xml.XPath.XPathNavigator nome_regione, System.Xml.XPath.XPathNavigator id_univoco_del_documento, System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, System.Xml.XPath.XPathNavigator confidentiality_code, System.Xml.XPath.XPathNavigator data_compilazione, System.Xml.XPath.XPathNavigator ora_compilazione, System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, System.Xml.XPath.XPathNavigator medico_codice_fiscale, System.Xml.XPath.XPathNavigator referring_doctor_contratto, System.Xml.XPath.XPathNavigator code_specializzazione, System.Xml.XPath.XPathNavigator code_specializzazione_displayname, System.Xml.XPath.XPathNavigator titolare_codice_fiscale, System.Xml.XPath.XPathNavigator tipo_impegnativa, System.Xml.XPath.XPathNavigator sintesi, System.Xml.XPath.XPathNavigator motivo, System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, System.Xml.XPath.XPathNavigator CodDiagnosi, System.Xml.XPath.XPathNavigator tipo_di_prescrizione, System.Xml.XPath.XPathNavigator assistito_regione, System.Xml.XPath.XPathNavigator barcode, System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, System.Xml.XPath.XPathNavigator codice_mw_esenzione, System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, System.Xml.XPath.XPathNavigator otto_per_regione, System.Xml.XPath.XPathNavigator codice_regionale_esenzione, System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, System.Xml.XPath.XPathNavigator codice_esenzione, System.Xml.XPath.XPathNavigator codesystem_esenzione)
    {
        // The iterators are structs that start at their default value and are set up again with
        // Create on each pass. One set of locals therefore serves every service. Create takes a
        // start node plus an atomized local name and namespace, and MoveNext then steps through
        // that node's matching element children in document order.
        System.Xml.Xsl.Runtime.ElementContentIterator _pres_leaf_lib = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _prestazione = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _code = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _qty = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _Coding = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _Displayname = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _Coding_0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _Displayname_0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_prest = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        // These navigators are kept across passes and handed back into SyncToNavigator each time
        // they are needed. Each lookup therefore starts from the current service or its ancestors,
        // not from wherever an earlier MoveToAttribute or MoveToParent left it.
        System.Xml.XPath.XPathNavigator _myCV_riga_prest_leaf = null;
        System.Xml.XPath.XPathNavigator _myCV_riga_prest_leaf_1 = null;
        System.Xml.XPath.XPathNavigator _myCV_riga_prest_leaf_2 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_codiceNomenclatore = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_translation = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_translation_code = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.XPath.XPathNavigator _myCV_riga_translation_code_leaf = null;
        System.Xml.XPath.XPathNavigator _myCV_riga_translation_code_leaf_1 = null;
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_translation_codeSystem = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_translation_0 = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_translation_displayname = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_riga_accesso = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _PrestazionePrescrivibileRegione = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _PrestazionePrescrivibileRegione_MW = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _PrestazionePrescrivibileRegione_DRG = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _myCV_codiceLivelloEssenzialeAssistenzaPrestazioneEsenzione = default(System.Xml.Xsl.Runtime.ElementContentIterator);
        System.Xml.Xsl.Runtime.ElementContentIterator _ProvenienzaCodice = default(System.Xml.Xsl.Runtime.ElementContentIterator);


        // position is declared outside both loops and never reset, so numbering runs on across
        // outer groups. For example, two services under the first matching child and three under
        // the second are numbered 1 to 5, not 1, 2, 1, 2, 3.
        XmlQueryOutput output = runtime.Output;
        int position = 0;

        // Each matching child of the input is scanned, and each matching child inside it is one
        // prescribed service. If either level is empty, nothing is written and WriteDiagnosisAndAccessTemplate is never called.
        _pres_leaf_lib.Create(input, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
        while (true)
        {
            if ((_pres_leaf_lib.MoveNext() == false))
            {
                break;
            }

            // The inner iterator is set up again from the current outer child, so each group's
            // services are scanned from that group's own first child.
            _prestazione.Create(_pres_leaf_lib.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
            while (true)
            {
                if ((_prestazione.MoveNext() == false))
                {
                    break;
                }


                // The counter is raised before use, so the first service gets 1 and the value
                // always equals the number of services reached so far, this one included.
                position = (position + 1);
                System.Xml.XPath.XPathNavigator tmpRVar0 = runtime.TextRtfConstruction(System.Xml.Xsl.Runtime.XsltConvert.ToString(System.Xml.Xsl.Runtime.XsltConvert.ToDouble(position)), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                    "TIVA_to_DEMAT_TORNERIX.xsl");
                // This builds the per-service reference id written into originalText, for example
                // "prest_4" for the fourth service. It is also passed on to WriteDiagnosisAndAccessTemplate, so the later step
                // can point at the same text.
                System.Xml.XPath.XPathNavigator tmpRVar1 = runtime.TextRtfConstruction(("prest_" + tmpRVar0.Value), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                System.Xml.XPath.XPathNavigator tmpRVar2;

                // The translation code comes from the first child of the kind named 22. If that
                // text is non-empty it is used as it stands; if the child is missing or empty,
                // "NC" is used. For example, "A12" gives "A12", and an absent child gives "NC".
                _code.Create(_prestazione.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                string tmpCARVar0;
                if (((_code.MoveNext() == true) ? _code.Current.Value : "").Length > 0)
                {
                    // This second iterator, opened from the same service, returns the same first
                    // child again, so tmpCARVar0 ends up as exactly the text that was just tested
                    // as non-empty.
                    _Coding.Create(_prestazione.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                    tmpCARVar0 = ((_Coding.MoveNext() == true) ? _Coding.Current.Value : "");
                }
                else
                {
                    tmpCARVar0 = "NC";
                }
                tmpRVar2 = runtime.TextRtfConstruction(tmpCARVar0, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                System.Xml.XPath.XPathNavigator tmpRVar3;

                // This first pass only tests. It stops at the first child named 78 that has a
                // child named 79 and takes that 79 child's text, even when the text is empty.
                // After that stop, later 78 children are not looked at.
                string tmpCARVar1Test = "";
                _qty.Create(_prestazione.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                while (_qty.MoveNext() == true)
                {
                    _Displayname.Create(_qty.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                    if (_Displayname.MoveNext() == true)
                    {
                        tmpCARVar1Test = _Displayname.Current.Value;
                        break;
                    }
                }

                string tmpCARVar1 = "";
                // When the tested text is non-empty, the same search runs again and yields the
                // same text, which becomes the code attribute of the code element. Otherwise "" is
                // written. For example, if the first 78 child with a 79 child holds "X", the
                // result is code="X". If that first 79 child is empty, the result is code="" even
                // when a later 78 child has text.
                if (tmpCARVar1Test.Length > 0)
                {
                    _Coding_0.Create(_prestazione.Current, runtime.GetAtomizedName(78), runtime.GetAtomizedName(1));
                    while (_Coding_0.MoveNext() == true)
                    {
                        _Displayname_0.Create(_Coding_0.Current, runtime.GetAtomizedName(79), runtime.GetAtomizedName(1));
                        if (_Displayname_0.MoveNext() == true)
                        {
                            tmpCARVar1 = _Displayname_0.Current.Value;
                            break;
                        }
                    }
                }
                else
                {
                    tmpCARVar1 = "";
                }
                tmpRVar3 = runtime.TextRtfConstruction(tmpCARVar1, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                System.Xml.XPath.XPathNavigator tmpRVar5;

                // tmpRVar5 is the value of the service's attribute named 76, or "" when the
                // attribute is absent. It is the match key for the lookup below and is also passed
                // on to WriteDiagnosisAndAccessTemplate.
                _myCV_riga_prest_leaf = SyncToNavigator(_myCV_riga_prest_leaf, _prestazione.Current);

                tmpRVar5 = runtime.TextRtfConstruction(((_myCV_riga_prest_leaf.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) == true) ? _myCV_riga_prest_leaf.Value : ""), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                System.Xml.XPath.XPathNavigator tmpRVar6;


                string tmpCARVar2 = "";

                // Two MoveToParent steps reach the service's grandparent, which is the node above
                // the outer matching child. If either step fails, the lookup is skipped and the
                // result stays "".
                _myCV_riga_prest_leaf_1 = SyncToNavigator(_myCV_riga_prest_leaf_1, _prestazione.Current);
                if (_myCV_riga_prest_leaf_1.MoveToParent() == true)
                {
                    _myCV_riga_prest_leaf_2 = SyncToNavigator(_myCV_riga_prest_leaf_2, _myCV_riga_prest_leaf_1);

                    if (_myCV_riga_prest_leaf_2.MoveToParent() == true)
                    {
                        // The lookup descends four levels below the grandparent: 7, then 8, then
                        // 74, then 75. A 75 element matches when its attribute 76 equals tmpRVar5,
                        // and the text of its first 77 child is taken. codeSystemFound ends all
                        // four loops at once, so the first match in document order wins. A match
                        // with no 77 child leaves the flag false, and the search goes on. The
                        // comparison is plain string equality, so a service without attribute 76
                        // (key "") still matches a 75 element whose attribute 76 is present but
                        // empty.
                        bool codeSystemFound = false;
                        _myCV_riga_prest.Create(_myCV_riga_prest_leaf_2, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
                        while (!codeSystemFound && _myCV_riga_prest.MoveNext() == true)
                        {
                            _myCV_riga_codiceNomenclatore.Create(_myCV_riga_prest.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
                            while (!codeSystemFound && _myCV_riga_codiceNomenclatore.MoveNext() == true)
                            {
                                _myCV_riga_translation.Create(_myCV_riga_codiceNomenclatore.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(1));
                                while (!codeSystemFound && _myCV_riga_translation.MoveNext() == true)
                                {
                                    _myCV_riga_translation_code.Create(_myCV_riga_translation.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(1));
                                    while (!codeSystemFound && _myCV_riga_translation_code.MoveNext() == true)
                                    {
                                        _myCV_riga_translation_code_leaf = SyncToNavigator(_myCV_riga_translation_code_leaf, _myCV_riga_translation_code.Current);
                                        if (_myCV_riga_translation_code_leaf.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)))
                                        {
                                            if (string.Equals(_myCV_riga_translation_code_leaf.Value, tmpRVar5.Value))
                                            {
                                                _myCV_riga_translation_codeSystem.Create(_myCV_riga_translation_code.Current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(1));
                                                if ((_myCV_riga_translation_codeSystem.MoveNext() == true))
                                                {
                                                    tmpCARVar2 = _myCV_riga_translation_codeSystem.Current.Value;
                                                    codeSystemFound = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                // tmpRVar6 becomes the repeatNumber value written below, and it is also passed to
                // WriteDiagnosisAndAccessTemplate.
                tmpRVar6 = runtime.TextRtfConstruction(tmpCARVar2, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                System.Xml.XPath.XPathNavigator tmpRVar8;
                System.Xml.XPath.XPathNavigator tmpRVar9;

                // The navigator is synced from the service again because the MoveToAttribute call
                // above may have left it on an attribute. The read of attribute 80 has to start
                // from the service element itself.
                _myCV_riga_prest_leaf = SyncToNavigator(_myCV_riga_prest_leaf, _prestazione.Current);

                tmpRVar8 = runtime.TextRtfConstruction(((_myCV_riga_prest_leaf.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) == true) ? _myCV_riga_prest_leaf.Value : ""), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");


                // This second lookup uses the same grandparent walk but only two levels: 25, then
                // 26. A 26 element matches when its attribute 80 equals tmpRVar8, and the text of
                // its first 27 child is taken. The first match wins, and a match with no 27 child
                // does not end the search. The result is "" when there is no grandparent or no
                // match.
                string tmpCARVar3 = "";

                _myCV_riga_prest_leaf_1 = SyncToNavigator(_myCV_riga_prest_leaf_1, _prestazione.Current);
                if (_myCV_riga_prest_leaf_1.MoveToParent() == true)
                {
                    _myCV_riga_prest_leaf_2 = SyncToNavigator(_myCV_riga_prest_leaf_2, _myCV_riga_prest_leaf_1);

                    if (_myCV_riga_prest_leaf_2.MoveToParent() == true)
                    {
                        bool displaynameFound = false;
                        _myCV_riga_prest.Create(_myCV_riga_prest_leaf_2, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
                        while (!displaynameFound && _myCV_riga_prest.MoveNext() == true)
                        {
                            _myCV_riga_translation_0.Create(_myCV_riga_prest.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
                            while (!displaynameFound && _myCV_riga_translation_0.MoveNext() == true)
                            {
                                _myCV_riga_translation_code_leaf_1 = SyncToNavigator(_myCV_riga_translation_code_leaf_1, _myCV_riga_translation_0.Current);
                                if (_myCV_riga_translation_code_leaf_1.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)))
                                {
                                    if (string.Equals(_myCV_riga_translation_code_leaf_1.Value, tmpRVar8.Value))
                                    {
                                        _myCV_riga_translation_displayname.Create(_myCV_riga_translation_0.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(1));
                                        if ((_myCV_riga_translation_displayname.MoveNext() == true))
                                        {
                                            tmpCARVar3 = _myCV_riga_translation_displayname.Current.Value;
                                            displaynameFound = true;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }

                tmpRVar9 = runtime.TextRtfConstruction(tmpCARVar3, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");


                // Only the first child named 81 is read, giving "" when there is none. Its text is
                // passed on unchanged and is also mapped to an access label further down.
                _myCV_riga_accesso.Create(_prestazione.Current, runtime.GetAtomizedName(81), runtime.GetAtomizedName(1));
                System.Xml.XPath.XPathNavigator tmpRVar11 = runtime.TextRtfConstruction(((_myCV_riga_accesso.MoveNext() == true) ? _myCV_riga_accesso.Current.Value : ""), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                // The two namespace declarations are written on the entry straight after it opens,
                // before any attribute or child content. All later elements use the unchecked
                // writer calls.
                output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");



                output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
                output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");



                // On this element and each one below, attributes must be written before
                // StartElementContentUnchecked, and only after that call can child elements
                // follow. Both attribute values are fixed, so every service's observation carries
                // the same pair.
                output.WriteStartElement("p", "observation", "urn:hl7-org:v3epre");

                output.WriteStartAttributeUnchecked("classCode");
                output.WriteStringUnchecked("OBS");
                output.WriteEndAttributeUnchecked();
                output.WriteStartAttributeUnchecked("moodCode");
                output.WriteStringUnchecked("RQO");
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();




                // The code attribute is tmpRVar3, the display text found through the 78/79 search.
                // codeSystem and codeSystemVersion come from stylesheet-level parameters, so only
                // the code attribute differs from one service to the next.
                output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");

                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(tmpRVar3.Value);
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
                output.StartElementContentUnchecked();


                output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
                output.StartElementContentUnchecked();



                // The reference value is the per-service id built earlier. For example, the second
                // service counted across all groups gets "prest_2".
                output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");

                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(tmpRVar1.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");

                output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");



                // The translation carries tmpRVar2, which is the first 22 child's text or "NC".
                // Its code-system attributes are fixed strings, the same for every service.
                output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");

                output.WriteStartAttributeUnchecked("code");
                output.WriteStringUnchecked(tmpRVar2.Value);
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

                // code is closed only after originalText and translation, so both stay nested
                // inside it.
                output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");




                // The priority block depends only on stylesheet-level parameters, so it is written
                // for every service or for none. Only the code is tested, so an empty description
                // still yields displayName="" whenever the code is set.
                if ((urgenza_della_prestazione_codice.Value.Length > 0))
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



                // The value is tmpRVar6 from the 7/8/74/75 lookup. When that lookup finds nothing,
                // the attribute is still written, with an empty value.
                output.WriteStartElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");

                output.WriteStartAttributeUnchecked("value");
                output.WriteStringUnchecked(tmpRVar6.Value);
                output.WriteEndAttributeUnchecked();
                output.StartElementContentUnchecked();
                output.WriteEndElementUnchecked("p", "repeatNumber", "urn:hl7-org:v3epre");

                // The first 81 child's text maps as follows: "1" gives "Primo Accesso", "0" gives
                // "Altra tipologia di Accesso", and anything else gives "". The comparison is
                // exact with no trimming, so "" and " 1" both fall through to "".
                System.Xml.XPath.XPathNavigator tmpRVar12 = runtime.TextRtfConstruction((string.Equals(tmpRVar11.Value, "1") ? "Primo Accesso" : (string.Equals(tmpRVar11.Value, "0") ? "Altra tipologia di Accesso" : "")), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");
                System.Xml.XPath.XPathNavigator tmpRVar13 = runtime.TextRtfConstruction(((tmpRVar9.Value.Length > 0) ? "799.9" : "799.9"), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                // tmpRVar14 reads the first 89 child only when the first 22 child is non-empty and
                // starts with neither "MW" nor "DRG". For example, "89.7" yields the 89 text,
                // while "MW01", "DRG5" or a missing child yields "". Each iterator restarts from
                // the service, so all three tests see the same first 22 child.
                string tmpCARVar5 = "";
                _PrestazionePrescrivibileRegione.Create(_prestazione.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                if (((_PrestazionePrescrivibileRegione.MoveNext() == true) ? _PrestazionePrescrivibileRegione.Current.Value : "").Length > 0)
                {
                    _PrestazionePrescrivibileRegione_MW.Create(_prestazione.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                    if (!System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((_PrestazionePrescrivibileRegione_MW.MoveNext() == true) ? _PrestazionePrescrivibileRegione_MW.Current.Value : ""), "MW"))
                    {
                        _PrestazionePrescrivibileRegione_DRG.Create(_prestazione.Current, runtime.GetAtomizedName(22), runtime.GetAtomizedName(1));
                        if (!System.Xml.Xsl.Runtime.XsltFunctions.StartsWith(((_PrestazionePrescrivibileRegione_DRG.MoveNext() == true) ? _PrestazionePrescrivibileRegione_DRG.Current.Value : ""), "DRG"))
                        {
                            _myCV_codiceLivelloEssenzialeAssistenzaPrestazioneEsenzione.Create(_prestazione.Current, runtime.GetAtomizedName(89), runtime.GetAtomizedName(1));
                            tmpCARVar5 = ((_myCV_codiceLivelloEssenzialeAssistenzaPrestazioneEsenzione.MoveNext() == true) ? _myCV_codiceLivelloEssenzialeAssistenzaPrestazioneEsenzione.Current.Value : "");
                        }
                    }
                }
                System.Xml.XPath.XPathNavigator tmpRVar14 = runtime.TextRtfConstruction(tmpCARVar5, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl");

                // Only the first child of this kind is read, and a missing one passes "" to WriteDiagnosisAndAccessTemplate.
                _ProvenienzaCodice.Create(_prestazione.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
                // WriteDiagnosisAndAccessTemplate writes the rest of the observation's content while this observation and its
                // entry are still open. It must leave the writer at the same nesting depth,
                // because the two closing calls below assume exactly these two elements are open.
                // The argument order is positional and does not follow the parameter order of this
                // method, so keep it in step with WriteDiagnosisAndAccessTemplate's signature.
                WriteDiagnosisAndAccessTemplate(runtime, tmpRVar12, tmpRVar11, tmpRVar13, tmpRVar9, tmpRVar8, tmpRVar6, tmpRVar5, tmpRVar14, runtime.TextRtfConstruction(((_ProvenienzaCodice.MoveNext() == true) ? _ProvenienzaCodice.Current.Value : ""), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNA" +
                        "TIVA_to_DEMAT_TORNERIX.xsl"), tmpRVar3, tmpRVar2, tmpRVar1, tmpRVar0, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
                // The first call closes the observation and the second closes the entry, matching
                // the order in which they were opened for this service.
                output.WriteEndElement();

                output.WriteEndElement();

            } // iterator for : $_prestazione

        } // iterator for : $_pres_leaf_lib

    }
}
