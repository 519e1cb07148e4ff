/*
 * Builds the recordTarget element, in the urn:hl7-org:v3epre namespace, from patient data found
 * under a fixed chain of child elements below the context node. WriteRecordTarget reads each
 * patient value through FirstValueAtPath, which stops at the first match, and wraps it as a text
 * fragment. The birth date instead goes through CollectNodesAtPath, which gathers every match, and
 * WriteCompactDate formats those matches into a separately built fragment. All these fragments,
 * plus the long list of pass-through parameters, reach WritePatientTemplate while patientRole is
 * open. The shared output writer must stay balanced: every element started here is also closed
 * here, and the writer swapped out for the birth-date fragment is restored before anything more is
 * written into patientRole.
 */
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{

#pragma warning disable 162
#pragma warning disable 1589
    /// <summary>
    /// Writes the recordTarget block for the patient, then hands the same parameters on to WritePatientTemplate
    /// (inside patientRole) and to WriteAuthorCustodianAndAuthenticator (after recordTarget closes). The caller must have output
    /// positioned where recordTarget belongs.
    /// </summary>
    private static void WriteRecordTarget(XmlQueryRuntime runtime, XPathNavigator context, XPathNavigator tipo_di_prescrizione, XPathNavigator CodDiagnosi, XPathNavigator DescrizioneDiagnosi, XPathNavigator motivo, XPathNavigator sintesi, XPathNavigator tipo_impegnativa, XPathNavigator titolare_codice_fiscale, XPathNavigator code_specializzazione_displayname, XPathNavigator code_specializzazione, XPathNavigator referring_doctor_contratto, XPathNavigator medico_codice_fiscale, XPathNavigator medico_codice_regionale_mmg, XPathNavigator offset_rispetto_ora_di_greenwich, XPathNavigator ora_compilazione, XPathNavigator data_compilazione, XPathNavigator confidentiality_code, XPathNavigator urgenza_della_prestazione_translation_descrizione, XPathNavigator urgenza_della_prestazione_translation_codice, XPathNavigator urgenza_della_prestazione_descrizione, XPathNavigator urgenza_della_prestazione_codice, XPathNavigator tipologia_della_ricetta_amb_dom, XPathNavigator tipologia_della_ricetta_descrizione, XPathNavigator tipologia_della_ricetta_codice, XPathNavigator tipologia_della_prescrizione_descrizione, XPathNavigator tipologia_della_prescrizione_codice, XPathNavigator OID_HL7_IT_codeSystem_note_AIFA, XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali, XPathNavigator OID_HL7_IT_codice_regionale_mmg, XPathNavigator OID_HL7_IT_codice_fiscale, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator codice_LOINC_relativo_a_section_Esenzioni, XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto, XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica, XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica, XPathNavigator catalogo_accertamenti_versione, XPathNavigator catalogo_accertamenti_nome, XPathNavigator descrizione_generatore_identificativo_impegnativa, XPathNavigator id_univoco_delle_revisioni, XPathNavigator id_univoco_del_documento, XPathNavigator nome_regione, XPathNavigator codice_asl_di_convenzione, XPathNavigator codice_regione_di_convenzione)
    {
      // Given as the base URI to every fragment this method builds, both the text fragments and
      // the birth-date fragment; nothing else here reads it.
      string baseUri = @"file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
      // A local copy of the writer: StartRtfConstruction and EndRtfConstruction reassign it
      // through out parameters, so later writes must go through this variable and not through
      // runtime.Output read again.
      XmlQueryOutput output = runtime.Output;
      // The p prefix is bound to urn:hl7-org:v3epre, while the default and xsi namespaces are
      // declared on this element so that everything WritePatientTemplate writes beneath it can use them.
      output.WriteStartElement("p", "recordTarget", "urn:hl7-org:v3epre");
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.WriteStartElement("p", "patientRole", "urn:hl7-org:v3epre");
      // Read once and used twice: as the id extension here and as an argument to WritePatientTemplate. If the path
      // matches nothing, the extension attribute is still written, with an empty value.
      XPathNavigator patientId = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 32), baseUri);
      // The id element gets three attributes and no content. Attributes have to be written before
      // any child content, so this order can't be changed to put a child first.
      output.WriteStartElement("p", "id", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("root");
      // The root comes from a caller parameter, while the extension is the value read from the
      // input document and assigningAuthorityName is a fixed literal.
      output.WriteStringUnchecked(OID_HL7_IT_codice_fiscale.Value);
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("extension");
      output.WriteStringUnchecked(patientId.Value);
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("assigningAuthorityName");
      output.WriteStringUnchecked(@"Ministero Economia e Finanze");
      output.WriteEndAttributeUnchecked();
      output.WriteEndElement();

      // These six reads share the path prefix 43, 44, 31 with patientId and differ only in their
      // last steps. Each result is a text fragment, so a missing element still yields a navigator
      // whose Value is "". If two elements match the same path, only the first in document order
      // is used.
      XPathNavigator homePostalCode = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 45, 46, 47), baseUri);
      XPathNavigator homeTown = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 45, 46, 48), baseUri);
      XPathNavigator homeStreetNumber = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 45, 46, 49), baseUri);
      XPathNavigator homeStreet = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 45, 46, 50), baseUri);
      XPathNavigator birthProvince = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 51, 52), baseUri);
      XPathNavigator birthTown = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 51, 48), baseUri);

      // From here until EndRtfConstruction, output points at a new fragment and not at the
      // document. Anything written through it in this span ends up in birthDate, not in patientRole.
      runtime.StartRtfConstruction(baseUri, out output);
      // A fresh sequence. If no element matches the path it stays empty, and WriteCompactDate receives an empty
      // sequence.
      XmlQueryNodeSequence nodes = XmlQueryNodeSequence.CreateOrReuse(null);
      // Unlike the FirstValueAtPath reads, this collects every element on the path, so two
      // birth-date elements put two nodes into the sequence and WriteCompactDate gets both.
      CollectNodesAtPath(runtime, context, nodes, new int[] { 43, 44, 31, 51, 53 }, 0);
      // Writes into the fragment opened above and not into patientRole, because output now points
      // at that fragment.
      WriteCompactDate(runtime, nodes);
      // Hands back the finished fragment and puts the document writer back into output. Any write
      // to output before this call would go into birthDate instead of into patientRole.
      XPathNavigator birthDate = runtime.EndRtfConstruction(out output);

      // Same first-match lookup as the address reads, under the same prefix, each with a different
      // final step.
      XPathNavigator sex = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 54), baseUri);
      XPathNavigator firstName = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 55), baseUri);
      XPathNavigator lastName = runtime.TextRtfConstruction(FirstValueAtPath(runtime, context, 43, 44, 31, 56), baseUri);

      // WritePatientTemplate runs while recordTarget and patientRole are both still open, so whatever it writes
      // becomes content of patientRole.
      WritePatientTemplate(runtime, homePostalCode, homeTown, homeStreetNumber, homeStreet, birthProvince, birthTown, birthDate, sex, firstName, lastName, patientId, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione);
      // These two calls close patientRole and then recordTarget, pairing with the two starts
      // above. If WritePatientTemplate left an element open, they would close the wrong elements.
      output.WriteEndElement();
      // After this, output is positioned where it was on entry, at the parent of recordTarget.
      output.WriteEndElement();
      // WriteAuthorCustodianAndAuthenticator writes after recordTarget is closed, so its output lands as siblings of recordTarget and
      // not inside it.
      WriteAuthorCustodianAndAuthenticator(runtime, context, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione);
    }

    // Value of the first element reached by following the given child names in document order, or "" if none.
    private static string FirstValueAtPath(XmlQueryRuntime runtime, XPathNavigator context, params int[] path)
    {
      // The recursive overload returns null when nothing matches. That null is turned into ""
      // here, so callers never see null. An element that matches but is empty also gives "", so
      // the result can't tell the two cases apart.
      string value = FirstValueAtPath(runtime, context, path, 0);
      return value ?? "";
    }

    /// <summary>
    /// Depth-first search along path. At each depth it iterates the children of context that have
    /// the name at path[depth] and, at the last step, returns the value of the first one. At an
    /// earlier step it recurses into the child and, if that branch finds nothing, moves on to the
    /// next sibling. For example, with a two-step path where the first matching parent has no
    /// matching child and the second has one with value "x", the result is "x". The path must be
    /// non-empty and depth must be below its length, or path[depth] throws.
    /// </summary>
    private static string FirstValueAtPath(XmlQueryRuntime runtime, XPathNavigator context, int[] path, int depth)
    {
      // Each level of recursion has its own iterator, so when a deeper call returns null the loop
      // here can resume with the next sibling.
      ElementContentIterator children = default(ElementContentIterator);
      // The second argument, atomized name 1, is passed at every step, so all steps of the path
      // are looked up with that same name.
      children.Create(context, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
      while (children.MoveNext())
      {
        if (depth == path.Length - 1)
        {
          // Value here is the element's string value, all of its descendant text joined together.
          // Returning at once means later matches are never visited.
          return children.Current.Value;
        }
        string value = FirstValueAtPath(runtime, children.Current, path, depth + 1);
        // The test is against null, not against the empty string, so a matched but empty element
        // stops the search with "" and no later sibling is tried.
        if (value != null)
        {
          return value;
        }
      }
      // Reached when no child at this depth leads to a full match, and this tells the caller one
      // level up to try its next candidate.
      return null;
    }

    /// <summary>
    /// Walks the same kind of path as FirstValueAtPath, but it visits every branch and appends each
    /// element found at the last step to nodes. Because the walk is depth-first, the nodes come out
    /// in document order. For example, two parents each holding one matching child give a sequence
    /// of two, the first parent's child first. Nothing is added when no path matches, and the
    /// sequence is left exactly as the caller passed it.
    /// </summary>
    private static void CollectNodesAtPath(XmlQueryRuntime runtime, XPathNavigator context, XmlQueryNodeSequence nodes, int[] path, int depth)
    {
      ElementContentIterator children = default(ElementContentIterator);
      children.Create(context, runtime.GetAtomizedName(path[depth]), runtime.GetAtomizedName(1));
      while (children.MoveNext())
      {
        if (depth == path.Length - 1)
        {
          // The iterator's Current moves on as the loop advances, so a clone is stored to keep
          // each collected node pointing at its own element.
          nodes.AddClone(children.Current);
        }
        else
        {
          // The same nodes sequence is passed down, so matches from every branch go into one list.
          CollectNodesAtPath(runtime, children.Current, nodes, path, depth + 1);
        }
      }
    }

#pragma warning restore 162
#pragma warning restore 1589
}
