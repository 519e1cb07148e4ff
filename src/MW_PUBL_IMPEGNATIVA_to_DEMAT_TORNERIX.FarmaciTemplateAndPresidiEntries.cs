/*
 * Turns parts of an XPath source tree into HL7-style XML elements through the XSLT query runtime's
 * output writer, as part of a larger static partial class. WriteFarmaciTemplate only reorders its
 * arguments and hands them to WriteFarmaciEntries. WritePresidiEntries walks item and service
 * elements under the context node and writes one entry element per service. For each entry it
 * first looks up a quantity in a sibling branch of the tree, then writes a supply element with
 * quantity, product code, display name, code system and a numbered reference. Empty values fall
 * back to fixed defaults, and a diagnosis relationship is added only when a diagnosis description
 * is present.
 */
using System;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
	/// <summary>
	/// Every TextRtfConstruction and StartRtfConstruction call in this file passes this constant as
	/// the base URI of the text fragment it builds.
	/// </summary>
	private const string BaseUri = "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";

	/// <summary>
	/// Forwards every parameter to WriteFarmaciEntries in a different order. The values must be passed by name
	/// position, since swapping two arguments of the same type would not be caught when compiling.
	/// </summary>
	private static void WriteFarmaciTemplate(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator codesystem_esenzione, XPathNavigator codice_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_regionale_esenzione, XPathNavigator otto_per_regione, XPathNavigator descrizione_mw_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator riquadro_numero_esenzione, XPathNavigator barcode, XPathNavigator assistito_regione, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione, XPathNavigator assistito_provincia, XPathNavigator assistito_asl) {
		// The first four arguments keep their places, and every later parameter is passed in
		// exactly reversed order. For example, assistito_asl is last in this signature but comes
		// right after nota_cuf_1 in the call, and codesystem_esenzione, first here after
		// nota_cuf_1, ends the call.
		WriteFarmaciEntries(runtime, context, nota_cuf_2, nota_cuf_1, assistito_asl, assistito_provincia, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione, assistito_regione, barcode, riquadro_numero_esenzione, codice_mw_esenzione, descrizione_mw_esenzione, otto_per_regione, codice_regionale_esenzione, codice_nazionale_esenzione, codice_esenzione, codesystem_esenzione);
	}

	/// <summary>
	/// Emits one entry element per matching service child of each matching item child of context,
	/// in document order. The codeSystem and codeSystemVersion attributes of each product code come
	/// from the two parameters right after context. DescrizioneDiagnosi and CodDiagnosi feed the
	/// optional diagnosis block. The method writes through runtime.Output and returns nothing. If
	/// context has no matching items or services, nothing is written.
	/// </summary>
	private static void WritePresidiEntries(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
		// The iterators are allocated once and re-created with Create at each use, so the same
		// instances serve every item, service and nested search level.
		ElementContentIterator itemIter = new ElementContentIterator();
		ElementContentIterator serviceIter = new ElementContentIterator();
		ElementContentIterator codeValueIter = new ElementContentIterator();
		// These navigator slots start null and are passed through SyncToNavigator before each use.
		// The navigator it returns is the one moved to a parent or attribute.
		XPathNavigator parentNav = null;
		XPathNavigator grandParentNav = null;
		ElementContentIterator groupIter = new ElementContentIterator();
		ElementContentIterator entryIter = new ElementContentIterator();
		ElementContentIterator subEntryIter = new ElementContentIterator();
		ElementContentIterator conditionIter = new ElementContentIterator();
		XPathNavigator conditionAttr = null;
		XPathNavigator serviceAttr = null;
		ElementContentIterator quantityIter = new ElementContentIterator();
		XmlQueryNodeSequence displayNameSource = null;
		ElementContentIterator displayNameIter = new ElementContentIterator();
		XmlQueryOutput output = runtime.Output;
		// Counts services across all items and is never reset per item. For example, two items
		// with 2 and 3 services give the references prest_1 through prest_5.
		int position = 0;
		// Item elements are the children of context that match the atomized name pair at indexes
		// 18 and 1 of the runtime's name table. Services are matched the same way below each item.
		itemIter.Create(context, runtime.GetAtomizedName(18), runtime.GetAtomizedName(1));
		while (itemIter.MoveNext()) {
			serviceIter.Create(itemIter.Current, runtime.GetAtomizedName(19), runtime.GetAtomizedName(1));
			while (serviceIter.MoveNext()) {
				position++;
				codeValueIter.Create(serviceIter.Current, runtime.GetAtomizedName(20), runtime.GetAtomizedName(1));
				// Takes the text of the first matching child of the service, or the empty string
				// when there is none. An empty code is later written as NC.
				XPathNavigator codeValue = runtime.TextRtfConstruction(codeValueIter.MoveNext() ? codeValueIter.Current.Value : "", BaseUri);

				// Quantity: first matching condition code found under the grandparent of the service
				string quantityText = "";
				// Climbs two levels from the service. If the service has no parent or grandparent,
				// the search is skipped, quantityText stays empty and the quantity is written as
				// 1.
				parentNav = SyncToNavigator(parentNav, serviceIter.Current);
				if (parentNav.MoveToParent()) {
					grandParentNav = SyncToNavigator(grandParentNav, parentNav);
					if (grandParentNav.MoveToParent()) {
						bool found = false;
						// Four nested levels are searched below the grandparent. Every loop tests
						// found, so the first match stops the whole search and leaves quantityIter
						// on the matching quantity child.
						groupIter.Create(grandParentNav, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
						while (!found && groupIter.MoveNext()) {
							entryIter.Create(groupIter.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
							while (!found && entryIter.MoveNext()) {
								subEntryIter.Create(entryIter.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(1));
								while (!found && subEntryIter.MoveNext()) {
									conditionIter.Create(subEntryIter.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(1));
									while (!found && conditionIter.MoveNext()) {
										conditionAttr = SyncToNavigator(conditionAttr, conditionIter.Current);
										// Condition elements without the compared attribute are
										// skipped. Only those that carry it take part in the
										// match.
										if (conditionAttr.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1))) {
											string conditionValue = conditionAttr.Value;
											serviceAttr = SyncToNavigator(serviceAttr, serviceIter.Current);
											// Compares the condition's attribute with the
											// same-named attribute of the service. A service
											// without that attribute compares as the empty string,
											// so it matches only conditions whose attribute value
											// is empty.
											if (string.Equals(conditionValue, runtime.TextRtfConstruction(serviceAttr.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) ? serviceAttr.Value : "", BaseUri).Value)) {
												// A matching condition with no quantity child does
												// not end the search. The loops go on to the next
												// condition, and a later match can still supply the
												// quantity.
												quantityIter.Create(conditionIter.Current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(1));
												if (quantityIter.MoveNext())
													found = true;
											}
										}
									}
								}
							}
						}
						// quantityIter is read only after a successful match, because otherwise it
						// may never have been created or may not sit on a quantity node.
						if (found)
							quantityText = quantityIter.Current.Value;
					}
				}
				// Wraps the quantity text as a text fragment. Its Value is tested for emptiness
				// when the attribute is written.
				XPathNavigator quantity = runtime.TextRtfConstruction(quantityText, BaseUri);

				// The entry element is opened with the checked writer and declares the default and
				// xsi namespaces. Every element written below uses the p prefix.
				output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
				output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
				output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				// Ends the attribute phase of entry so that child elements can follow. Later
				// StartElementContentUnchecked calls play the same role for their own elements.
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("classCode");
				output.WriteStringUnchecked("SPLY");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("moodCode");
				output.WriteStringUnchecked("RQO");
				output.WriteEndAttributeUnchecked();
				output.WriteStartElement("p", "quantity", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("value");
				// An empty quantity becomes 1. For example, a matched quantity child with text 3
				// gives value="3", while no match gives value="1".
				output.WriteStringUnchecked(string.Equals(quantity.Value, "") ? "1" : quantity.Value);
				output.WriteEndAttributeUnchecked();
				output.WriteEndElement();
				output.WriteStartElementUnchecked("p", "product", "urn:hl7-org:v3epre");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "manufacturedMaterial", "urn:hl7-org:v3epre");
				// The code element is opened with the checked WriteStartElement and is closed
				// further down by WriteEndElement, after originalText.
				output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("code");
				// NC replaces a missing or empty code value, so the code attribute is never
				// written empty.
				output.WriteStringUnchecked(string.Equals(codeValue.Value, "") ? "NC" : codeValue.Value);
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("displayName");
				// The displayName value is built in a temporary result fragment. attributeOutput
				// keeps the real writer while StartRtfConstruction swaps output for the fragment
				// writer that WritePrintable writes to.
				XmlQueryOutput attributeOutput = output;
				runtime.StartRtfConstruction(BaseUri, out output);
				// The same node sequence instance is passed through CreateOrReuse for each service
				// instead of building a new one each time.
				displayNameSource = XmlQueryNodeSequence.CreateOrReuse(displayNameSource);
				// Every display-name child of the service is passed to WritePrintable in document order. When
				// there are none, WritePrintable gets an empty sequence and the attribute is written as
				// whatever WritePrintable produces for it.
				displayNameIter.Create(serviceIter.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
				while (displayNameIter.MoveNext()) {
					displayNameSource.AddClone(displayNameIter.Current);
				}
				// WritePrintable writes into the fragment writer now held in output, not into the
				// document.
				WritePrintable(runtime, displayNameSource);
				// EndRtfConstruction assigns the real writer back to output and returns the
				// fragment. Its string value becomes the displayName text, and the restored output
				// then closes the attribute.
				attributeOutput.WriteStringUnchecked(runtime.EndRtfConstruction(out output).Value);
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("codeSystem");
				// Both codeSystem and codeSystemVersion are copied from parameters, while
				// codeSystemName is a fixed string. All three are the same for every entry this
				// method writes.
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
				// The counter is converted through double to XPath string form, so a position of 3
				// gives the text 3. The next line prefixes it to produce prest_3.
				string positionText = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(position)), BaseUri).Value;
				output.WriteStringUnchecked(runtime.TextRtfConstruction(String.Concat("prest_", positionText), BaseUri).Value);
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				// The reference element is closed right after its value attribute and has no
				// content. It points at the service by its position alone.
				output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
				output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
				// Closes the code element opened with the checked writer. manufacturedMaterial,
				// manufacturedProduct and product then close in reverse order of opening.
				output.WriteEndElement();
				output.WriteEndElementUnchecked("p", "manufacturedMaterial", "urn:hl7-org:v3epre");
				output.WriteEndElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
				output.WriteEndElementUnchecked("p", "product", "urn:hl7-org:v3epre");
				// The diagnosis relationship is written only when DescrizioneDiagnosi has
				// non-empty text. Since it comes from a parameter and not from the service, every
				// entry gets the same block, or none do.
				if (!string.Equals(DescrizioneDiagnosi.Value, "")) {
					output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
					output.WriteStartAttributeUnchecked("typeCode");
					output.WriteStringUnchecked("RSON");
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					// The observation is written with classCode OBS and moodCode EVN. Its only
					// child is the diagnosis code element.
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
					// The code system identifier and the name ICD-9CM written just after it are
					// fixed literals. Only the code and displayName come from the parameters.
					output.WriteStringUnchecked("2.16.840.1.113883.6.103");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("codeSystemName");
					output.WriteStringUnchecked("ICD-9CM");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("code");
					// CodDiagnosi is written as it is, with no fallback, so an empty code still
					// produces the element whenever a description exists.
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
				// Closes supply after the optional diagnosis block, so entryRelationship, when
				// present, is the last child of supply after product.
				output.WriteEndElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
				// Closes the entry opened with the checked writer, ending the output for this
				// service before the loop moves to the next one.
				output.WriteEndElement();
			}
		}
	}
}
