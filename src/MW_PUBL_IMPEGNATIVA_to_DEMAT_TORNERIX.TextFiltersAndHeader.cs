/*
 * Supplies string helpers and a header writer for a compiled XSLT transform, all writing through
 * runtime.Output. WriteReplaced replaces every match by recursing on the text after each one. The
 * two filters walk a string one character at a time. Each step redirects output into a temporary
 * text fragment and lets a character test write or skip the character. It then appends the
 * captured text to a prefix and recurses on the rest, writing the prefix only once nothing is
 * left. WriteCompactDate and WriteCompactTime cut fixed positions out of separated values.
 * WriteDocumentHeader writes fixed HL7 v3 header elements in order and hands over to two further
 * writers.
 */
using System;
using System.Collections;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;
using System.Collections.Generic;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
  /// <summary>
  /// Writes sString with every occurrence of sFrom replaced by sTo. Each call writes the text
  /// before the first match, then sTo, and recurses on the text after that match. Because of this,
  /// inserted sTo text is never rescanned and matches never overlap. Example: "a-b-c" with "-" to
  /// "+" writes "a" and "+" and recurses on "b-c". That call writes "b" and "+" and recurses on
  /// "c", which has no match and is written whole, giving "a+b+c".
  /// </summary>
  private static void WriteReplaced(XmlQueryRuntime runtime, IList<XPathItem> sString, string sFrom, string sTo)
  {
    XmlQueryOutput output = runtime.Output;
    if (XsltFunctions.Contains(XsltConvert.ToString(sString), sFrom))
    {
      // Writing the before-part and sTo directly keeps earlier output in place; only the text
      // after the first match goes on to the next call.
      output.WriteString(XsltFunctions.SubstringBefore(XsltConvert.ToString(sString), sFrom));
      output.WriteString(sTo);
      // The after-part is wrapped as a one-item atomic string sequence because the parameter is an
      // item list; XsltConvert.ToString in the next call reads it back as plain text.
      XmlQueryItemSequence rest = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.SubstringAfter(XsltConvert.ToString(sString), sFrom), 0, runtime));
      WriteReplaced(runtime, rest, sFrom, sTo);
    }
    else
      output.WriteString(XsltConvert.ToString(sString));
  }

  /// <summary>
  /// Entry point for a single node. Its text is filtered through WriteAlphanumericRest, starting from an empty prefix.
  /// </summary>
  private static void WriteAlphanumeric(XmlQueryRuntime runtime, XPathNavigator str)
  {
    XmlQueryOutput output = runtime.Output;
    WriteAlphanumericRest(runtime, "", XmlQueryNodeSequence.CreateOrReuse(null, str));
  }

  /// <summary>
  /// Builds a filtered copy of str one character at a time. The first character (XPath substring is
  /// 1-based) goes through WriteIfAlphanumeric and its result is added to prefisso, and the rest is passed on.
  /// Example: "AB-12 c!" becomes "AB12 c".
  /// </summary>
  private static void WriteAlphanumericRest(XmlQueryRuntime runtime, string prefisso, IList<XPathItem> str)
  {
    XmlQueryOutput output = runtime.Output;
    XsltLibrary xsltFunctions = runtime.XsltFunctions;
    double equals = 0.0;
    // The remainder is tested against a one-item sequence holding the empty string. The first call
    // gets the node itself, whose text is compared; later calls get the atomic remainder.
    XmlQueryItemSequence empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
    if (xsltFunctions.EqualityOperator(equals, str, empty))
    {
      // Trace for "a!": the calls see "a!" with prefix "", then "!" with prefix "a", then "" with
      // prefix "a", and only this last call writes "a".
      output.WriteString(prefisso);
    }
    else
    {
      // Output is redirected into a temporary text fragment, so WriteIfAlphanumeric's write is captured as a string
      // and does not go into the document. EndRtfConstruction below restores the real output.
      // Nothing reaches the document until the remainder is empty.
      runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
      // Substring(s, 1, 1) is XPath's first character; for a one-character string the remainder
      // built below is empty.
      WriteIfAlphanumeric(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1.0, 1.0));
      // The captured text is the character when WriteIfAlphanumeric kept it and empty when it did
      // not, so the prefix grows by at most one character per step.
      string prefisso2 = prefisso + runtime.EndRtfConstruction(out output).Value;
      // Substring with only a start of 2 drops the character just handled, e.g. "B-1" gives "-1";
      // the result is rewrapped as an atomic string for the next call.
      XmlQueryItemSequence rest = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2.0), 0, runtime));
      // Recursion depth is one call per input character plus the final call, and each step builds
      // a new prefix string.
      WriteAlphanumericRest(runtime, prefisso2, rest);
    }
  }

  /// <summary>
  /// Writes carattere unchanged when it occurs in the fixed set of space, ASCII digits and ASCII
  /// letters, and writes nothing otherwise. The set literal goes through TextRtfConstruction and is
  /// read back with .Value before the Contains test. The test is a substring check, so an empty
  /// carattere passes too, adding no text.
  /// </summary>
  private static void WriteIfAlphanumeric(XmlQueryRuntime runtime, string carattere)
  {
    XmlQueryOutput xqyOutput = runtime.Output;
    if (XsltFunctions.Contains(runtime.TextRtfConstruction(" 01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value, carattere))
      xqyOutput.WriteStringUnchecked(carattere);
  }

  /// <summary>
  /// Turns the first node's text from a separated date into eight characters by taking positions
  /// 1-4, 6-7 and 9-10. Example: "YYYY-MM-DD" becomes "YYYYMMDD", and "YYYY-MM-DDThh:mm" gives the
  /// same result because everything past position 10 is ignored. Only the first node is read; later
  /// nodes never contribute.
  /// </summary>
  private static void WriteCompactDate(XmlQueryRuntime runtime, IList<XPathNavigator> data_mw)
  {
    XmlQueryOutput output = runtime.Output;
    string date = data_mw.Count > 0 ? data_mw[0].Value : "";
    // A missing node and an empty value both end here with no output at all.
    if (date.Length <= 0)
      return;
    string year = XsltFunctions.Substring(date, 1.0, 4.0);
    string month = XsltFunctions.Substring(date, 6.0, 2.0);
    // Positions 5 and 8 are skipped without being checked, so any single separator works; a value
    // shorter than ten characters yields only the parts that exist, since XPath substring clips to
    // the string.
    string day = XsltFunctions.Substring(date, 9.0, 2.0);
    output.WriteStringUnchecked(year + month + day);
  }

  /// <summary>
  /// Turns the first node's text from a separated time into six characters by taking positions 1-2,
  /// 4-5 and 7-8. Example: "14:05:09" becomes "140509". Only the first node is read, and an empty
  /// list or empty value writes nothing.
  /// </summary>
  private static void WriteCompactTime(XmlQueryRuntime runtime, IList<XPathNavigator> ora_mw)
  {
    XmlQueryOutput output = runtime.Output;
    string time = ora_mw.Count > 0 ? ora_mw[0].Value : "";
    if (time.Length <= 0)
      return;
    string hours = XsltFunctions.Substring(time, 1.0, 2.0);
    string minutes = XsltFunctions.Substring(time, 4.0, 2.0);
    // Positions 3 and 6 are skipped unchecked, and anything past position 8, such as fractional
    // seconds or a zone offset, is dropped: "14:05:09.250" also gives "140509".
    string seconds = XsltFunctions.Substring(time, 7.0, 2.0);
    output.WriteStringUnchecked(hours + minutes + seconds);
  }

  /// <summary>
  /// This is the same filtering as WriteAlphanumeric, but for a node list. XsltConvert.ToString reads only the
  /// first node's text, so later nodes never contribute. After the first step the remainder is
  /// passed on as an atomic string.
  /// </summary>
  private static void WritePrintable(XmlQueryRuntime runtime, IList<XPathNavigator> str)
  {
    XmlQueryOutput output = runtime.Output;
    // NavigatorsToItems turns the navigator list into the item list WritePrintableRest takes;
    // starting from an empty prefix matches WriteAlphanumeric.
    WritePrintableRest(runtime, "", XmlILStorageConverter.NavigatorsToItems(str));
  }

  /// <summary>
  /// This is the same recursion as WriteAlphanumericRest, using WriteIfPrintable's wider character set. Example: "Dr. A_B [x]" becomes
  /// "Dr. AB x".
  /// </summary>
  private static void WritePrintableRest(
    XmlQueryRuntime runtime,
    string prefisso,
    IList<XPathItem> str)
  {
    XmlQueryOutput output = runtime.Output;
    XsltLibrary xsltFunctions = runtime.XsltFunctions;
    double equals = 0.0;
    XmlQueryItemSequence empty = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue("", 0, runtime));
    // This is the same stop test as in WriteAlphanumericRest. Trace for "a]": the calls see "a]"
    // with prefix "", then "]" with prefix "a", then "" with prefix "a". That last call writes
    // "a", since ] is outside WriteIfPrintable's set.
    if (xsltFunctions.EqualityOperator(equals, str, empty))
    {
      output.WriteString(prefisso);
    }
    else
    {
      // As in WriteAlphanumericRest, output is redirected to a temporary fragment for the single
      // WriteIfPrintable call. The StartRtfConstruction and EndRtfConstruction calls must stay
      // paired around that call so the real output is restored before the recursion.
      runtime.StartRtfConstruction("file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl", out output);
      WriteIfPrintable(runtime, XsltFunctions.Substring(XsltConvert.ToString(str), 1.0, 1.0));
      string prefisso2 = prefisso + runtime.EndRtfConstruction(out output).Value;
      // Substring from position 2 drops the character just handled; a one-character remainder
      // becomes "" and ends the recursion on the next call.
      XmlQueryItemSequence rest = XmlQueryItemSequence.CreateOrReuse(null, XmlILStorageConverter.StringToAtomicValue(XsltFunctions.Substring(XsltConvert.ToString(str), 2.0), 0, runtime));
      WritePrintableRest(runtime, prefisso2, rest);
    }
  }

  /// <summary>
  /// Works the same way as WriteIfAlphanumeric. A kept character is written to the current output,
  /// which during WritePrintableRest is the temporary fragment. A dropped one simply writes
  /// nothing, leaving that step's captured text empty.
  /// </summary>
  private static void WriteIfPrintable(XmlQueryRuntime runtime, string carattere)
  {
    XmlQueryOutput xqyOutput = runtime.Output;
    // This is a wider set than WriteIfAlphanumeric's. It also keeps the listed ASCII punctuation. Characters not
    // listed, such as square brackets, backslash, caret, underscore, backtick, accented letters
    // and line breaks, are dropped.
    if (XsltFunctions.Contains(runtime.TextRtfConstruction(" !\"#$%&\'()*+,-./:;<=>?@{|}~01234568789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz", "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl").Value, carattere))
      xqyOutput.WriteStringUnchecked(carattere);
  }

  /// <summary>
  /// Writes the fixed part of the document header in this order: typeId, templateId, id, code,
  /// title, effectiveTime, confidentialityCode, languageCode, then hands over to WriteSetIdAndVersion. The navigators
  /// read with .Value here must not be null. These are the document id and its generator
  /// description, tipo_di_prescrizione, date, time, offset and confidentiality_code. The rest are
  /// only passed through.
  /// </summary>
  private static void WriteDocumentHeader(
    XmlQueryRuntime runtime,
    XPathNavigator motivo_dettagliato_prescrizione_farmaceutica,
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
    XmlQueryOutput xqyOutput = runtime.Output;
    // Every element here follows one pattern: start with prefix p in namespace urn:hl7-org:v3epre,
    // declare urn:hl7-org:v3 as default and the xsi namespace, write attributes, then close.
    // Attributes must be written before any content.
    xqyOutput.WriteStartElement("p", "typeId", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    // typeId carries only the two fixed attributes root and extension and reads no input.
    xqyOutput.WriteStartAttributeUnchecked("root");
    xqyOutput.WriteStringUnchecked("2.16.840.1.113883.1.3");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("extension");
    xqyOutput.WriteStringUnchecked("POCD_HD000040");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    // templateId carries a single fixed root.
    xqyOutput.WriteStartElement("p", "templateId", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    xqyOutput.WriteStartAttributeUnchecked("root");
    xqyOutput.WriteStringUnchecked("2.16.840.1.113883.2.9.10.1.2");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    xqyOutput.WriteStartElement("p", "id", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    // id combines a fixed root with two inputs: the generator description as
    // assigningAuthorityName and the document id as extension.
    xqyOutput.WriteStartAttributeUnchecked("root");
    xqyOutput.WriteStringUnchecked("2.16.840.1.113883.2.9.99.99.99.4.8");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("assigningAuthorityName");
    xqyOutput.WriteStringUnchecked(descrizione_generatore_identificativo_impegnativa.Value);
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("extension");
    xqyOutput.WriteStringUnchecked(id_univoco_del_documento.Value);
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    xqyOutput.WriteStartElement("p", "code", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclaration("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclaration("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    // codeSystem, codeSystemName and codeSystemVersion are fixed; only the code attribute below
    // depends on the input.
    xqyOutput.WriteStartAttributeUnchecked("codeSystem");
    xqyOutput.WriteStringUnchecked("2.16.840.1.113883.6.1");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("codeSystemName");
    xqyOutput.WriteStringUnchecked("LOINC");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("codeSystemVersion");
    xqyOutput.WriteStringUnchecked("2.19");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("code");
    // Chooses the code by ordinal, case-sensitive comparison of tipo_di_prescrizione against seven
    // values. prescrizione_specialistica and prescrizione_specialistica_A both use the specialist
    // code. Any other value, including an empty one, gives an empty code attribute. Of the LOINC
    // code navigators, only the chosen one is read here. Example: "prescrizione_riabilitativa"
    // fails the first four tests and takes codice_LOINC_relativo_alla_prescrizione_riabilitativa.
    xqyOutput.WriteStringUnchecked(string.Equals(tipo_di_prescrizione.Value, "prescrizione_farmaceutica") ? codice_LOINC_relativo_alla_prescrizione_farmaceutica.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica") ? codice_LOINC_relativo_alla_prescrizione_specialistica.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_specialistica_A") ? codice_LOINC_relativo_alla_prescrizione_specialistica.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_di_ricovero") ? codice_LOINC_relativo_alla_prescrizione_di_ricovero.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_riabilitativa") ? codice_LOINC_relativo_alla_prescrizione_riabilitativa.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_presidi_e_ausili") ? codice_LOINC_relativo_a_presidi_e_ausili.Value : (string.Equals(tipo_di_prescrizione.Value, "prescrizione_richiesta_trasporto") ? codice_LOINC_relativo_a_richiesta_trasporto.Value : "")))))));
    xqyOutput.WriteEndAttributeUnchecked();
    // WriteDocumentCodeDisplayName runs while code is still open, so everything it writes lands inside code. The element is
    // closed only after WriteDocumentCodeDisplayName returns. WriteDocumentCodeDisplayName takes its arguments in a different order from WriteDocumentHeader's own
    // parameter list, so values must be matched by name, not position.
    MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteDocumentCodeDisplayName(runtime, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione);
    xqyOutput.WriteEndElement();
    // title has no attributes; StartElementContentUnchecked closes the attribute phase before its
    // fixed text.
    xqyOutput.WriteStartElement("p", "title", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    xqyOutput.StartElementContentUnchecked();
    xqyOutput.WriteStringUnchecked("Prescrizione");
    xqyOutput.WriteEndElement();
    // effectiveTime holds a single value attribute built from three inputs, all of which must be
    // non-null.
    xqyOutput.WriteStartElement("p", "effectiveTime", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    xqyOutput.WriteStartAttributeUnchecked("value");
    // The parts are joined as given, with no reformatting. Date and time must already be compact,
    // in the form WriteCompactDate and WriteCompactTime write, and the offset must not carry its own sign. Example: "YYYYMMDD" +
    // "hhmmss" + "+" + "0100" gives "YYYYMMDDhhmmss+0100".
    xqyOutput.WriteStringUnchecked(data_compilazione.Value + ora_compilazione.Value + "+" + offset_rispetto_ora_di_greenwich.Value);
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    // Three fixed code-system attributes are paired with the caller's confidentiality_code,
    // written as given with no check against a list of codes.
    xqyOutput.WriteStartElement("p", "confidentialityCode", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    xqyOutput.WriteStartAttributeUnchecked("codeSystem");
    xqyOutput.WriteStringUnchecked("2.16.840.1.113883.5.25");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("codeSystemName");
    xqyOutput.WriteStringUnchecked("Confidentiality");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("codeSystemVersion");
    xqyOutput.WriteStringUnchecked("1");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteStartAttributeUnchecked("code");
    xqyOutput.WriteStringUnchecked(confidentiality_code.Value);
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    // languageCode is fixed to it-IT and reads no input; it is the last element written before
    // WriteSetIdAndVersion takes over.
    xqyOutput.WriteStartElement("p", "languageCode", "urn:hl7-org:v3epre");
    xqyOutput.WriteNamespaceDeclarationUnchecked("", "urn:hl7-org:v3");
    xqyOutput.WriteNamespaceDeclarationUnchecked("xsi", "http://www.w3.org/2001/XMLSchema-instance");
    xqyOutput.WriteStartAttributeUnchecked("code");
    xqyOutput.WriteStringUnchecked("it-IT");
    xqyOutput.WriteEndAttributeUnchecked();
    xqyOutput.WriteEndElement();
    // WriteSetIdAndVersion receives motivo_dettagliato_prescrizione_farmaceutica in addition to the values WriteDocumentCodeDisplayName gets.
    // Its output follows languageCode.
    MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.WriteSetIdAndVersion(runtime, motivo_dettagliato_prescrizione_farmaceutica, codice_regione_di_convenzione, codice_asl_di_convenzione, nome_regione, id_univoco_del_documento, id_univoco_delle_revisioni, descrizione_generatore_identificativo_impegnativa, catalogo_accertamenti_nome, catalogo_accertamenti_versione, codice_LOINC_relativo_alla_prescrizione_farmaceutica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_farmaceutica, codice_LOINC_relativo_alla_prescrizione_specialistica, descrizione_del_codice_LOINC_relativo_alla_prescrizione_specialistica, codice_LOINC_relativo_alla_prescrizione_di_ricovero, descrizione_del_codice_LOINC_relativo_alla_prescrizione_di_ricovero, codice_LOINC_relativo_alla_prescrizione_riabilitativa, descrizione_del_codice_LOINC_relativo_alla_prescrizione_riabilitativa, codice_LOINC_relativo_a_presidi_e_ausili, descrizione_del_codice_LOINC_relativo_a_presidi_e_ausili, codice_LOINC_relativo_a_richiesta_trasporto, descrizione_del_codice_LOINC_relativo_a_richiesta_trasporto, codice_LOINC_relativo_a_section_Esenzioni, descrizione_del_codice_LOINC_relativo_a_section_Esenzioni, codice_LOINC_relativo_a_section_Prescrizioni, descrizione_del_codice_LOINC_relativo_a_section_Prescrizioni, OID_HL7_IT_codice_fiscale, OID_HL7_IT_codice_regionale_mmg, OID_HL7_IT_codeSystem_esenzioni_regionali, OID_HL7_IT_codeSystem_catalogo_mw_prestazioni_specialistiche, codeSystemVersion_catalogo_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_specialistiche, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_riabilitative, codeSystemVersion_catalogo_locale_prestazioni_riabilitative, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_di_ricovero, codeSystemVersion_catalogo_locale_prestazioni_di_ricovero, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_richiesta_trasporto, codeSystemVersion_catalogo_locale_prestazioni_richiesta_trasporto, OID_HL7_IT_codeSystem_catalogo_locale_prestazioni_presidi_e_ausili, codeSystemVersion_catalogo_locale_prestazioni_presidi_e_ausili, OID_HL7_IT_organizzazione_incaricata_della_custodia_del_documento_originale, identificativo_organizzazione_incaricata_della_custodia_del_documento_originale, OID_HL7_IT_codeSystem_note_AIFA, tipologia_della_prescrizione_codice, tipologia_della_prescrizione_descrizione, tipologia_della_ricetta_codice, tipologia_della_ricetta_descrizione, tipologia_della_ricetta_amb_dom, urgenza_della_prestazione_codice, urgenza_della_prestazione_descrizione, urgenza_della_prestazione_translation_codice, urgenza_della_prestazione_translation_descrizione, confidentiality_code, data_compilazione, ora_compilazione, offset_rispetto_ora_di_greenwich, medico_codice_regionale_mmg, medico_codice_fiscale, referring_doctor_contratto, code_specializzazione, code_specializzazione_displayname, titolare_codice_fiscale, tipo_impegnativa, sintesi, motivo, DescrizioneDiagnosi, CodDiagnosi, tipo_di_prescrizione);
  }
}
