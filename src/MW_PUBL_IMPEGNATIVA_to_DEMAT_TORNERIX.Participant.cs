/*
 * Writes an optional substitute-doctor participant element, then passes control to
 * WriteStructuredBodyTemplate with every incoming navigator plus two text fragments built here.
 * The participant goes straight to the runtime's XmlQueryOutput, and only when the doctor's and
 * the holder's fiscal codes differ. The two fragments come from nested child-element walks that
 * start at the context node. One pass decides whether the element at atomized index 57 or 59 is
 * searched, and later passes read the first child 6 and the first child 58 under it. Anything
 * WriteStructuredBodyTemplate writes follows the optional participant in the output stream, so the
 * call order fixes document order.
 */
using System.Xml.Xsl.Runtime;
using System.Xml.XPath;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
  /// <summary>
  /// Every value arrives as an XPathNavigator and is read through Value. Only medico_codice_fiscale
  /// and titolare_codice_fiscale are read here, and all the others are only forwarded. The context
  /// node is where every child walk below starts. runtime supplies both the output writer and the
  /// atomized names the walks match on.
  /// </summary>
  private static void WriteParticipant(
    XmlQueryRuntime runtime,
    XPathNavigator context,
    XPathNavigator tipo_di_prescrizione,
    XPathNavigator CodDiagnosi,
    XPathNavigator DescrizioneDiagnosi,
    XPathNavigator motivo,
    XPathNavigator sintesi,
    XPathNavigator tipo_impegnativa,
    XPathNavigator titolare_codice_fiscale,
    XPathNavigator code_specializzazione_displayname,
    XPathNavigator code_specializzazione,
    XPathNavigator referring_doctor_contratto,
    XPathNavigator medico_codice_fiscale,
    XPathNavigator medico_codice_regionale_mmg,
    XPathNavigator offset_rispetto_ora_di_greenwich,
    XPathNavigator ora_compilazione,
    XPathNavigator data_compilazione,
    XPathNavigator confidentiality_code,
    XPathNavigator urgenza_della_prestazione_translation_descrizione,
    XPathNavigator urgenza_della_prestazione_translation_codice,
    XPathNavigator urgenza_della_prestazione_descrizione,
    XPathNavigator urgenza_della_prestazione_codice,
    XPathNavigator tipologia_della_ricetta_amb_dom,
    XPathNavigator tipologia_della_ricetta_descrizione,
    XPathNavigator tipologia_della_ricetta_codice,
    XPathNavigator tipologia_della_prescrizione_descrizione,
    XPathNavigator tipologia_della_prescrizione_codice,
    XPathNavigator OID_HL7_IT_codeSystem_note_AIFA,
    XPathNavigator identificativo_organizzazione_incaricata_della_custodia_del_documento_originale,
    XPathNavigator OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale,
    XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili,
    XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto,
    XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_di_ricovero,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero,
    XPathNavigator codeSystemVersion_catalogo_locale_prestazioni_riabilitative,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche,
    XPathNavigator codeSystemVersion_catalogo_prestazioni_specialistiche,
    XPathNavigator OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche,
    XPathNavigator OID_HL7_IT_codeSystem_esenzioni_regionali,
    XPathNavigator OID_HL7_IT_codice_regionale_mmg,
    XPathNavigator OID_HL7_IT_codice_fiscale,
    XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni,
    XPathNavigator codice_LOINC_relativo_a_section_Prescrizioni,
    XPathNavigator descrizione_del_codice_LOINC_relativo_a_section_Esenzioni,
    XPathNavigator codice_LOINC_relativo_a_section_Esenzioni,
    XPathNavigator descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto,
    XPathNavigator codice_LOINC_relativo_a_richiesta_trasporto,
    XPathNavigator descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili,
    XPathNavigator codice_LOINC_relativo_a_presidi_e_ausili,
    XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa,
    XPathNavigator codice_LOINC_relativo_alla_prescrizione_riabilitativa,
    XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero,
    XPathNavigator codice_LOINC_relativo_alla_prescrizione_di_ricovero,
    XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica,
    XPathNavigator codice_LOINC_relativo_alla_prescrizione_specialistica,
    XPathNavigator descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica,
    XPathNavigator codice_LOINC_relativo_alla_prescrizione_farmaceutica,
    XPathNavigator catalogo_accertamenti_versione,
    XPathNavigator catalogo_accertamenti_nome,
    XPathNavigator descrizione_generatore_identificativo_impegnativa,
    XPathNavigator id_univoco_delle_revisioni,
    XPathNavigator id_univoco_del_documento,
    XPathNavigator nome_regione,
    XPathNavigator codice_asl_di_convenzione,
    XPathNavigator codice_regione_di_convenzione)
  {
    // All writes in this method go to this one writer, so elements appear in exactly the order the
    // calls are made.
    XmlQueryOutput output = runtime.Output;
    // string.Equals here is ordinal and case-sensitive, so codes that differ only in letter case
    // still produce the participant. When the two codes match, nothing is written and control goes
    // straight to the walks below.
    if (!string.Equals(medico_codice_fiscale.Value, titolare_codice_fiscale.Value))
    {
      // Only this opening uses the checked WriteStartElement, and every nested write uses the
      // Unchecked variants, which skip the writer's state checks. Each attribute must therefore be
      // started and ended before StartElementContentUnchecked, and every start needs its matching
      // end in reverse order.
      output.WriteStartElement("p", "participant", "urn:hl7-org:v3epre");
      // Declares the default namespace and the xsi prefix on the participant itself, so both are
      // in scope for anything written inside it. The element's own p prefix is bound to a
      // different namespace.
      output.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
      output.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
      output.WriteStartAttributeUnchecked("typeCode");
      output.WriteStringUnchecked("IND");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteStartElementUnchecked("p", "functionCode", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("code");
      output.WriteStringUnchecked("MEDSOST");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("codeSystem");
      output.WriteStringUnchecked("2.16.840.1.113883.2.9.5.1.88");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("codeSystemName");
      output.WriteStringUnchecked("Estensione Vocabolario ParticipationFunction");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("displayName");
      output.WriteStringUnchecked("Medico Sostituito");
      output.WriteEndAttributeUnchecked();
      // functionCode carries attributes only; starting its content and ending it at once gives an
      // empty element.
      output.StartElementContentUnchecked();
      output.WriteEndElementUnchecked("p", "functionCode", "urn:hl7-org:v3epre");
      output.WriteStartElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("classCode");
      output.WriteStringUnchecked("PROV");
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      // The id carries the holder's fiscal code as its extension under the fixed root, so the
      // participant names the holder whose code the test above found different from the doctor's.
      output.WriteStartElementUnchecked("p", "id", "urn:hl7-org:v3epre");
      output.WriteStartAttributeUnchecked("root");
      output.WriteStringUnchecked("2.16.840.1.113883.2.9.4.3.2");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("assigningAuthorityName");
      output.WriteStringUnchecked("Ministero Economia e Finanze");
      output.WriteEndAttributeUnchecked();
      output.WriteStartAttributeUnchecked("extension");
      output.WriteStringUnchecked(titolare_codice_fiscale.Value);
      output.WriteEndAttributeUnchecked();
      output.StartElementContentUnchecked();
      output.WriteEndElementUnchecked("p", "id", "urn:hl7-org:v3epre");
      output.WriteEndElementUnchecked("p", "associatedEntity", "urn:hl7-org:v3epre");
      // Closes participant, balancing the checked WriteStartElement that opened it.
      output.WriteEndElement();
    }

    // Becomes true as soon as any path context/43/44/57/5/58 (atomized name indices, each with the
    // namespace at index 1) reaches a child 58 whose string value is non-empty. For example, if
    // the first 58 found is empty and a later one holds "X", the walk goes on and ends true. If no
    // 57 exists or every 58 is empty, it stays false.
    bool firstHasValue = false;
    ElementContentIterator firstCheck43 = new ElementContentIterator();
    // ElementContentIterator enumerates only the direct child elements of the node given to Create
    // whose local name and namespace match, so each nested level moves exactly one step down the
    // tree.
    firstCheck43.Create(context, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
    // The !firstHasValue guard on every level stops all enumeration at the first non-empty match
    // instead of visiting the rest of the tree.
    while (!firstHasValue && firstCheck43.MoveNext())
    {
      ElementContentIterator firstCheck44 = new ElementContentIterator();
      firstCheck44.Create(firstCheck43.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
      while (!firstHasValue && firstCheck44.MoveNext())
      {
        ElementContentIterator firstCheck57 = new ElementContentIterator();
        firstCheck57.Create(firstCheck44.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(1));
        while (!firstHasValue && firstCheck57.MoveNext())
        {
          ElementContentIterator firstCheck5 = new ElementContentIterator();
          firstCheck5.Create(firstCheck57.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
          while (!firstHasValue && firstCheck5.MoveNext())
          {
            ElementContentIterator firstCheck58 = new ElementContentIterator();
            firstCheck58.Create(firstCheck5.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(1));
            while (!firstHasValue && firstCheck58.MoveNext())
              firstHasValue = !string.Equals(firstCheck58.Current.Value, "");
          }
        }
      }
    }

    // Chooses which group the value walks search: 57 when the check found non-empty data under it,
    // otherwise 59. An absent or all-empty 57 therefore falls back to 59, and 59 itself is never
    // checked for content.
    int firstGroupName = firstHasValue ? 57 : 59;
    // The value stays "" when no matching path exists, so WriteStructuredBodyTemplate always gets a fragment, never a
    // missing one.
    string firstValue = "";
    // firstFound lets every loop level stop once a value is taken, so only the first match in
    // document order counts.
    bool firstFound = false;
    ElementContentIterator firstValue43 = new ElementContentIterator();
    firstValue43.Create(context, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
    while (!firstFound && firstValue43.MoveNext())
    {
      ElementContentIterator firstValue44 = new ElementContentIterator();
      firstValue44.Create(firstValue43.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
      while (!firstFound && firstValue44.MoveNext())
      {
        ElementContentIterator firstValueGroup = new ElementContentIterator();
        // Only this level uses the chosen group index, while the levels above and below are fixed,
        // so the path read is context/43/44/group/5/6.
        firstValueGroup.Create(firstValue44.Current, runtime.GetAtomizedName(firstGroupName), runtime.GetAtomizedName(1));
        while (!firstFound && firstValueGroup.MoveNext())
        {
          ElementContentIterator firstValue5 = new ElementContentIterator();
          firstValue5.Create(firstValueGroup.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
          while (!firstFound && firstValue5.MoveNext())
          {
            ElementContentIterator firstValue6 = new ElementContentIterator();
            firstValue6.Create(firstValue5.Current, runtime.GetAtomizedName(6), runtime.GetAtomizedName(1));
            // Only the first child 6 of each 5 is examined, and a 5 without one is skipped in
            // favour of the next 5. A 6 with an empty value still counts as found, so firstValue
            // can end as "" even when later 6 elements hold text.
            if (firstValue6.MoveNext())
            {
              firstValue = firstValue6.Current.Value;
              firstFound = true;
            }
          }
        }
      }
    }
    // TextRtfConstruction wraps the plain string in a text-only result tree fragment and returns a
    // navigator over it. The second argument serves only as that fragment's base URI. The second
    // string is wrapped the same way inline in the call below.
    XPathNavigator firstRtf = runtime.TextRtfConstruction(firstValue, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl");

    // Repeats the first check exactly, on the same context and the same path. secondHasValue
    // therefore always equals firstHasValue, and both value walks search the same group.
    bool secondHasValue = false;
    ElementContentIterator secondCheck43 = new ElementContentIterator();
    secondCheck43.Create(context, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
    while (!secondHasValue && secondCheck43.MoveNext())
    {
      ElementContentIterator secondCheck44 = new ElementContentIterator();
      secondCheck44.Create(secondCheck43.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
      while (!secondHasValue && secondCheck44.MoveNext())
      {
        ElementContentIterator secondCheck57 = new ElementContentIterator();
        secondCheck57.Create(secondCheck44.Current, runtime.GetAtomizedName(57), runtime.GetAtomizedName(1));
        while (!secondHasValue && secondCheck57.MoveNext())
        {
          ElementContentIterator secondCheck5 = new ElementContentIterator();
          secondCheck5.Create(secondCheck57.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
          while (!secondHasValue && secondCheck5.MoveNext())
          {
            ElementContentIterator secondCheck58 = new ElementContentIterator();
            secondCheck58.Create(secondCheck5.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(1));
            while (!secondHasValue && secondCheck58.MoveNext())
              secondHasValue = !string.Equals(secondCheck58.Current.Value, "");
          }
        }
      }
    }

    // Because this choice matches firstGroupName, the second value comes from the same
    // 43/44/group/5 elements as the first, read from child 58 instead of 6.
    int secondGroupName = secondHasValue ? 57 : 59;
    // Like firstValue, it stays "" when no path matches, so the second fragment is always built.
    string secondValue = "";
    bool secondFound = false;
    ElementContentIterator secondValue43 = new ElementContentIterator();
    secondValue43.Create(context, runtime.GetAtomizedName(43), runtime.GetAtomizedName(1));
    while (!secondFound && secondValue43.MoveNext())
    {
      ElementContentIterator secondValue44 = new ElementContentIterator();
      secondValue44.Create(secondValue43.Current, runtime.GetAtomizedName(44), runtime.GetAtomizedName(1));
      while (!secondFound && secondValue44.MoveNext())
      {
        ElementContentIterator secondValueGroup = new ElementContentIterator();
        secondValueGroup.Create(secondValue44.Current, runtime.GetAtomizedName(secondGroupName), runtime.GetAtomizedName(1));
        while (!secondFound && secondValueGroup.MoveNext())
        {
          ElementContentIterator secondValue5 = new ElementContentIterator();
          secondValue5.Create(secondValueGroup.Current, runtime.GetAtomizedName(5), runtime.GetAtomizedName(1));
          while (!secondFound && secondValue5.MoveNext())
          {
            ElementContentIterator secondValue58 = new ElementContentIterator();
            secondValue58.Create(secondValue5.Current, runtime.GetAtomizedName(58), runtime.GetAtomizedName(1));
            // Takes the first child 58 even when its value is empty. Under group 57 the check only
            // proved that some 58 is non-empty, so this walk can still return "". For example,
            // with a first 5 whose 58 is empty and a later 5 whose 58 holds "X", the check picks
            // 57 but secondValue ends as "".
            if (secondValue58.MoveNext())
            {
              // Setting secondFound ends all four loops. secondValue is then wrapped and passed as
              // the fourth argument of WriteStructuredBodyTemplate, right after the first
              // fragment.
              secondValue = secondValue58.Current.Value;
              secondFound = true;
            }
          }
        }
      }
    }

    // Almost every argument is an XPathNavigator and the order here does not follow WriteParticipant's own
    // parameter order. A swapped pair still compiles and silently moves a value to the wrong
    // place, so match WriteStructuredBodyTemplate's signature by position.
    MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteStructuredBodyTemplate(runtime, context, firstRtf, runtime.TextRtfConstruction(secondValue, "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl"), codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione);
  }
}
