/*
 * Writes up to two HL7 v3 entryRelationship elements to the XSLT runtime's output writer: a
 * diagnosis observation coded in ICD-9-CM and an encounter carrying an access-type code. The
 * template method receives the transform's full parameter set and forwards it to the writer
 * method, which reads only the diagnosis and access-type navigators and writes straight to
 * runtime.Output. Each block is gated on its own description being non-empty, so one call emits
 * zero, one or two elements, with the diagnosis first. Inside every element the writer calls
 * follow a fixed order: start element, namespace declarations, attributes, start of content,
 * children, end.
 */
using System;
using System.Xml.Schema;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
	/// <summary>
	/// Entry point for the template. Its parameter list matches
	/// WriteDiagnosisAndAccessRelationships for the first thirteen navigators, and from there on
	/// the remaining ones appear in exactly reverse order. Adding or moving a parameter therefore
	/// means editing both signatures and the call with that mapping in mind.
	/// </summary>
	private static void WriteDiagnosisAndAccessTemplate(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl)
	{
		XmlQueryOutput output = runtime.Output;
		// Arguments are passed by matching name in the callee's order, so each navigator reaches
		// the parameter of the same name despite the reversed tail. The local output above is not
		// needed for this.
		WriteDiagnosisAndAccessRelationships(runtime, DescrizioneTipoAccesso, CodTipoAccesso, codice_icd9_cm, codice_icd9_cm_problema_mw, io_id_problema, prescrizioni_quantita, io_id_prescrizione_accertamento, nota_locale_prestazione, descrizione_locale_prestazione, codice_locale_prestazione, codice_mw_prestazione, id_item_prescrizione_2, n_prescrizione_2, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
	}

	/// <summary>
	/// Emits the optional diagnosis and access-type relationships. The two description navigators
	/// are always dereferenced through Value, and the two code navigators only inside their block,
	/// so these four must be non-null when their block runs. The other parameters are carried
	/// through unchanged.
	/// </summary>
	private static void WriteDiagnosisAndAccessRelationships(XmlQueryRuntime runtime, XPathNavigator DescrizioneTipoAccesso, XPathNavigator CodTipoAccesso, XPathNavigator codice_icd9_cm, XPathNavigator codice_icd9_cm_problema_mw, XPathNavigator io_id_problema, XPathNavigator prescrizioni_quantita, XPathNavigator io_id_prescrizione_accertamento, XPathNavigator nota_locale_prestazione, XPathNavigator descrizione_locale_prestazione, XPathNavigator codice_locale_prestazione, XPathNavigator codice_mw_prestazione, XPathNavigator id_item_prescrizione_2, XPathNavigator n_prescrizione_2, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione)
	{
		// Every write below goes to this single writer, in call order, at whatever position the
		// caller has left it.
		XmlQueryOutput output = runtime.Output;
		// Only the description decides whether this block runs. For example, description "x" with
		// an empty CodDiagnosi still emits the element with code="", while an empty description
		// suppresses it even when a code is present.
		if (!string.Equals(DescrizioneDiagnosi.Value, ""))
		{
			// The outer element uses the checked WriteStartElement, which tracks the writer's
			// state where this template is entered. The Unchecked calls that follow do no such
			// tracking, so their order must stay exactly as written.
			output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
			// Namespace declarations must come right after the start element and before any
			// attribute. The p prefix is bound through the element name itself, and these two add
			// the default namespace and the xsi prefix in scope for the element's content.
			output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
			output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			// RSON is the HL7 v3 relationship code for a reason, so the nested observation is
			// attached as a reason.
			output.WriteStartAttributeUnchecked("typeCode");
			output.WriteStringUnchecked("RSON");
			output.WriteEndAttributeUnchecked();
			// Ends the attribute list of entryRelationship. Any attribute added to this element
			// has to go above this call, because after it the writer expects content.
			output.StartElementContentUnchecked();
			// The observation uses classCode OBS with moodCode EVN, meaning an observation
			// recorded as having occurred.
			output.WriteStartElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
			output.WriteStartAttributeUnchecked("classCode");
			output.WriteStringUnchecked("OBS");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("moodCode");
			output.WriteStringUnchecked("EVN");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			// The code element carries everything as attributes and has no children.
			output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
			output.WriteStartAttributeUnchecked("codeSystem");
			// Both the code system OID and its name ICD-9CM are constants. The value in
			// CodDiagnosi is written under them, and nothing here checks that it is an ICD-9-CM
			// code.
			output.WriteStringUnchecked("2.16.840.1.113883.6.103");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("codeSystemName");
			output.WriteStringUnchecked("ICD-9CM");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("code");
			// The navigator's string value is written as-is. For an element node, that is the
			// concatenation of its descendant text.
			output.WriteStringUnchecked(CodDiagnosi.Value);
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("displayName");
			output.WriteStringUnchecked(DescrizioneDiagnosi.Value);
			output.WriteEndAttributeUnchecked();
			// Even with no children, the writer must move from attributes to content before the
			// element ends. The result is an empty code element holding only its attributes.
			output.StartElementContentUnchecked();
			// Elements are closed in the reverse order of opening: code, observation, then
			// entryRelationship.
			output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
			output.WriteEndElementUnchecked("p", "observation", "urn:hl7-org:v3epre");
			// The parameterless checked WriteEndElement pairs with the checked WriteStartElement
			// that opened entryRelationship, closing it by state rather than by name.
			output.WriteEndElement();
		}
		// This block does not depend on the diagnosis block and runs whether or not that block
		// wrote anything. When both run, the access element follows the diagnosis element as a
		// sibling.
		if (!string.Equals(DescrizioneTipoAccesso.Value, ""))
		{
			// Each entryRelationship is a separate sibling, so each one repeats the default and
			// xsi namespace declarations instead of relying on the previous one.
			output.WriteStartElement("p", "entryRelationship", "urn:hl7-org:v3epre");
			output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
			output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
			// REFR is the HL7 v3 relationship code for refers to, which distinguishes this link
			// from the reason link used for the diagnosis.
			output.WriteStartAttributeUnchecked("typeCode");
			output.WriteStringUnchecked("REFR");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			// The encounter's attribute list must likewise be complete before its content starts.
			output.WriteStartElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
			output.WriteStartAttributeUnchecked("classCode");
			output.WriteStringUnchecked("ENC");
			output.WriteEndAttributeUnchecked();
			// With moodCode INT, the encounter is expressed as intended rather than as one that
			// has taken place.
			output.WriteStartAttributeUnchecked("moodCode");
			output.WriteStringUnchecked("INT");
			output.WriteEndAttributeUnchecked();
			output.StartElementContentUnchecked();
			// The code element again holds all of its data in attributes.
			output.WriteStartElementUnchecked("p", "code", "urn:hl7-org:v3epre");
			output.WriteStartAttributeUnchecked("codeSystem");
			// This fixed code system OID is written without a codeSystemName, unlike the diagnosis
			// code.
			output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.3.1.4");
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("code");
			// CodTipoAccesso is written even when it is empty, because only DescrizioneTipoAccesso
			// gates this block.
			output.WriteStringUnchecked(CodTipoAccesso.Value);
			output.WriteEndAttributeUnchecked();
			output.WriteStartAttributeUnchecked("displayName");
			output.WriteStringUnchecked(DescrizioneTipoAccesso.Value);
			output.WriteEndAttributeUnchecked();
			// This moves the writer from attributes to content so that code can close as an empty
			// element.
			output.StartElementContentUnchecked();
			output.WriteEndElementUnchecked("p", "code", "urn:hl7-org:v3epre");
			output.WriteEndElementUnchecked("p", "encounter", "urn:hl7-org:v3epre");
			// This closes entryRelationship through the checked writer, matching its checked
			// start. After it, the output is back at the position where the template was entered.
			output.WriteEndElement();
		}
	}
}
