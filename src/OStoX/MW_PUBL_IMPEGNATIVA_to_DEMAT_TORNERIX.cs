#pragma warning disable 1591

namespace OStoX {
    
    
    /// <summary>
    ///Xsl Framework Transform</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
    public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
        
        /// <summary>
        /// Each value is passed by position, and every parameter has the same type, so only the
        /// order decides which value the callee gets. The two local-catalogue values keep their
        /// places at the front. All the parameters after them go to WriteAccertamentiEntries in
        /// exactly the reverse of the order declared here. For example, codesystem_esenzione is the
        /// third parameter here and becomes the last argument, while assistito_asl is the last
        /// parameter here and becomes the third argument. No navigator is checked for null here, so
        /// a null value reaches the callee unchanged.
        /// </summary>
        private static void Execute(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator contextNode, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, global::System.Xml.XPath.XPathNavigator codesystem_esenzione, global::System.Xml.XPath.XPathNavigator codice_esenzione, global::System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, global::System.Xml.XPath.XPathNavigator codice_regionale_esenzione, global::System.Xml.XPath.XPathNavigator otto_per_regione, global::System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, global::System.Xml.XPath.XPathNavigator codice_mw_esenzione, global::System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, global::System.Xml.XPath.XPathNavigator barcode, global::System.Xml.XPath.XPathNavigator assistito_regione, global::System.Xml.XPath.XPathNavigator tipo_di_prescrizione, global::System.Xml.XPath.XPathNavigator CodDiagnosi, global::System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, global::System.Xml.XPath.XPathNavigator motivo, global::System.Xml.XPath.XPathNavigator sintesi, global::System.Xml.XPath.XPathNavigator tipo_impegnativa, global::System.Xml.XPath.XPathNavigator titolare_codice_fiscale, global::System.Xml.XPath.XPathNavigator code_specializzazione_displayname, global::System.Xml.XPath.XPathNavigator code_specializzazione, global::System.Xml.XPath.XPathNavigator referring_doctor_contratto, global::System.Xml.XPath.XPathNavigator medico_codice_fiscale, global::System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, global::System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, global::System.Xml.XPath.XPathNavigator ora_compilazione, global::System.Xml.XPath.XPathNavigator data_compilazione, global::System.Xml.XPath.XPathNavigator confidentiality_code, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, global::System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, global::System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, global::System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, global::System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, global::System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, global::System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, global::System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, global::System.Xml.XPath.XPathNavigator id_univoco_del_documento, global::System.Xml.XPath.XPathNavigator nome_regione, global::System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, global::System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, global::System.Xml.XPath.XPathNavigator assistito_provincia, global::System.Xml.XPath.XPathNavigator assistito_asl) {
            // Reading runtime.Output dereferences runtime. A null runtime therefore throws
            // NullReferenceException here, before anything is forwarded.
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // The global:: prefix makes the name bind to the type in the global namespace. Without
            // it, the simple name would resolve to the enclosing OStoX class of the same name, and
            // the call would go to a different type. Nothing here catches exceptions, so any
            // failure inside WriteAccertamentiEntries reaches this method's caller unchanged.
            global::MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteAccertamentiEntries(
                runtime, 
                contextNode, 
                codeSystemVersion_catalogo_locale_prestazioni, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, 
                assistito_asl, 
                assistito_provincia, 
                codice_regione_di_convenzione, 
                codice_asl_di_convenzione, 
                nome_regione, 
                id_univoco_del_documento, 
                id_univoco_delle_revisioni, 
                descrizione_generatore_identificativo_impegnativa, 
                catalogo_accertamenti_nome, 
                catalogo_accertamenti_versione, 
                codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                codice_LOINC_relativo_alla_prescrizione_specialistica, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, 
                codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                codice_LOINC_relativo_a_presidi_e_ausili, 
                descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, 
                codice_LOINC_relativo_a_richiesta_trasporto, 
                descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, 
                codice_LOINC_relativo_a_section_Esenzioni, 
                descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, 
                codice_LOINC_relativo_a_section_Prescrizioni, 
                descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, 
                OID_HL7_IT_codice_fiscale, 
                OID_HL7_IT_codice_regionale_mmg, 
                OID_HL7_IT_codeSystem_esenzioni_regionali, 
                OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, 
                codeSystemVersion_catalogo_prestazioni_specialistiche, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, 
                codeSystemVersion_catalogo_locale_prestazioni_riabilitative, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, 
                codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, 
                codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, 
                codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, 
                OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, 
                identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, 
                OID_HL7_IT_codeSystem_note_AIFA, 
                tipologia_della_prescrizione_codice, 
                tipologia_della_prescrizione_descrizione, 
                tipologia_della_ricetta_codice, 
                tipologia_della_ricetta_descrizione, 
                tipologia_della_ricetta_amb_dom, 
                urgenza_della_prestazione_codice, 
                urgenza_della_prestazione_descrizione, 
                urgenza_della_prestazione_translation_codice, 
                urgenza_della_prestazione_translation_descrizione, 
                confidentiality_code, 
                data_compilazione, 
                ora_compilazione, 
                offset_rispetto_ora_di_greenwich, 
                medico_codice_regionale_mmg, 
                medico_codice_fiscale, 
                referring_doctor_contratto, 
                code_specializzazione, 
                code_specializzazione_displayname, 
                titolare_codice_fiscale, 
                tipo_impegnativa, 
                sintesi, 
                motivo, 
                DescrizioneDiagnosi, 
                CodDiagnosi, 
                tipo_di_prescrizione, 
                assistito_regione, 
                barcode, 
                riquadro_numero_esenzione, 
                codice_mw_esenzione, 
                descrizione_mw_esenzione, 
                otto_per_regione, 
                codice_regionale_esenzione, 
                codice_nazionale_esenzione, 
                codice_esenzione, 
                codesystem_esenzione);
        }
        
