/*
 * Builds the structuredBody part of an HL7 v3 document through the XSLT query runtime.
 * WriteStructuredBody opens the component and structuredBody elements and pulls six
 * exemption-related strings out of the source tree by walking fixed chains of child elements. From
 * those strings it derives an exemption code and a code-system OID. The derived values and every
 * incoming parameter then go through WriteEsenzioniSectionTemplate, which only reorders them for
 * WriteEsenzioniSection. All writing goes to the single runtime.Output stream, so call order fixes
 * the nesting: the start tags opened here stay open while the later stages write, and are closed
 * last.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
	/// <summary>
	/// Opens the component/structuredBody wrapper, reads the exemption values from the source
	/// document, derives the exemption code and its code system, and hands them with all incoming
	/// parameters to WriteEsenzioniSectionTemplate, which writes the body content. The two elements opened here are closed only
	/// after WriteEsenzioniSectionTemplate returns, so everything WriteEsenzioniSectionTemplate and later stages write ends up inside structuredBody.
	/// </summary>
	private static void WriteStructuredBody(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl)
	{
		// Every write in this method and in the calls it makes goes to this one output object held
		// by the runtime, so each element started here stays open for the content those calls add.
		XmlQueryOutput output = runtime.Output;
		// The component element sits in the namespace urn:hl7-org:v3epre under the prefix p. The
		// two declarations that follow make urn:hl7-org:v3 the default namespace for any
		// unprefixed element written beneath it, and bind xsi to the XML Schema instance
		// namespace.
		output.WriteStartElement("p", "component", "urn:hl7-org:v3epre");
		output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
		output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
		// structuredBody uses the same prefix and namespace as component, so the p binding already
		// in scope from component covers it and no declaration is written for it.
		output.WriteStartElement("p", "structuredBody", "urn:hl7-org:v3epre");
		// Attributes must be written before any child content of structuredBody, which is why they
		// come straight after the start element and before the lookups and the call to WriteEsenzioniSectionTemplate.
		output.WriteStartAttributeUnchecked("moodCode");
		// These attribute values are literals, not read from the input, so structuredBody always
		// carries moodCode EVN and classCode DOCBODY whatever the source document holds.
		output.WriteStringUnchecked("EVN");
		output.WriteEndAttributeUnchecked();
		output.WriteStartAttributeUnchecked("classCode");
		output.WriteStringUnchecked("DOCBODY");
		output.WriteEndAttributeUnchecked();
		// Each lookup below walks a chain of child-element steps, and each step needs its own
		// iterator because the outer step is still mid-iteration while the inner one runs. The six
		// chains have four, four, four, three, four and four steps, which accounts for the
		// twenty-three iterators declared here.
		ElementContentIterator iter = new ElementContentIterator(), iter0 = new ElementContentIterator(), iter1 = new ElementContentIterator(), iter2 = new ElementContentIterator();
		ElementContentIterator iter3 = new ElementContentIterator(), iter4 = new ElementContentIterator(), iter5 = new ElementContentIterator(), iter6 = new ElementContentIterator();
		ElementContentIterator iter7 = new ElementContentIterator(), iter8 = new ElementContentIterator(), iter9 = new ElementContentIterator(), iter10 = new ElementContentIterator();
		ElementContentIterator iter11 = new ElementContentIterator(), iter12 = new ElementContentIterator(), iter13 = new ElementContentIterator();
		ElementContentIterator iter14 = new ElementContentIterator(), iter15 = new ElementContentIterator(), iter16 = new ElementContentIterator(), iter17 = new ElementContentIterator();
		ElementContentIterator iter18 = new ElementContentIterator(), iter19 = new ElementContentIterator(), iter20 = new ElementContentIterator(), iter21 = new ElementContentIterator();
		// content and found are shared by all six lookups, and each lookup resets both before
		// starting. Without the reset, a lookup whose path matches nothing would pass on the value
		// left by the previous lookup.
		string content;
		bool found;
		// Only the first lookup uses this separate navigator, obtained from SyncToNavigator with
		// contextNode. Because it is moved to the root, that lookup starts from the document root,
		// while the other five start at contextNode.
		XPathNavigator node = null;
		node = SyncToNavigator(node, contextNode);
		// The root node lies above the document element, so the first step, name 61, is matched
		// against the document element itself.
		node.MoveToRoot();

		// When no element along the path exists, content keeps this empty default, so the derived
		// variable holds empty text rather than being absent.
		content = "";
		found = false;
		// Names come from the runtime's atomized name table by index. Every step passes index 1 as
		// the namespace and differs only in the local name. This chain goes four levels down from
		// the root through names 61, 7, 8 and 62.
		iter.Create(node, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
		// The !found test in every loop condition stops all levels as soon as a value is taken, so
		// the result is the first complete match in document order. For example, if two elements
		// exist at the second level and only the second has the full path below it, the value
		// comes from the second.
		while (!found && iter.MoveNext())
		{
			// Each inner iterator is re-created from the current node of the level above. It
			// therefore restarts for every candidate parent instead of continuing from where it
			// stopped under an earlier one.
			iter0.Create(iter.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
			while (!found && iter0.MoveNext())
			{
				iter1.Create(iter0.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
				while (!found && iter1.MoveNext())
				{
					iter2.Create(iter1.Current, runtime.GetAtomizedName(62), runtime.GetAtomizedName(1));
					// The innermost step uses if rather than while, so only the first matching
					// child under a given parent is read. If that parent has none, the enclosing
					// loops move on to the next candidate parent.
					if (iter2.MoveNext())
					{
						// Value is the XPath string value, the concatenated text of the element
						// and its descendants, taken untrimmed. A value of " P01 " therefore would
						// not equal "P01" in the comparison further down.
						content = iter2.Current.Value;
						found = true;
					}
				}
			}
		}
		// TextRtfConstruction wraps the string as a text-only result tree fragment, so it can
		// travel as an XPathNavigator like the other parameters. Reading its Value returns that
		// text, which the decisions below rely on.
		XPathNavigator riquadro_numero_esenzione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		content = "";
		found = false;
		// The remaining five lookups start at contextNode. This one follows names 7, 8, 63 and 64.
		// The lookups for codice_nazionale_esenzione, descrizione_mw_esenzione and
		// codice_mw_esenzione share its first three steps and differ only in the last name.
		iter3.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
		while (!found && iter3.MoveNext())
		{
			iter4.Create(iter3.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
			while (!found && iter4.MoveNext())
			{
				iter5.Create(iter4.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(1));
				while (!found && iter5.MoveNext())
				{
					iter6.Create(iter5.Current, runtime.GetAtomizedName(64), runtime.GetAtomizedName(1));
					if (iter6.MoveNext())
					{
						content = iter6.Current.Value;
						found = true;
					}
				}
			}
		}
		// Whether this value is blank after whitespace normalisation drives both choices below: a
		// blank value switches to the national code and to the first OID literal.
		XPathNavigator codice_regionale_esenzione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		content = "";
		found = false;
		iter7.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
		while (!found && iter7.MoveNext())
		{
			iter8.Create(iter7.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
			while (!found && iter8.MoveNext())
			{
				iter9.Create(iter8.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(1));
				while (!found && iter9.MoveNext())
				{
					iter10.Create(iter9.Current, runtime.GetAtomizedName(65), runtime.GetAtomizedName(1));
					if (iter10.MoveNext())
					{
						content = iter10.Current.Value;
						found = true;
					}
				}
			}
		}
		// Within this method this value matters only as the fallback for codice_esenzione when the
		// regional value is blank. It plays no part in choosing the code system.
		XPathNavigator codice_nazionale_esenzione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		// normalize-space trims and collapses whitespace, so a regional value of only spaces
		// counts as blank. A blank regional value selects the first OID literal, and any other
		// value selects the second. The choice ignores riquadro_numero_esenzione, so when that is
		// "P01" the code system is still picked from the regional value alone. Examples: regional
		// "" gives the first literal, and regional "R12" gives the second.
		XPathNavigator codesystem_esenzione = runtime.TextRtfConstruction((XsltFunctions.NormalizeSpace(codice_regionale_esenzione.Value).Length <= 0) ? "2.16.840.1.113883.2.9.6.1.22" : "2.16.840.1.113883.2.9.2.90.6.22", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
		// Worked cases: riquadro "P01" gives "P01" whatever the other values are. Riquadro "ABC"
		// with regional "  " gives the national value. Riquadro "ABC" with regional "R12" gives
		// "R12". The comparison is ordinal and exact, and the regional value is returned as read,
		// untrimmed, even though blankness was tested on its normalised form. If riquadro is not
		// "P01" and both regional and national are empty, the code is the empty string.
		XPathNavigator codice_esenzione = runtime.TextRtfConstruction(!string.Equals(riquadro_numero_esenzione.Value, "P01") ? ((XsltFunctions.NormalizeSpace(codice_regionale_esenzione.Value).Length <= 0) ? codice_nazionale_esenzione.Value : codice_regionale_esenzione.Value) : riquadro_numero_esenzione.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		content = "";
		found = false;
		// This chain has only three steps, names 7, 8 and 66. The value therefore sits directly
		// under the element reached by name 8, one level higher than the other contextNode
		// lookups.
		iter11.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
		while (!found && iter11.MoveNext())
		{
			iter12.Create(iter11.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
			while (!found && iter12.MoveNext())
			{
				iter13.Create(iter12.Current, runtime.GetAtomizedName(66), runtime.GetAtomizedName(1));
				if (iter13.MoveNext())
				{
					content = iter13.Current.Value;
					found = true;
				}
			}
		}
		// No decision in this method uses this value; it is only forwarded to
		// WriteEsenzioniSectionTemplate.
		XPathNavigator otto_per_regione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		content = "";
		found = false;
		iter14.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
		while (!found && iter14.MoveNext())
		{
			iter15.Create(iter14.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
			while (!found && iter15.MoveNext())
			{
				iter16.Create(iter15.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(1));
				while (!found && iter16.MoveNext())
				{
					iter17.Create(iter16.Current, runtime.GetAtomizedName(67), runtime.GetAtomizedName(1));
					if (iter17.MoveNext())
					{
						content = iter17.Current.Value;
						found = true;
					}
				}
			}
		}
		// Like otto_per_regione, this value and codice_mw_esenzione below are read only to be
		// forwarded. Each is empty when its path is absent.
		XPathNavigator descrizione_mw_esenzione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		content = "";
		found = false;
		iter18.Create(contextNode, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
		while (!found && iter18.MoveNext())
		{
			iter19.Create(iter18.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
			while (!found && iter19.MoveNext())
			{
				iter20.Create(iter19.Current, runtime.GetAtomizedName(63), runtime.GetAtomizedName(1));
				while (!found && iter20.MoveNext())
				{
					iter21.Create(iter20.Current, runtime.GetAtomizedName(68), runtime.GetAtomizedName(1));
					if (iter21.MoveNext())
					{
						content = iter21.Current.Value;
						found = true;
					}
				}
			}
		}
		// All six lookups finish before the call below, so every derived value is fixed before any
		// body content is written beneath structuredBody.
		XPathNavigator codice_mw_esenzione = runtime.TextRtfConstruction(content, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

		// The exemption values derived here are passed first, followed by the incoming parameters
		// in reverse order. WriteEsenzioniSectionTemplate in turn reorders them for WriteEsenzioniSection, so any new parameter has to be threaded
		// through both signatures in matching positions.
		WriteEsenzioniSectionTemplate(runtime, contextNode, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, assistito_regione, barcode);
		// The first call closes structuredBody and the second closes component. They must balance
		// the two WriteStartElement calls above, and nothing may be written after WriteEsenzioniSectionTemplate that belongs
		// inside the body.
		output.WriteEndElement();
		// Once this returns, the output is back at the nesting level it had when
		// WriteStructuredBody was entered.
		output.WriteEndElement();
	}

	/// <summary>
	/// This is a pass-through to WriteEsenzioniSection. It only reorders the arguments and writes nothing itself, so
	/// the output position is still inside structuredBody when WriteEsenzioniSection starts.
	/// </summary>
	private static void WriteEsenzioniSectionTemplate(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode)
	{
		// The first nine arguments after contextNode keep their order. The block that arrives here
		// from assistito_asl down to barcode is passed reversed, from barcode to assistito_asl.
		// WriteStructuredBody had already reversed its own parameter list when calling this
		// method, so WriteEsenzioniSection receives those parameters in the same order as
		// WriteStructuredBody's signature.
		WriteEsenzioniSection(runtime, contextNode, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl);
	}
}
