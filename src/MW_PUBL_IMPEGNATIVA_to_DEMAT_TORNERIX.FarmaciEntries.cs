/*
 * Walks the drug lines two levels below the context node and turns each one into an HL7 entry. For
 * each line it first gathers values into small text fragments: position, reference, product and
 * ATC codes, names, substitutability class, equivalence group, quantity, note code and problem
 * code. It then writes a substanceAdministration holding the product, an optional diagnosis
 * relationship and a supply quantity. Quantity and problem are found by matching the line's id
 * attributes against items under the line's grandparent. The substitutability class is read from
 * the document root, so it is shared by every branded line. Every fragment redirects the shared
 * output and restores it, so each start must be ended before anything is written to the main
 * output.
 */
using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

static public partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
	
	/// <summary>
	/// This writes one entry for every drug line under contextNode. Each entry holds the product
	/// code, equivalence group, substitutability class, quantity, note and problem code, and the rest
	/// of the entry is left to WriteFarmacoRelationships. The many parameters are only passed through to WriteFarmacoRelationships, except the
	/// two notes, the prescription type and the diagnosis fields.
	/// </summary>
	private static void WriteFarmaciEntries(XmlQueryRuntime runtime, XPathNavigator contextNode, XPathNavigator nota_cuf_2, XPathNavigator nota_cuf_1, XPathNavigator assistito_asl, XPathNavigator assistito_provincia, XPathNavigator codice_regione_di_convenzione, XPathNavigator codice_asl_di_convenzione, XPathNavigator nome_regione, XPathNavigator id_univoco_del_documento, XPathNavigator id_univoco_delle_revisioni, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator catalogo_accertamenti_nome, XPathNavigator catalogo_accertamenti_versione, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator confidentiality_code, XPathNavigator data_compilazione, XPathNavigator ora_compilazione, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator medico_codice_regionale_mmg, XPathNavigator medico_codice_fiscale, XPathNavigator referring_doctor_contratto, XPathNavigator code_specializzazione, XPathNavigator code_specializzazione_displayname, XPathNavigator titolare_codice_fiscale, XPathNavigator tipo_impegnativa, XPathNavigator sintesi, XPathNavigator motivo, XPathNavigator DescrizioneDiagnosi, XPathNavigator CodDiagnosi, XPathNavigator tipo_di_prescrizione, XPathNavigator assistito_regione, XPathNavigator barcode, XPathNavigator riquadro_numero_esenzione, XPathNavigator codice_mw_esenzione, XPathNavigator descrizione_mw_esenzione, XPathNavigator otto_per_regione, XPathNavigator codice_regionale_esenzione, XPathNavigator codice_nazionale_esenzione, XPathNavigator codice_esenzione, XPathNavigator codesystem_esenzione) {
		// Every iterator and helper navigator is declared once, outside both loops. Each is
		// re-created with Create or re-positioned with SyncToNavigator for every drug line before
		// use.
		ElementContentIterator groupIterator = default(ElementContentIterator);
		ElementContentIterator itemIterator = default(ElementContentIterator);
		ElementContentIterator aicCodeIterator = default(ElementContentIterator);
		XmlQueryNodeSequence descriptionSequence = null;
		ElementContentIterator descriptionIterator = default(ElementContentIterator);
		ElementContentIterator drugNameIterator = default(ElementContentIterator);
		ElementContentIterator atcCodeIterator = default(ElementContentIterator);
		ElementContentIterator classSectionIterator = default(ElementContentIterator);
		XPathNavigator classRoot = null;
		ElementContentIterator classEntryIterator = default(ElementContentIterator);
		ElementContentIterator classItemIterator = default(ElementContentIterator);
		ElementContentIterator classValueIterator = default(ElementContentIterator);
		ElementContentIterator emptyClassSectionIterator = default(ElementContentIterator);
		XPathNavigator emptyClassRoot = null;
		ElementContentIterator emptyClassEntryIterator = default(ElementContentIterator);
		ElementContentIterator emptyClassItemIterator = default(ElementContentIterator);
		ElementContentIterator emptyClassValueIterator = default(ElementContentIterator);
		ElementContentIterator firstClassSectionIterator = default(ElementContentIterator);
		XPathNavigator firstClassRoot = null;
		ElementContentIterator firstClassEntryIterator = default(ElementContentIterator);
		ElementContentIterator firstClassItemIterator = default(ElementContentIterator);
		ElementContentIterator firstClassValueIterator = default(ElementContentIterator);
		ElementContentIterator equivalenceGroupIterator = default(ElementContentIterator);
		XPathNavigator prescriptionIdAttribute = null;
		XPathNavigator quantityParent = null;
		XPathNavigator quantityGrandParent = null;
		ElementContentIterator quantitySectionIterator = default(ElementContentIterator);
		ElementContentIterator quantityEntryIterator = default(ElementContentIterator);
		ElementContentIterator quantityGroupIterator = default(ElementContentIterator);
		ElementContentIterator quantityItemIterator = default(ElementContentIterator);
		XPathNavigator quantityIdAttribute = null;
		ElementContentIterator quantityValueIterator = default(ElementContentIterator);
		XmlQueryNodeSequence noteSequence = null;
		XPathNavigator problemIdAttribute = null;
		XPathNavigator problemParent = null;
		XPathNavigator problemGrandParent = null;
		ElementContentIterator problemSectionIterator = default(ElementContentIterator);
		ElementContentIterator problemItemIterator = default(ElementContentIterator);
		XPathNavigator problemItemIdAttribute = null;
		ElementContentIterator problemValueIterator = default(ElementContentIterator);
		// This starts as the main output. Each StartRtfConstruction/EndRtfConstruction pair swaps
		// it to a fragment writer and back through the out parameter, so every write in between
		// lands in that fragment and not in the document.
		XmlQueryOutput output = runtime.Output;
		// This counts drug lines across all groups and is never reset per group, so it doubles as
		// the line's position in the whole document. Example: groups holding two lines and then
		// one line give positions 1, 2 and 3.
		int itemCount = 0;
		// The outer loop visits child elements of the context node with the name at atom index 69.
		// The inner loop visits their children at atom index 70, and each of those is one drug
		// line.
		groupIterator.Create(contextNode, runtime.GetAtomizedName(69), runtime.GetAtomizedName(1));
		while (groupIterator.MoveNext()) {
			itemIterator.Create(groupIterator.Current, runtime.GetAtomizedName(70), runtime.GetAtomizedName(1));
			while (itemIterator.MoveNext()) {
				itemCount++;
				// The count goes through a double to XPath string form. Position 3 becomes the
				// text "3", and the reference built next becomes "prest_3".
				XPathNavigator positionRtf = runtime.TextRtfConstruction(XsltConvert.ToString(XsltConvert.ToDouble(itemCount)), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				XPathNavigator referenceRtf = runtime.TextRtfConstruction(string.Concat("prest_", positionRtf.Value), "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				aicCodeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(90), runtime.GetAtomizedName(1));
				// This holds the first matching child's text, or an empty string when the line has
				// none. That emptiness later decides whether a code element is written at all.
				XPathNavigator aicCodeRtf = runtime.TextRtfConstruction(!aicCodeIterator.MoveNext() ? "" : aicCodeIterator.Current.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// Output is redirected into a fragment here, so whatever WritePrintable writes
				// becomes the display name instead of reaching the document.
				runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
				// The same sequence is emptied and reused for each line before that line's
				// description elements are gathered into it.
				descriptionSequence = XmlQueryNodeSequence.CreateOrReuse(descriptionSequence);
				descriptionIterator.Create(itemIterator.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
				while (descriptionIterator.MoveNext()) {
					descriptionSequence.AddClone(descriptionIterator.Current);
				}
				// The display name is whatever WritePrintable writes for every description element of the line.
				// The plain drug name below uses only the first description's text.
				WritePrintable(runtime, descriptionSequence);
				// Ending the fragment hands output back to the main writer. Nothing may be written
				// to the document between the start and this call.
				XPathNavigator displayNameRtf = runtime.EndRtfConstruction(out output);
				drugNameIterator.Create(itemIterator.Current, runtime.GetAtomizedName(71), runtime.GetAtomizedName(1));
				// This reads the same description children as the display name, but keeps only the
				// first one's raw text. An empty string stands in when the line has no
				// description.
				XPathNavigator drugNameRtf = runtime.TextRtfConstruction(!drugNameIterator.MoveNext() ? "" : drugNameIterator.Current.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				atcCodeIterator.Create(itemIterator.Current, runtime.GetAtomizedName(91), runtime.GetAtomizedName(1));
				XPathNavigator atcCodeRtf = runtime.TextRtfConstruction(!atcCodeIterator.MoveNext() ? "" : atcCodeIterator.Current.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// The result is "si" only when the prescription type is exactly
				// "prescrizione_farmaceutica" and the plain drug name contains the ® sign.
				// Otherwise it is an empty string, which skips the whole class lookup.
				XPathNavigator brandedRtf = runtime.TextRtfConstruction(!string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica") ? "" : !XsltFunctions.Contains(drugNameRtf.Value, "®") ? "" : "si", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				string substitutabilityClass;
				// The class lookup walks down from the document root, not from the line, so all
				// branded lines in one document get the same class. It makes three passes over the
				// same path: is any value present, is any value empty, and what is the first
				// value.
				if (string.Equals(brandedRtf.Value, "si")) {
					bool hasClass = false;
					// A navigator is positioned at the current line and then moved to the document
					// root, so the search starts at the top of the tree.
					classRoot = SyncToNavigator(classRoot, itemIterator.Current);
					classRoot.MoveToRoot();
					classSectionIterator.Create(classRoot, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
					// Every loop condition tests the flag before calling MoveNext. The search
					// therefore stops at the first item that has a value element, without
					// advancing any iterator further.
					while (!hasClass && classSectionIterator.MoveNext()) {
						classEntryIterator.Create(classSectionIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
						while (!hasClass && classEntryIterator.MoveNext()) {
							classItemIterator.Create(classEntryIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
							while (!hasClass && classItemIterator.MoveNext()) {
								classValueIterator.Create(classItemIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
								hasClass = classValueIterator.MoveNext();
							}
						}
					}
					// When no value element exists anywhere along the path, the class is "4".
					if (!hasClass) {
						substitutabilityClass = "4";
					}
					else {
						// This second pass checks every value element, stopping at the first whose
						// text is empty. A single empty value gives "4" even if other values are
						// filled.
						bool hasEmptyClass = false;
						emptyClassRoot = SyncToNavigator(emptyClassRoot, itemIterator.Current);
						emptyClassRoot.MoveToRoot();
						emptyClassSectionIterator.Create(emptyClassRoot, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
						while (!hasEmptyClass && emptyClassSectionIterator.MoveNext()) {
							emptyClassEntryIterator.Create(emptyClassSectionIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
							while (!hasEmptyClass && emptyClassEntryIterator.MoveNext()) {
								emptyClassItemIterator.Create(emptyClassEntryIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
								while (!hasEmptyClass && emptyClassItemIterator.MoveNext()) {
									emptyClassValueIterator.Create(emptyClassItemIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
									while (!hasEmptyClass && emptyClassValueIterator.MoveNext()) {
										hasEmptyClass = string.Equals(emptyClassValueIterator.Current.Value, "");
									}
								}
							}
						}
						if (hasEmptyClass) {
							substitutabilityClass = "4";
						}
						else {
							bool hasFirstClass = false;
							string firstClass = "";
							// The third pass only runs when values exist and none is empty, so in
							// practice it finds the first value element along the same path.
							firstClassRoot = SyncToNavigator(firstClassRoot, itemIterator.Current);
							firstClassRoot.MoveToRoot();
							firstClassSectionIterator.Create(firstClassRoot, runtime.GetAtomizedName(61), runtime.GetAtomizedName(1));
							while (!hasFirstClass && firstClassSectionIterator.MoveNext()) {
								firstClassEntryIterator.Create(firstClassSectionIterator.Current, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
								while (!hasFirstClass && firstClassEntryIterator.MoveNext()) {
									firstClassItemIterator.Create(firstClassEntryIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
									while (!hasFirstClass && firstClassItemIterator.MoveNext()) {
										firstClassValueIterator.Create(firstClassItemIterator.Current, runtime.GetAtomizedName(15), runtime.GetAtomizedName(1));
										hasFirstClass = firstClassValueIterator.MoveNext();
									}
								}
							}
							// The flag is checked before MoveNext in each loop. The value iterator
							// therefore still sits on the found element, and its Current can be
							// read here.
							if (hasFirstClass) {
								firstClass = firstClassValueIterator.Current.Value;
							}
							// XPath substring is 1-based, so this keeps only the first character.
							// A class text of "2A" gives "2", and an empty text gives an empty
							// class.
							substitutabilityClass = XsltFunctions.Substring(firstClass, 1d, 1d);
						}
					}
				}
				else {
					// Lines that are not branded get an empty class. Since that is not "4", their
					// equivalence group is still read.
					substitutabilityClass = "";
				}
				XPathNavigator substitutabilityRtf = runtime.TextRtfConstruction(substitutabilityClass, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				string equivalenceGroup;
				// Class "4" suppresses the equivalence group, which in turn drops the
				// equivalence-group translation element written inside the product code.
				if (string.Equals(substitutabilityRtf.Value, "4")) {
					equivalenceGroup = "";
				}
				else {
					// This is the line's first child at atom index 92, or an empty string when
					// there is none.
					equivalenceGroupIterator.Create(itemIterator.Current, runtime.GetAtomizedName(92), runtime.GetAtomizedName(1));
					equivalenceGroup = !equivalenceGroupIterator.MoveNext() ? "" : equivalenceGroupIterator.Current.Value;
				}
				XPathNavigator equivalenceGroupRtf = runtime.TextRtfConstruction(equivalenceGroup, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				prescriptionIdAttribute = SyncToNavigator(prescriptionIdAttribute, itemIterator.Current);
				// This is the line's id attribute at atom index 76, or an empty string when it is
				// missing. It is the key for the quantity lookup below.
				XPathNavigator prescriptionIdRtf = runtime.TextRtfConstruction(!prescriptionIdAttribute.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) ? "" : prescriptionIdAttribute.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// Quantity stays empty unless the line has a grandparent and a matching item is
				// found. An empty quantity is later written as "1".
				string quantity = "";
				quantityParent = SyncToNavigator(quantityParent, itemIterator.Current);
				// The lookup climbs two levels from the line, then searches down four element
				// levels for an item whose id attribute equals the line's id. A line without an id
				// can still match an item whose id attribute is present but empty.
				if (quantityParent.MoveToParent()) {
					quantityGrandParent = SyncToNavigator(quantityGrandParent, quantityParent);
					if (quantityGrandParent.MoveToParent()) {
						bool quantityFound = false;
						quantitySectionIterator.Create(quantityGrandParent, runtime.GetAtomizedName(7), runtime.GetAtomizedName(1));
						while (!quantityFound && quantitySectionIterator.MoveNext()) {
							quantityEntryIterator.Create(quantitySectionIterator.Current, runtime.GetAtomizedName(8), runtime.GetAtomizedName(1));
							while (!quantityFound && quantityEntryIterator.MoveNext()) {
								quantityGroupIterator.Create(quantityEntryIterator.Current, runtime.GetAtomizedName(74), runtime.GetAtomizedName(1));
								while (!quantityFound && quantityGroupIterator.MoveNext()) {
									quantityItemIterator.Create(quantityGroupIterator.Current, runtime.GetAtomizedName(75), runtime.GetAtomizedName(1));
									while (!quantityFound && quantityItemIterator.MoveNext()) {
										quantityIdAttribute = SyncToNavigator(quantityIdAttribute, quantityItemIterator.Current);
										// An item with the right id but no value child leaves the
										// flag false, so the search continues with later items.
										if (quantityIdAttribute.MoveToAttribute(runtime.GetAtomizedName(76), runtime.GetAtomizedName(1)) && string.Equals(quantityIdAttribute.Value, prescriptionIdRtf.Value)) {
											quantityValueIterator.Create(quantityItemIterator.Current, runtime.GetAtomizedName(77), runtime.GetAtomizedName(1));
											quantityFound = quantityValueIterator.MoveNext();
										}
									}
								}
							}
						}
						// As in the class search, the flag-first loop conditions leave the value
						// iterator on the matched element, so Current is valid here.
						if (quantityFound) {
							quantity = quantityValueIterator.Current.Value;
						}
					}
				}
				XPathNavigator quantityRtf = runtime.TextRtfConstruction(quantity, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// The same count is kept as a double for the note selection below and is passed on
				// to WriteFarmacoRelationships.
				double position = XsltConvert.ToDouble(itemCount);
				runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
				// The first note parameter goes only to the line at position 1 and the second only
				// to position 2, counted over all groups. Every later line gets an empty note and
				// therefore no padded note code.
				if (position == 1d && !string.Equals(nota_cuf_1.Value, "")) {
					output.WriteStringUnchecked(nota_cuf_1.Value);
				}
				if (position == 2d && !string.Equals(nota_cuf_2.Value, "")) {
					output.WriteStringUnchecked(nota_cuf_2.Value);
				}
				// Even an empty note produces a fragment, just one whose text is empty.
				XPathNavigator noteRtf = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
				// The raw note goes through WriteAlphanumeric and then WriteReplaced with "X". The result is the note code
				// that is padded into three digits further down.
				WriteAlphanumeric(runtime, noteRtf);
				XPathNavigator normalizedNoteRtf = runtime.EndRtfConstruction(out output);
				runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
				// The sequence is emptied and refilled with the normalized note so WriteReplaced
				// receives it as a node sequence. WriteReplaced writes into the fragment opened
				// just above.
				noteSequence = XmlQueryNodeSequence.CreateOrReuse(noteSequence, normalizedNoteRtf);
				WriteReplaced(runtime, noteSequence, "X", "");
				XPathNavigator noteCodeRtf = runtime.EndRtfConstruction(out output);
				problemIdAttribute = SyncToNavigator(problemIdAttribute, itemIterator.Current);
				// The problem code is found the same way as the quantity. The line's own id attribute
				// is matched against problem items under its grandparent, and the first match
				// with a value wins.
				XPathNavigator problemIdRtf = runtime.TextRtfConstruction(!problemIdAttribute.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) ? "" : problemIdAttribute.Value, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				string problem = "";
				problemParent = SyncToNavigator(problemParent, itemIterator.Current);
				if (problemParent.MoveToParent()) {
					problemGrandParent = SyncToNavigator(problemGrandParent, problemParent);
					if (problemGrandParent.MoveToParent()) {
						bool problemFound = false;
						// Unlike the quantity search, this walks only two levels below the
						// grandparent (atoms 25 then 26). It matches on the attribute at atom 80
						// rather than 76.
						problemSectionIterator.Create(problemGrandParent, runtime.GetAtomizedName(25), runtime.GetAtomizedName(1));
						while (!problemFound && problemSectionIterator.MoveNext()) {
							problemItemIterator.Create(problemSectionIterator.Current, runtime.GetAtomizedName(26), runtime.GetAtomizedName(1));
							while (!problemFound && problemItemIterator.MoveNext()) {
								problemItemIdAttribute = SyncToNavigator(problemItemIdAttribute, problemItemIterator.Current);
								if (problemItemIdAttribute.MoveToAttribute(runtime.GetAtomizedName(80), runtime.GetAtomizedName(1)) && string.Equals(problemItemIdAttribute.Value, problemIdRtf.Value)) {
									problemValueIterator.Create(problemItemIterator.Current, runtime.GetAtomizedName(27), runtime.GetAtomizedName(1));
									problemFound = problemValueIterator.MoveNext();
								}
							}
						}
						// Here too the flag-first conditions keep the value iterator on the
						// matched element. With no match, the problem stays an empty string.
						if (problemFound) {
							problem = problemValueIterator.Current.Value;
						}
					}
				}
				XPathNavigator problemRtf = runtime.TextRtfConstruction(problem, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// This element has no matching end element here. It and substanceAdministration
				// are still open when WriteFarmacoRelationships is called, so WriteFarmacoRelationships writes inside the
				// substanceAdministration. The two final WriteEndElement calls close both elements
				// afterwards.
				output.WriteStartElement("p", "entry", "urn:hl7-org:v3epre");
				// The default and xsi namespace declarations are placed on the entry element, so
				// everything written inside the entry can use them.
				output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
				output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
				output.WriteStartElement("p", "substanceAdministration", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("classCode");
				output.WriteStringUnchecked("SBADM");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("moodCode");
				output.WriteStringUnchecked("RQO");
				output.WriteEndAttributeUnchecked();
				// This ends the attribute list of substanceAdministration. All of its attributes
				// must be written before this call, and child elements only after it.
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "consumable", "urn:hl7-org:v3epre");
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
				output.WriteStartElement("p", "manufacturedLabeledDrug", "urn:hl7-org:v3epre");
				// When the line has no product code, manufacturedLabeledDrug is written empty,
				// with no code, original text or translations.
				if (aicCodeRtf.Value.Length > 0) {
					output.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
					// The checked start above keeps only the last value of a repeated attribute,
					// so the second codeSystem below replaces this empty one.
					output.WriteStartAttributeUnchecked("codeSystem");
					output.WriteStringUnchecked("");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("codeSystem");
					output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.1.5");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("codeSystemName");
					output.WriteStringUnchecked("Tabella farmaci AIC");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("code");
					output.WriteStringUnchecked(aicCodeRtf.Value);
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("displayName");
					output.WriteStringUnchecked(displayNameRtf.Value);
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteStartElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
					output.StartElementContentUnchecked();
					// The reference value ties the product to the line's position, for example
					// "prest_2" for the second line in the document.
					output.WriteStartElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
					output.WriteStartAttributeUnchecked("value");
					output.WriteStringUnchecked(referenceRtf.Value);
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("p", "reference", "urn:hl7-org:v3epre");
					output.WriteEndElementUnchecked("p", "originalText", "urn:hl7-org:v3epre");
					// The ATC translation is written whenever a product code exists. If the line
					// has no ATC child, its code attribute is written as an empty string.
					output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
					output.WriteStartAttributeUnchecked("codeSystem");
					output.WriteStringUnchecked("2.16.840.1.113883.6.73");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("codeSystemName");
					output.WriteStringUnchecked("WHO ATC");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("codeSystemVersion");
					output.WriteStringUnchecked("2007");
					output.WriteEndAttributeUnchecked();
					output.WriteStartAttributeUnchecked("code");
					output.WriteStringUnchecked(atcCodeRtf.Value);
					output.WriteEndAttributeUnchecked();
					output.StartElementContentUnchecked();
					output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
					// This is skipped when the class is "4" or when the line has no
					// equivalence-group child.
					if (!string.Equals(equivalenceGroupRtf.Value, "")) {
						output.WriteStartElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
						output.WriteStartAttributeUnchecked("codeSystem");
						output.WriteStringUnchecked("2.16.840.1.113883.2.9.6.1.51");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("codeSystemName");
						output.WriteStringUnchecked("DIZ_GruppiEquivalenzaFarmaciAIFA");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("codeSystemVersion");
						output.WriteStringUnchecked("1.00");
						output.WriteEndAttributeUnchecked();
						output.WriteStartAttributeUnchecked("code");
						output.WriteStringUnchecked(equivalenceGroupRtf.Value);
						output.WriteEndAttributeUnchecked();
						output.StartElementContentUnchecked();
						output.WriteEndElementUnchecked("p", "translation", "urn:hl7-org:v3epre");
					}
					// This closes the code element. The next call closes manufacturedLabeledDrug,
					// which is opened whether or not a code was written inside it.
					output.WriteEndElement();
				}
				output.WriteEndElement();
				output.WriteEndElementUnchecked("p", "manufacturedProduct", "urn:hl7-org:v3epre");
				output.WriteEndElementUnchecked("p", "consumable", "urn:hl7-org:v3epre");
				// The diagnosis comes from parameters, not from the line, so every line repeats
				// the same reason relationship. It is written only when the description is
				// non-empty, even if the code is empty.
				if (!string.Equals(DescrizioneDiagnosi.Value, "")) {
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
				// The supply relationship is written for every line, whatever the other fields
				// hold.
				output.WriteStartElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("typeCode");
				output.WriteStringUnchecked("COMP");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("classCode");
				output.WriteStringUnchecked("SPLY");
				output.WriteEndAttributeUnchecked();
				output.WriteStartAttributeUnchecked("moodCode");
				output.WriteStringUnchecked("RQO");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteStartElementUnchecked("p", "independentInd", "urn:hl7-org:v3epre");
				output.WriteStartAttributeUnchecked("value");
				output.WriteStringUnchecked("false");
				output.WriteEndAttributeUnchecked();
				output.StartElementContentUnchecked();
				output.WriteEndElementUnchecked("p", "independentInd", "urn:hl7-org:v3epre");
				output.WriteStartElement("p", "quantity", "urn:hl7-org:v3epre");
				// A quantity that was not found, or was found empty, is written as "1".
				if (string.Equals(quantityRtf.Value, "")) {
					output.WriteStartAttributeUnchecked("value");
					output.WriteStringUnchecked("1");
					output.WriteEndAttributeUnchecked();
				}
				else {
					output.WriteStartAttributeUnchecked("value");
					output.WriteStringUnchecked(quantityRtf.Value);
					output.WriteEndAttributeUnchecked();
				}
				output.WriteEndElement();
				output.WriteEndElementUnchecked("p", "supply", "urn:hl7-org:v3epre");
				output.WriteEndElementUnchecked("p", "entryRelationship", "urn:hl7-org:v3epre");
				XPathNavigator diagnosisCodeRtf = runtime.TextRtfConstruction(problemRtf.Value.Length <= 0 ? "799.9" : "799.9", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");
				// The padded note prefixes "000" and keeps the last three characters. Example:
				// note code "4" gives "0004", length 4, start 2, result "004"; "1234" gives
				// "0001234", start 5, result "234". An empty note code writes nothing.
				runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
				if (noteCodeRtf.Value.Length > 0) {
					output.WriteStringUnchecked(XsltFunctions.Substring(string.Concat("000", noteCodeRtf.Value), XsltConvert.ToDouble(string.Concat("000", noteCodeRtf.Value).Length) - 2d, 3d));
				}
				// The remaining fields and every document-level parameter are handed on to WriteFarmacoRelationships. The
				// padded note is built just before and closed inline as an argument. Its output
				// must end before WriteFarmacoRelationships writes, because EndRtfConstruction restores the main output.
				WriteFarmacoRelationships(runtime, diagnosisCodeRtf, problemRtf, problemIdRtf, runtime.EndRtfConstruction(out output), noteCodeRtf, normalizedNoteRtf, noteRtf, position, quantityRtf, prescriptionIdRtf, equivalenceGroupRtf, substitutabilityRtf, brandedRtf, atcCodeRtf, drugNameRtf, displayNameRtf, aicCodeRtf, referenceRtf, positionRtf, codesystem_esenzione, codice_esenzione, codice_nazionale_esenzione, codice_regionale_esenzione, otto_per_regione, descrizione_mw_esenzione, codice_mw_esenzione, riquadro_numero_esenzione, barcode, assistito_regione, tipo_di_prescrizione, CodDiagnosi, DescrizioneDiagnosi, motivo, sintesi, tipo_impegnativa, titolare_codice_fiscale, code_specializzazione_displayname, code_specializzazione, referring_doctor_contratto, medico_codice_fiscale, medico_codice_regionale_mmg, offset_rispetto_ora_di_greenwich, ora_compilazione, data_compilazione, confidentiality_code, urgenza_della_prestazione_translation_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_codice, tipologia_della_ricetta_amb_dom, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_codice, tipologia_della_prescrizione_descrizione, tipologia_della_prescrizione_codice, OID_HL7_IT_codeSystem_note_AIFA, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codice_fiscale, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_farmaceutica, catalogo_accertamenti_versione, catalogo_accertamenti_nome, descrizione_generatore_identificativo_impegnativa, id_univoco_delle_revisioni, id_univoco_del_documento, nome_regione, codice_asl_di_convenzione, codice_regione_di_convenzione, assistito_provincia, assistito_asl, nota_cuf_1, nota_cuf_2);
				// After these two closes, output is back at the level of the context node's
				// content, ready for the next line's entry.
				output.WriteEndElement();
				output.WriteEndElement();
			}
		}
	}
}
