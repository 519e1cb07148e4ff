/*
 * Builds the root element of an HL7 clinical document for one prescription, reading its values
 * from the input navigator mw_publ_impegnativa. Every input value comes from ElementValueOnPath or
 * HasElementWithValue. Both use FindElementOnPath, which walks child elements named by indexes
 * into the runtime's atomized name table. Each derived value is wrapped as a text result-tree
 * fragment, and those fragments are then passed, along with constants and concatenated
 * identifiers, in a fixed order to WriteDocumentHeader. The output variable is swapped while
 * fragments are being built, so anything written straight into the document must happen outside
 * those StartRtfConstruction/EndRtfConstruction spans.
 */
using System.Xml.XPath;
using System.Xml.Xsl.Runtime;

public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX {
    /// <summary>
    /// Works in three steps: it derives all values as fragments, writes realmCode directly, and
    /// then hands the rest to WriteDocumentHeader, WriteCompactTime and WriteCompactDate. The steps
    /// must stay in this order because later values read earlier ones, such as combinedDescription,
    /// doctorType and patientCategory.
    /// </summary>
    private static void WriteClinicalDocument(XmlQueryRuntime runtime, XPathNavigator mw_publ_impegnativa) {
        // Passed as the base URI to every fragment built in this method; it is not read for
        // anything else here.
        const string baseUri = "file:///c:/My_Projects_GIT/MilleCommons/Eu.Teltaza.MilleCommons.Utility/Sources/MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX.xsl";
        // Holds the document writer at the start; each StartRtfConstruction/EndRtfConstruction
        // pair below overwrites it and then restores it.
        XmlQueryOutput output = runtime.Output;
        // Opens the root element; it is closed by the WriteEndElement at the end of this method,
        // after WriteDocumentHeader has written the content.
        output.WriteStartElement("p", "ClinicalDocument", "urn:hl7-org:v3epre");
        // Namespace declarations must be written before any child content, which is why they come
        // right after the start tag.
        output.WriteNamespaceDeclaration("", "urn:hl7-org:v3");
        output.WriteNamespaceDeclaration("xsi", "http://www.w3.org/2001/XMLSchema-instance");
        // Used inside several OID strings; for example "2.16.840.1.113883.2.9.2." + "90" + ".6.11"
        // gives 2.16.840.1.113883.2.9.2.90.6.11.
        XPathNavigator regionCode = runtime.TextRtfConstruction("90", baseUri);
        // Is "" when the path has no element; it is later prefixed with "090", so an empty code
        // yields just "090".
        XPathNavigator healthUnitCode = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 2, 3, 4, 5, 6)
            , baseUri
        );
        XPathNavigator prescriptionId = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 7, 8, 9)
            , baseUri
        );

        // Falls back to the fixed name when the element is missing or empty; Length is tested
        // without trimming, so whitespace-only text counts as present.
        string catalogNameText = ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 10, 11);
        XPathNavigator catalogName = runtime.TextRtfConstruction(
            catalogNameText.Length > 0
                ? ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 10, 11)
                : "Catalogo Millewin"
            , baseUri
        );

        // Same fallback rule as the catalog name but with its own fixed default; both values feed
        // the "name - version" strings passed to WriteDocumentHeader.
        string catalogVersionText = ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 10, 12);
        XPathNavigator catalogVersion = runtime.TextRtfConstruction(
            catalogVersionText.Length > 0
                ? ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 10, 12)
                : "2012"
            , baseUri
        );

        XPathNavigator patientCategory = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 7, 8, 13)
            , baseUri
        );
        // Whitespace is normalized so that the exact comparisons against codes such as "PLS"
        // further down still match when the source has surrounding spaces.
        XPathNavigator doctorType = runtime.TextRtfConstruction(
            XsltFunctions.NormalizeSpace(ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 2, 3, 14))
            , baseUri
        );
        XPathNavigator secondDescription = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 7, 8, 15)
            , baseUri
        );
        XPathNavigator firstDescription = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 7, 8, 16)
            , baseUri
        );

        // From here until EndRtfConstruction, output points to a fragment writer, so the text
        // written becomes combinedDescription and not document content.
        runtime.StartRtfConstruction(baseUri, out output);
        // Example: first "A" and second "B" give "A - B"; only first "A" gives "A"; if both are
        // empty, nothing is written and the fragment stays empty.
        if (!string.Equals(firstDescription.Value, "")
            && !string.Equals(secondDescription.Value, "")) {
            output.WriteStringUnchecked(firstDescription.Value + " - " + secondDescription.Value);
        } else {
            if (!string.Equals(firstDescription.Value, ""))
                output.WriteStringUnchecked(firstDescription.Value);
            else {
                if (!string.Equals(secondDescription.Value, ""))
                    output.WriteStringUnchecked(secondDescription.Value);
            }
        }
        // Restores the document writer into output; the realmCode element below needs that to land
        // in the document.
        XPathNavigator combinedDescription = runtime.EndRtfConstruction(out output);

        output.WriteStartElement("p", "realmCode", "urn:hl7-org:v3epre");
        output.WriteStartAttributeUnchecked("code");
        output.WriteStringUnchecked("IT");
        output.WriteEndAttributeUnchecked();
        output.WriteEndElement();

        string prescriptionTypeText;
        // The kind value at path 7/8/17 selects the type: F, A, V, or anything else, which gives
        // an empty type. For A, a value RIC at path 23/24/21 selects the admission type.
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "F", 7, 8, 17)) {
            prescriptionTypeText = "prescrizione_farmaceutica";
        } else if (HasElementWithValue(runtime, mw_publ_impegnativa, "A", 7, 8, 17)) {
            prescriptionTypeText = HasElementWithValue(runtime, mw_publ_impegnativa, "RIC", 23, 24, 21)
                ? "prescrizione_di_ricovero"
                : "prescrizione_specialistica_A";
        } else if (HasElementWithValue(runtime, mw_publ_impegnativa, "V", 7, 8, 17)) {
            // For V the checks run in order: either of two service codes selects transport, then
            // R, then PRE; the service code's first character is tested only when none of these
            // match.
            if (HasElementWithValue(runtime, mw_publ_impegnativa, "2237", 18, 19, 20)
                || HasElementWithValue(runtime, mw_publ_impegnativa, "3326", 18, 19, 20)) {
                prescriptionTypeText = "prescrizione_richiesta_trasporto";
            } else if (HasElementWithValue(runtime, mw_publ_impegnativa, "R", 18, 19, 21)) {
                prescriptionTypeText = "prescrizione_riabilitativa";
            } else if (HasElementWithValue(runtime, mw_publ_impegnativa, "PRE", 18, 19, 21)) {
                prescriptionTypeText = "prescrizione_presidi_e_ausili";
            } else {
                // XPath substring is 1-based, so this takes the first character and converts it to
                // a number. A digit such as "8" gives 8 ≤ 9 and the specialist type; a letter or
                // an empty string converts to NaN, the comparison is false, and presidi_e_ausili
                // is chosen.
                string firstServiceCode = ElementValueOnPath(runtime, mw_publ_impegnativa, 18, 19, 22);
                prescriptionTypeText =
                    XsltConvert.ToDouble(XsltFunctions.Substring(firstServiceCode, 1.0, 1.0)) <= 9.0
                        ? "prescrizione_specialistica"
                        : "prescrizione_presidi_e_ausili";
            }
        } else {
            prescriptionTypeText = "";
        }
        // Empty when the kind is none of F, A or V.
        XPathNavigator prescriptionType = runtime.TextRtfConstruction(prescriptionTypeText, baseUri);

        // The code and description from path 25/26 are space-normalized before they are compared
        // with combinedDescription below.
        XPathNavigator normalizedCode = runtime.TextRtfConstruction(
            XsltFunctions.NormalizeSpace(ElementValueOnPath(runtime, mw_publ_impegnativa, 25, 26, 27))
            , baseUri
        );
        XPathNavigator normalizedDescription = runtime.TextRtfConstruction(
            XsltFunctions.NormalizeSpace(ElementValueOnPath(runtime, mw_publ_impegnativa, 25, 26, 28))
            , baseUri
        );

        string matchedCodeText;
        // The normalized code is kept only if the flag at 7/8/29 is "1", combinedDescription is
        // not blank, and it equals either the description alone or code + space + description;
        // otherwise "0000" is used. For example, code "X1" with description "Foo" matches a
        // combined text of "Foo" or "X1 Foo". combinedDescription itself is compared unnormalized.
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "1", 7, 8, 29)
            && XsltFunctions.NormalizeSpace(combinedDescription.Value).Length > 0
            && (string.Equals(normalizedDescription.Value, combinedDescription.Value)
                || string.Equals(combinedDescription.Value, normalizedCode.Value + " " + normalizedDescription.Value))) {
            matchedCodeText = normalizedCode.Value;
        } else {
            matchedCodeText = "0000";
        }
        XPathNavigator matchedCode = runtime.TextRtfConstruction(matchedCodeText, baseUri);

        // The raw kind value from the path tested above, passed on unchanged.
        XPathNavigator prescriptionKind = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 7, 8, 17)
            , baseUri
        );
        // Uses the same subpath 3/31/32 as doctorIdentifier, but under name index 30 instead of 2.
        XPathNavigator otherDoctorIdentifier = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 30, 3, 31, 32)
            , baseUri
        );

        // Any value not listed, including empty, yields the general-practice description.
        string doctor = doctorType.Value;
        XPathNavigator doctorTypeDescription = runtime.TextRtfConstruction(
            doctor == "PLS" ? "pediatra di libera scelta"
            : doctor == "MCA" ? "medico continuita assistenziale"
            : doctor == "MSP" ? "specialista di struttura privata accreditata"
            : doctor == "MTI" ? "altra tipologia di medico"
            : doctor == "MSA" ? "medico specialista ambulatoriale"
            : "medico di medicina generale"
            , baseUri
        );
        // MSP and MTI map to longer codes and MSZ maps to MEDSOST_MMG; PLS, MCA and MSA map to
        // themselves, and anything else gives MMG.
        XPathNavigator doctorTypeCode = runtime.TextRtfConstruction(
            doctor == "PLS" ? "PLS"
            : doctor == "MCA" ? "MCA"
            : doctor == "MSP" ? "MSSPA"
            : doctor == "MTI" ? "MALTRO"
            : doctor == "MSA" ? "MSA"
            : doctor == "MSZ" ? "MEDSOST_MMG"
            : "MMG"
            , baseUri
        );

        XPathNavigator doctorIdentifier = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 2, 3, 31, 32)
            , baseUri
        );
        XPathNavigator doctorCode = runtime.TextRtfConstruction(
            ElementValueOnPath(runtime, mw_publ_impegnativa, 0, 2, 3, 33)
            , baseUri
        );
        XPathNavigator formatVersion = runtime.TextRtfConstruction("0200", baseUri);

        // Collects the children named by index 34 under every root element named by index 0, then
        // lets WriteCompactTime render them into a fragment that is passed on to WriteDocumentHeader.
        runtime.StartRtfConstruction(baseUri, out output);
        // AddClone stores a copy of each navigator, so the collected positions survive the
        // iterator moving on.
        XmlQueryNodeSequence firstSectionNodes = new XmlQueryNodeSequence();
        ElementContentIterator firstRootIterator = default (ElementContentIterator);
        ElementContentIterator firstChildIterator = default (ElementContentIterator);
        // Name index 1 is passed as the namespace for every element lookup in this method and in
        // FindElementOnPath.
        firstRootIterator.Create(mw_publ_impegnativa, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
        // Children from every matching root element are gathered into one sequence in document
        // order before they are rendered.
        while (firstRootIterator.MoveNext()) {
            firstChildIterator.Create(firstRootIterator.Current, runtime.GetAtomizedName(34), runtime.GetAtomizedName(1));
            while (firstChildIterator.MoveNext())
                firstSectionNodes.AddClone(firstChildIterator.Current);
        }
        WriteCompactTime(runtime, firstSectionNodes);
        XPathNavigator firstSectionFragment = runtime.EndRtfConstruction(out output);

        // Same pattern as above, using children named by index 35 and rendered by WriteCompactDate.
        runtime.StartRtfConstruction(baseUri, out output);
        XmlQueryNodeSequence secondSectionNodes = new XmlQueryNodeSequence();
        ElementContentIterator secondRootIterator = default (ElementContentIterator);
        ElementContentIterator secondChildIterator = default (ElementContentIterator);
        secondRootIterator.Create(mw_publ_impegnativa, runtime.GetAtomizedName(0), runtime.GetAtomizedName(1));
        while (secondRootIterator.MoveNext()) {
            secondChildIterator.Create(secondRootIterator.Current, runtime.GetAtomizedName(35), runtime.GetAtomizedName(1));
            while (secondChildIterator.MoveNext())
                secondSectionNodes.AddClone(secondChildIterator.Current);
        }
        WriteCompactDate(runtime, secondSectionNodes);
        XPathNavigator secondSectionFragment = runtime.EndRtfConstruction(out output);

        XPathNavigator defaultFlag = runtime.TextRtfConstruction("N", baseUri);

        string priorityDescriptionText;
        // The four priority chains test flags 36, 37, 38 and 39 in the same order, so the
        // description, code, HL7 code and short code always describe the same priority. If several
        // flags are "true", the first in that order wins: with 36 and 38 both true the result is
        // Urgente/U/STAT/S. With no true flag, all four are empty.
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 36))
            priorityDescriptionText = "Urgente";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 37))
            priorityDescriptionText = "Breve";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 38))
            priorityDescriptionText = "Differita";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 39))
            priorityDescriptionText = "Programmata";
        else
            priorityDescriptionText = "";
        XPathNavigator priorityDescription = runtime.TextRtfConstruction(priorityDescriptionText, baseUri);

        string priorityCodeText;
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 36))
            priorityCodeText = "U";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 37))
            priorityCodeText = "B";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 38))
            priorityCodeText = "D";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 39))
            priorityCodeText = "P";
        else
            priorityCodeText = "";
        XPathNavigator priorityCode = runtime.TextRtfConstruction(priorityCodeText, baseUri);

        string priorityHl7CodeText;
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 36))
            priorityHl7CodeText = "STAT";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 37))
            priorityHl7CodeText = "ASAP";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 38))
            priorityHl7CodeText = "elective";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 39))
            priorityHl7CodeText = "routine";
        else
            priorityHl7CodeText = "";
        XPathNavigator priorityHl7Code = runtime.TextRtfConstruction(priorityHl7CodeText, baseUri);

        string priorityShortCodeText;
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 36))
            priorityShortCodeText = "S";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 37))
            priorityShortCodeText = "A";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 38))
            priorityShortCodeText = "EL";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 39))
            priorityShortCodeText = "R";
        else
            priorityShortCodeText = "";
        XPathNavigator priorityShortCode = runtime.TextRtfConstruction(priorityShortCodeText, baseUri);

        // patientCategory is not normalized, so values must match exactly. ND and HH map to HH; NA
        // and any other value, including empty, map to AMB.
        string category = patientCategory.Value;
        XPathNavigator serviceSetting = runtime.TextRtfConstruction(
            category == "ND" ? "HH"
            : category == "NA" ? "AMB"
            : category == "HH" ? "HH"
            : "AMB"
            , baseUri
        );
        // Unknown or empty categories get the same description as NA.
        XPathNavigator patientCategoryDescription = runtime.TextRtfConstruction(
            category == "ND" ? "Assistiti SASN con visita domiciliare"
            : category == "NA" ? "Assistiti SASN con visita ambulatoriale"
            : category == "NE" ? "Assistiti SASN da istituzioni europee"
            : category == "NX" ? "Assistiti SASN da istituzioni extraeuropee"
            : category == "ST" ? "Stranieri Temporaneamente Presenti"
            : category == "UE" ? "Assicurati da istituzioni estere europee"
            : category == "EE" ? "Assicurati da istituzioni estere extra-europee"
            : "Assistiti SASN con visita ambulatoriale"
            , baseUri
        );

        string originDescriptionText;
        // Same first-wins pattern for the origin flags 40, 41 and 42. The code chain below uses
        // the same order, and its result is wrapped inline in the WriteDocumentHeader call.
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 40))
            originDescriptionText = "suggerita";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 41))
            originDescriptionText = "ricovero";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 42))
            originDescriptionText = "altro";
        else
            originDescriptionText = "";
        XPathNavigator originDescription = runtime.TextRtfConstruction(originDescriptionText, baseUri);

        string originCodeText;
        if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 40))
            originCodeText = "S";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 41))
            originCodeText = "H";
        else if (HasElementWithValue(runtime, mw_publ_impegnativa, "true", 7, 8, 42))
            originCodeText = "A";
        else
            originCodeText = "";

        // WriteDocumentHeader takes all of its values by position, so the order of these arguments must match its
        // parameter order exactly. Several identifiers are built by concatenation, for example
        // "090" + healthUnitCode, or catalogName + " - " + catalogVersion such as "Catalogo
        // Millewin - 2012".
        WriteDocumentHeader(
            runtime,
            mw_publ_impegnativa,
            prescriptionType,
            matchedCode,
            combinedDescription,
            firstDescription,
            secondDescription,
            prescriptionKind,
            otherDoctorIdentifier,
            doctorTypeDescription,
            doctorTypeCode,
            doctorType,
            doctorIdentifier,
            doctorCode,
            formatVersion,
            firstSectionFragment,
            secondSectionFragment,
            defaultFlag,
            priorityDescription,
            priorityCode,
            priorityHl7Code,
            priorityShortCode,
            serviceSetting,
            patientCategoryDescription,
            patientCategory,
            originDescription,
            runtime.TextRtfConstruction(originCodeText, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.6.1.24", baseUri)
            , runtime.TextRtfConstruction("090" + healthUnitCode.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.4.1.1", baseUri)
            , runtime.TextRtfConstruction(catalogName.Value + " - " + catalogVersion.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.11", baseUri)
            , runtime.TextRtfConstruction(catalogName.Value + " - " + catalogVersion.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.11", baseUri)
            , runtime.TextRtfConstruction(catalogName.Value + " - " + catalogVersion.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.11", baseUri)
            , runtime.TextRtfConstruction(catalogName.Value + " - " + catalogVersion.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.11", baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2.90.6.11", baseUri)
            , runtime.TextRtfConstruction(catalogVersion.Value, baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.3.12.99", baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.2." + regionCode.Value + ".6.22", baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9." + regionCode.Value + ".4.2.1", baseUri)
            , runtime.TextRtfConstruction("2.16.840.1.113883.2.9.4.3.2", baseUri)
            , runtime.TextRtfConstruction("Prescriptions", baseUri)
            , runtime.TextRtfConstruction("57828-6", baseUri)
            , runtime.TextRtfConstruction("Reason for co-payment exemption", baseUri)
            , runtime.TextRtfConstruction("57827-8", baseUri)
            , runtime.TextRtfConstruction("Patient transportation request", baseUri)
            , runtime.TextRtfConstruction("57834-4", baseUri)
            , runtime.TextRtfConstruction("Prescription for medical equipment or product", baseUri)
            , runtime.TextRtfConstruction("57829-4", baseUri)
            , runtime.TextRtfConstruction("Prescription for rehabilitation", baseUri)
            , runtime.TextRtfConstruction("57831-0", baseUri)
            , runtime.TextRtfConstruction("Admission request", baseUri)
            , runtime.TextRtfConstruction("57830-2", baseUri)
            , runtime.TextRtfConstruction("Prescription for diagnostic or specialist care", baseUri)
            , runtime.TextRtfConstruction("57832-8", baseUri)
            , runtime.TextRtfConstruction("Prescription for medication", baseUri)
            , runtime.TextRtfConstruction("57833-6", baseUri)
            , catalogVersion
            , catalogName
            , runtime.TextRtfConstruction("Millewin", baseUri)
            , runtime.TextRtfConstruction(prescriptionId.Value, baseUri)
            , prescriptionId
            , runtime.TextRtfConstruction("Regione Tornerix", baseUri),
            healthUnitCode,
            regionCode
        );
        // Every fragment construction above has been ended by now, so output is the document
        // writer again and this closes ClinicalDocument.
        output.WriteEndElement();
    }

    /// <summary>
    /// Searches depth-first for an element reached by following the child names nameIndexes[depth]
    /// through the end of the array. At the last step it returns the first child whose string value
    /// equals requiredValue exactly, or the first child of any value when requiredValue is null. At
    /// earlier steps it tries each matching child in order and backtracks to the next sibling when
    /// a branch finds nothing. For example, with path 7/8/17 and value "F", an 8 without a matching
    /// 17 does not end the search; the next 8 or 7 is tried. It returns null when nothing matches,
    /// and nameIndexes must be non-empty or the indexing throws.
    /// </summary>
    private static XPathNavigator FindElementOnPath(XmlQueryRuntime runtime, XPathNavigator context, string requiredValue, int[] nameIndexes, int depth) {
        ElementContentIterator children = default (ElementContentIterator);
        children.Create(context, runtime.GetAtomizedName(nameIndexes[depth]), runtime.GetAtomizedName(1));
        while (children.MoveNext()) {
            if (depth == nameIndexes.Length - 1) {
                if (requiredValue == null || string.Equals(children.Current.Value, requiredValue))
                    return children.Current;
            } else {
                XPathNavigator found = FindElementOnPath(runtime, children.Current, requiredValue, nameIndexes, depth + 1);
                if (found != null)
                    return found;
            }
        }
        return null;
    }

    /// <summary>
    /// Returns the string value of the first element on the path in document order, or "" when
    /// there is none, so callers cannot tell a missing element from an empty one.
    /// </summary>
    private static string ElementValueOnPath(XmlQueryRuntime runtime, XPathNavigator context, params int[] nameIndexes) {
        XPathNavigator found = FindElementOnPath(runtime, context, null, nameIndexes, 0);
        return found != null ? found.Value : "";
    }

    /// <summary>
    /// True when any element on the path, not only the first one, has exactly the given string
    /// value; there is no trimming or case folding, so " true" does not match "true".
    /// </summary>
    private static bool HasElementWithValue(XmlQueryRuntime runtime, XPathNavigator context, string value, params int[] nameIndexes) {
        return FindElementOnPath(runtime, context, value, nameIndexes, 0) != null;
    }
}