        /// <summary>
        /// This overload differs from the one above only by the extra classCode parameter. All
        /// parameters are XPathNavigator, so the two overloads are told apart only by how many
        /// parameters they have. Adding or removing a parameter on either one can make calls bind
        /// to the wrong overload, or make the two signatures clash. As in the first overload, every
        /// parameter after the two local-catalogue values is forwarded in the reverse of its
        /// declared order. For example, codesystem_esenzione is the fourth parameter here and
        /// becomes the last argument.
        /// </summary>
        private static void Execute(global::System.Xml.Xsl.Runtime.XmlQueryRuntime runtime, global::System.Xml.XPath.XPathNavigator contextNode, global::System.Xml.XPath.XPathNavigator classCode, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, global::System.Xml.XPath.XPathNavigator codesystem_esenzione, global::System.Xml.XPath.XPathNavigator codice_esenzione, global::System.Xml.XPath.XPathNavigator codice_nazionale_esenzione, global::System.Xml.XPath.XPathNavigator codice_regionale_esenzione, global::System.Xml.XPath.XPathNavigator otto_per_regione, global::System.Xml.XPath.XPathNavigator descrizione_mw_esenzione, global::System.Xml.XPath.XPathNavigator codice_mw_esenzione, global::System.Xml.XPath.XPathNavigator riquadro_numero_esenzione, global::System.Xml.XPath.XPathNavigator barcode, global::System.Xml.XPath.XPathNavigator assistito_regione, global::System.Xml.XPath.XPathNavigator tipo_di_prescrizione, global::System.Xml.XPath.XPathNavigator CodDiagnosi, global::System.Xml.XPath.XPathNavigator DescrizioneDiagnosi, global::System.Xml.XPath.XPathNavigator motivo, global::System.Xml.XPath.XPathNavigator sintesi, global::System.Xml.XPath.XPathNavigator tipo_impegnativa, global::System.Xml.XPath.XPathNavigator titolare_codice_fiscale, global::System.Xml.XPath.XPathNavigator code_specializzazione_displayname, global::System.Xml.XPath.XPathNavigator code_specializzazione, global::System.Xml.XPath.XPathNavigator referring_doctor_contratto, global::System.Xml.XPath.XPathNavigator medico_codice_fiscale, global::System.Xml.XPath.XPathNavigator medico_codice_regionale_mmg, global::System.Xml.XPath.XPathNavigator offset_rispetto_ora_di_greenwich, global::System.Xml.XPath.XPathNavigator ora_compilazione, global::System.Xml.XPath.XPathNavigator data_compilazione, global::System.Xml.XPath.XPathNavigator confidentiality_code, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_descrizione, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_translation_codice, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_descrizione, global::System.Xml.XPath.XPathNavigator urgenza_della_prestazione_codice, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_amb_dom, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_descrizione, global::System.Xml.XPath.XPathNavigator tipologia_della_ricetta_codice, global::System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_descrizione, global::System.Xml.XPath.XPathNavigator tipologia_della_prescrizione_codice, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, global::System.Xml.XPath.XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_regionale_mmg, global::System.Xml.XPath.XPathNavigator OID_HL7_IT_codice_fiscale, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, global::System.Xml.XPath.XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, global::System.Xml.XPath.XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, global::System.Xml.XPath.XPathNavigator catalogo_accertamenti_versione, global::System.Xml.XPath.XPathNavigator catalogo_accertamenti_nome, global::System.Xml.XPath.XPathNavigator descrizione_generatore_identificativo_impegnativa, global::System.Xml.XPath.XPathNavigator id_univoco_delle_revisioni, global::System.Xml.XPath.XPathNavigator id_univoco_del_documento, global::System.Xml.XPath.XPathNavigator nome_regione, global::System.Xml.XPath.XPathNavigator codice_asl_di_convenzione, global::System.Xml.XPath.XPathNavigator codice_regione_di_convenzione, global::System.Xml.XPath.XPathNavigator assistito_provincia, global::System.Xml.XPath.XPathNavigator assistito_asl) {
            // A null runtime throws here when Output is read, before WritePrestazioneEntries is
            // called. Exceptions raised inside WritePrestazioneEntries are not caught in this
            // body, so they go straight to this method's caller.
            global::System.Xml.Xsl.Runtime.XmlQueryOutput output = runtime.Output;
            // classCode goes third, between contextNode and the local-catalogue values. Everything
            // after it keeps the same positional order as the call to WriteAccertamentiEntries above.
            // Moving classCode or any later argument shifts every following value into a
            // neighbouring slot of the same type, and nothing fails at compile time.
            global::MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WritePrestazioneEntries(
                runtime, 
                contextNode, 
                classCode, 
                codeSystemVersion_catalogo_locale_prestazioni, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, 
                assistito_asl, 
                assistito_provincia, 
                codice_regione_di_convenzione, 
                codice_asl_di_convenzione, 
                nome_regione, 
                id_univoco_del_documento, 
                id_univoco_delle_revisioni, 
                descrizione_generatore_identificativo_impegnativa, 
                catalogo_accertamenti_nome, 
                catalogo_accertamenti_versione, 
                codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, 
                codice_LOINC_relativo_alla_prescrizione_specialistica, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, 
                codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, 
                codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, 
                codice_LOINC_relativo_a_presidi_e_ausili, 
                descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, 
                codice_LOINC_relativo_a_richiesta_trasporto, 
                descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, 
                codice_LOINC_relativo_a_section_Esenzioni, 
                descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, 
                codice_LOINC_relativo_a_section_Prescrizioni, 
                descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, 
                OID_HL7_IT_codice_fiscale, 
                OID_HL7_IT_codice_regionale_mmg, 
                OID_HL7_IT_codeSystem_esenzioni_regionali, 
                OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, 
                codeSystemVersion_catalogo_prestazioni_specialistiche, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, 
                codeSystemVersion_catalogo_locale_prestazioni_riabilitative, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, 
                codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, 
                codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, 
                OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, 
                codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, 
                OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, 
                identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, 
                OID_HL7_IT_codeSystem_note_AIFA, 
                tipologia_della_prescrizione_codice, 
                tipologia_della_prescrizione_descrizione, 
                tipologia_della_ricetta_codice, 
                tipologia_della_ricetta_descrizione, 
                tipologia_della_ricetta_amb_dom, 
                urgenza_della_prestazione_codice, 
                urgenza_della_prestazione_descrizione, 
                urgenza_della_prestazione_translation_codice, 
                urgenza_della_prestazione_translation_descrizione, 
                confidentiality_code, 
                data_compilazione, 
                ora_compilazione, 
                offset_rispetto_ora_di_greenwich, 
                medico_codice_regionale_mmg, 
                medico_codice_fiscale, 
                referring_doctor_contratto, 
                code_specializzazione, 
                code_specializzazione_displayname, 
                titolare_codice_fiscale, 
                tipo_impegnativa, 
                sintesi, 
                motivo, 
                DescrizioneDiagnosi, 
                CodDiagnosi, 
                tipo_di_prescrizione, 
                assistito_regione, 
                barcode, 
                riquadro_numero_esenzione, 
                codice_mw_esenzione, 
                descrizione_mw_esenzione, 
                otto_per_regione, 
                codice_regionale_esenzione, 
                codice_nazionale_esenzione, 
                codice_esenzione, 
                codesystem_esenzione);
        }
    }
}
