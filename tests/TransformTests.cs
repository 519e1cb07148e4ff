/*
 * Checks an XSLT stylesheet, loaded from its compiled type, that turns an impegnativa XML document
 * into a clinical document in the urn:hl7-org:v3epre namespace. Each test builds input either from
 * sample.xml or from a string that wraps DATI fragments and sibling body elements. It then runs
 * the transform and reads the output with XPath through Nodes and Values, which bind the prefix p
 * to that namespace. Assertions compare arrays of values in document order, so both the count and
 * the order of the matched nodes matter. Tests share no state, and each call loads a new
 * transform.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Xsl;
using Xunit;

public class TransformTests
{
    /// <summary>
    /// Selects every entry of the section titled 'Prescrizioni'; tests append child steps or
    /// positional predicates such as [1] and [3] to it.
    /// </summary>
    const string Entries = "//p:section[p:title='Prescrizioni']/p:entry";
    /// <summary>
    /// Composite format string whose {0} receives the item code, so string.Format(Local, "93.11")
    /// yields a CODIFICA element wrapping CODICE_LOCALE 93.11.
    /// </summary>
    const string Local = "<CODIFICA><CODICE_LOCALE>{0}</CODICE_LOCALE></CODIFICA>";

    // Runs the stylesheet as the example does: loaded by type, written with its own output settings.
    static XmlDocument Transform(XmlReader input)
    {
        XslCompiledTransform transform = new XslCompiledTransform();
        // Load(Type) takes a compiled stylesheet type, so the test project must reference the
        // assembly that defines it.
        transform.Load(typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX));
        StringWriter text = new StringWriter();
        // Passing transform.OutputSettings makes the writer follow the stylesheet's own xsl:output
        // settings; disposing the writer at the end of the using block flushes it before the text
        // is read.
        using (XmlWriter output = XmlWriter.Create(text, transform.OutputSettings))
            transform.Transform(input, output);
        XmlDocument document = new XmlDocument();
        // Parsing the text again requires well-formed output with a single root element; fragment
        // output would throw here.
        document.LoadXml(text.ToString());
        return document;
    }

    /// <summary>
    /// dati goes inside MW_PUBL_IMPEGNATIVA/IMPEGNATIVA/DATI and body is appended after IMPEGNATIVA
    /// as siblings under the root; the default empty body leaves only the DATI content.
    /// </summary>
    static XmlDocument Transform(string dati, string body = "")
    {
        string input = "<MW_PUBL_IMPEGNATIVA><IMPEGNATIVA><DATI>" + dati + "</DATI></IMPEGNATIVA>" + body + "</MW_PUBL_IMPEGNATIVA>";
        return Transform(XmlReader.Create(new StringReader(input)));
    }

    static XmlDocument Sample()
    {
        // sample.xml is resolved against the application base directory, so the file must be
        // copied next to the test binaries.
        return Transform(XmlReader.Create(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample.xml")));
    }

    static XmlNode[] Nodes(XmlDocument document, string xpath)
    {
        XmlNamespaceManager namespaces = new XmlNamespaceManager(document.NameTable);
        // The prefix is required because an unprefixed XPath 1.0 name matches only elements with
        // no namespace, and every output element is in this namespace.
        namespaces.AddNamespace("p", "urn:hl7-org:v3epre");
        return document.SelectNodes(xpath, namespaces).Cast<XmlNode>().ToArray();
    }

    static string[] Values(XmlDocument document, string xpath)
    {
        return Nodes(document, xpath).Select(node => node.Value ?? node.InnerText).ToArray();
    }

    [Fact]
    public void SampleGivesTheDocumentHeader()
    {
        XmlDocument document = Sample();
        Assert.Equal(new[] { "IMP-2026-000123" }, Values(document, "/p:ClinicalDocument/p:id/@extension"));
        Assert.Equal(new[] { "RSSMRA60A01H501U" }, Values(document, "//p:recordTarget/p:patientRole/p:id/@extension"));
        Assert.Equal(new[] { "Rossi", "Mario" }, Values(document, "//p:patient/p:name/*"));
        Assert.Equal(new[] { "VRDGPP55C10F205X" }, Values(document, "//p:author/p:assignedAuthor/p:id/@extension"));
        Assert.Equal(new[] { "20261201090530+0200" }, Values(document, "/p:ClinicalDocument/p:effectiveTime/@value"));
    }

    [Fact]
    public void BarcodeIsThePrescriptionsSectionId()
    {
        const string id = "//p:section[p:title='Prescrizioni']/p:id[@root='2.16.840.1.113883.2.9.4.3.8']/@extension";
        Assert.Equal(new[] { "090A01234567890" }, Values(Sample(), id));
        // When no barcode data is given, the id element is still written with an empty extension,
        // so one empty string is returned rather than none.
        Assert.Equal(new[] { "" }, Values(Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA>"), id));
    }

    [Fact]
    public void DocumentCodeCarriesThePrescriptionClassifications()
    {
        const string qualifiers = "/p:ClinicalDocument/p:code/p:translation/p:qualifier";
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA><TIPO_RICETTA>ND</TIPO_RICETTA><SUGGERITA>true</SUGGERITA>");
        Assert.Equal(new[] { "TI", "TR", "TP" }, Values(document, qualifiers + "/p:name/@code"));
        // position() > 1 skips the TI qualifier, so only the TR and TP values are checked;
        // SUGGERITA true becomes code S with 'suggerita'.
        Assert.Equal(new[] { "ND", "S" }, Values(document, qualifiers + "[position() > 1]/p:value/@code"));
        Assert.Equal(new[] { "Assistiti SASN con visita domiciliare", "suggerita" }, Values(document, qualifiers + "[position() > 1]/p:value/@displayName"));
        document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA><TIPO_RICETTA>ND</TIPO_RICETTA>");
        // Without SUGGERITA the TP qualifier is left out entirely rather than written empty.
        Assert.Equal(new[] { "TI", "TR" }, Values(document, qualifiers + "/p:name/@code"));
    }

    [Theory]
    [InlineData("F", "FARMACI", "FARMACO", "<AIC>{0}</AIC>", "57833-6", "substanceAdministration")]
    [InlineData("A", "PRESTAZIONI", "PRESTAZIONE", Local, "57832-8", "observation")]
    [InlineData("A", "RICOVERI", "RICOVERO", "<TIPO_PRESTAZIONE>RIC</TIPO_PRESTAZIONE>" + Local, "57830-2", "act")]
    [InlineData("V", "PRESTAZIONI", "PRESTAZIONE", "<CODICE_PRESTAZIONE>2237</CODICE_PRESTAZIONE>" + Local, "57834-4", "act")]
    [InlineData("V", "PRESTAZIONI", "PRESTAZIONE", "<TIPO_PRESTAZIONE>R</TIPO_PRESTAZIONE>" + Local, "57831-0", "observation")]
    [InlineData("V", "PRESTAZIONI", "PRESTAZIONE", "<TIPO_PRESTAZIONE>PRE</TIPO_PRESTAZIONE><CODICE_PRESTAZIONE>{0}</CODICE_PRESTAZIONE>", "57829-4", "supply")]
    [InlineData("V", "PRESTAZIONI", "PRESTAZIONE", "<CODICE_INTERNO>87.03</CODICE_INTERNO>" + Local, "57832-8", "observation")]
    // A transport code wins over the rehabilitation type.
    [InlineData("V", "PRESTAZIONI", "PRESTAZIONE", "<TIPO_PRESTAZIONE>R</TIPO_PRESTAZIONE><CODICE_PRESTAZIONE>3326</CODICE_PRESTAZIONE>" + Local, "57834-4", "act")]
    public void EachPrescriptionTypeWritesOneEntryPerItem(string kind, string group, string item, string content, string loinc, string entry)
    {
        // Each row builds two items, with codes C1 and C2 substituted for {0} in content; every
        // row's content contains {0}.
        string body = "";
        foreach (string code in new[] { "C1", "C2" })
            body += "<" + group + "><" + item + ">" + string.Format(content, code) + "</" + item + "></" + group + ">";
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>" + kind + "</TIPO_IMPEGNATIVA>", body);
        // The document code depends on the kind and, for V, on the item's content; for example
        // TIPO_PRESTAZIONE R gives 57831-0 with observation entries, but adding CODICE_PRESTAZIONE
        // 3326 gives 57834-4 with act entries.
        Assert.Equal(new[] { loinc }, Values(document, "/p:ClinicalDocument/p:code/@code"));
        Assert.Equal(new[] { entry, entry }, Nodes(document, Entries + "/*").Select(node => node.LocalName));
        // Only codes that carry originalText are read, so the other codes nested in an entry do
        // not add values.
        Assert.Equal(new[] { "C1", "C2" }, Values(document, Entries + "//p:code[p:originalText]/@code"));
        // References are numbered by item position, giving prest_1 and then prest_2.
        Assert.Equal(new[] { "prest_1", "prest_2" }, Values(document, Entries + "//p:originalText/p:reference/@value"));
    }

    [Fact]
    public void ServiceWithoutAnyCodeStillGetsAnEntry()
    {
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>V</TIPO_IMPEGNATIVA>", "<PRESTAZIONI><PRESTAZIONE/></PRESTAZIONI>");
        // An item with no code at all still becomes a supply entry, with the placeholder code NC.
        Assert.Equal(new[] { "NC" }, Values(document, Entries + "/p:supply//p:code[p:originalText]/@code"));
    }

    [Fact]
    public void RehabilitationRepeatsBySessionsElseByPrescribedQuantity()
    {
        // The first item has NUMERO_SEDUTE 10 and ACCESSO 1; the second has no sessions, and its
        // ID_PRESCRIZIONE 2 matches the QUANTITA/VOCE entry with VALORE 3.
        XmlDocument document = Transform(
            "<TIPO_IMPEGNATIVA>V</TIPO_IMPEGNATIVA><MOTIVO>Lombalgia</MOTIVO><QUANTITA><VOCE ID_PRESCRIZIONE=\"2\"><VALORE>3</VALORE></VOCE></QUANTITA>",
            "<PRESTAZIONI><PRESTAZIONE><TIPO_PRESTAZIONE>R</TIPO_PRESTAZIONE><NUMERO_SEDUTE>10</NUMERO_SEDUTE><ACCESSO>1</ACCESSO>" + string.Format(Local, "93.11") + "</PRESTAZIONE>"
            + "<PRESTAZIONE ID_PRESCRIZIONE=\"2\"><TIPO_PRESTAZIONE>R</TIPO_PRESTAZIONE>" + string.Format(Local, "93.39") + "</PRESTAZIONE></PRESTAZIONI>");
        const string observations = Entries + "/p:observation";
        Assert.Equal(new[] { "93.11", "93.39" }, Values(document, observations + "/p:code/@code"));
        // Both local codes are written under the same code system.
        Assert.Equal(new[] { "2.16.840.1.113883.2.9.2.90.6.11", "2.16.840.1.113883.2.9.2.90.6.11" }, Values(document, observations + "/p:code/@codeSystem"));
        // The repeat count comes from the sessions when they are present (10); otherwise it is the
        // quantity found by the matching ID (3).
        Assert.Equal(new[] { "10", "3" }, Values(document, observations + "/p:repeatNumber/@value"));
        // MOTIVO from DATI is repeated as the reason on every observation.
        Assert.Equal(new[] { "Lombalgia", "Lombalgia" }, Values(document, observations + "/p:entryRelationship[@typeCode='RSON']/p:observation/p:code/@displayName"));
        // ACCESSO produces a REFR encounter, so only the first item has one and the second has no
        // REFR relationship.
        Assert.Equal(new[] { "1" }, Values(document, observations + "[p:code/@code='93.11']/p:entryRelationship[@typeCode='REFR']/p:encounter/p:code/@code"));
        Assert.Empty(Nodes(document, observations + "[p:code/@code='93.39']/p:entryRelationship[@typeCode='REFR']"));
    }

    [Fact]
    public void DrugLinesCarryNoteClassAndDiagnosis()
    {
        XmlDocument document = Sample();
        const string first = Entries + "[1]/p:substanceAdministration/p:entryRelationship/p:observation/p:code";
        const string second = Entries + "[2]/p:substanceAdministration/p:entryRelationship/p:observation/p:code";
        Assert.Equal(new[] { "004" }, Values(document, first + "[@codeSystemName='Note AIFA']/@code"));
        Assert.Equal(new[] { "4" }, Values(document, first + "[@codeSystemName='Classificazione Prescrizione']/@code"));
        // XPath != against a node-set is true if any attribute differs, so an empty result means
        // that no observation code on the second line names a system other than ICD-9CM.
        Assert.Empty(Nodes(document, second + "[@codeSystemName!='ICD-9CM']"));
        Assert.Equal(new[] { "Ipertensione essenziale", "Ipertensione essenziale" }, Values(document, Entries + "//p:code[@codeSystemName='ICD-9CM']/@displayName"));
        // A single value shows that the equivalence group appears on only one of the two sample
        // lines.
        Assert.Equal(new[] { "G456" }, Values(document, Entries + "//p:translation[@codeSystemName='DIZ_GruppiEquivalenzaFarmaciAIFA']/@code"));
    }

    [Fact]
    public void DrugNotesGoToTheFirstTwoLinesOnly()
    {
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA><NOTA_CUF_1>1</NOTA_CUF_1><NOTA_CUF_2>79</NOTA_CUF_2>",
            "<FARMACI><FARMACO><AIC>1</AIC></FARMACO><FARMACO><AIC>2</AIC></FARMACO><FARMACO><AIC>3</AIC></FARMACO></FARMACI>");
        // Notes are padded to three digits (1 becomes 001, 79 becomes 079) and go to the first and
        // second lines respectively.
        Assert.Equal(new[] { "001", "079" }, Values(document, Entries + "//p:code[@codeSystemName='Note AIFA']/@code"));
        // The third drug gets no note even though the notes exist.
        Assert.Empty(Nodes(document, Entries + "[3]//p:code[@codeSystemName='Note AIFA']"));
    }

    [Fact]
    public void BrandedDrugClassComesFromTheSummary()
    {
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA><SINTESI>A12</SINTESI>",
            "<FARMACI><FARMACO><AIC>1</AIC><DESCRIZIONE>X® 10 mg</DESCRIZIONE><GRUPPO_EQUIVALENZA>G1</GRUPPO_EQUIVALENZA></FARMACO></FARMACI>");
        // For a description containing ®, the class comes from SINTESI: A12 gives A.
        Assert.Equal(new[] { "A" }, Values(document, Entries + "//p:code[@codeSystemName='Classificazione Prescrizione']/@code"));
        Assert.Equal(new[] { "G1" }, Values(document, Entries + "//p:translation[@codeSystemName='DIZ_GruppiEquivalenzaFarmaciAIFA']/@code"));
    }

    [Theory]
    [InlineData("<RIQUADRO_ESENZIONE>P01</RIQUADRO_ESENZIONE><ESENZIONE><CODICE_REGIONALE_ESENZIONE>R5</CODICE_REGIONALE_ESENZIONE></ESENZIONE>", "P01", "2.16.840.1.113883.2.9.2.90.6.22")]
    [InlineData("<ESENZIONE><CODICE_REGIONALE_ESENZIONE>R5</CODICE_REGIONALE_ESENZIONE><CODICE_NAZIONALE_ESENZIONE>031</CODICE_NAZIONALE_ESENZIONE></ESENZIONE>", "R5", "2.16.840.1.113883.2.9.2.90.6.22")]
    [InlineData("<ESENZIONE><CODICE_REGIONALE_ESENZIONE> </CODICE_REGIONALE_ESENZIONE><CODICE_NAZIONALE_ESENZIONE>031</CODICE_NAZIONALE_ESENZIONE></ESENZIONE>", "031", "2.16.840.1.113883.2.9.6.1.22")]
    [InlineData("", "NE", "2.16.840.1.113883.2.9.5.2.2")]
    public void ExemptionIsTheBoxThenTheRegionalThenTheNationalCode(string exemption, string code, string codeSystem)
    {
        // The rows walk the fallback order: the box code wins over the regional one, and the
        // regional one over the national one; a blank regional code falls through to the national
        // code in another code system, and no exemption data at all gives NE.
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA>" + exemption);
        const string exemptionCode = "//p:section[p:title='Esenzioni']/p:entry/p:act/p:code";
        Assert.Equal(new[] { code }, Values(document, exemptionCode + "/@code"));
        Assert.Equal(new[] { codeSystem }, Values(document, exemptionCode + "/@codeSystem"));
    }

    [Fact]
    public void AnnotationsAndSubstituteDoctorAppearOnlyWhenGiven()
    {
        XmlDocument document = Sample();
        // The sample has neither annotation text nor a holder doctor, so the section and the
        // participant are left out rather than written empty.
        Assert.Empty(Nodes(document, "//p:section[p:title='Annotazioni']"));
        Assert.Empty(Nodes(document, "//p:participant"));
        document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA><OTTO_PER_REGIONE>Nota regionale</OTTO_PER_REGIONE>",
            "<TESTATA><TITOLARE><MEDICO><ANAGRAFICA><CODICE_FISCALE>BNCLRA70A41F205Y</CODICE_FISCALE></ANAGRAFICA></MEDICO></TITOLARE></TESTATA>");
        // OTTO_PER_REGIONE becomes the annotation text, and the TITOLARE doctor's fiscal code
        // becomes the participant id.
        Assert.Equal(new[] { "Nota regionale" }, Values(document, "//p:section[p:title='Annotazioni']/p:text/p:content"));
        Assert.Equal(new[] { "BNCLRA70A41F205Y" }, Values(document, "//p:participant/p:associatedEntity/p:id/@extension"));
    }

    [Theory]
    [InlineData(" PLS ", "PLS", "pediatra di libera scelta")]
    [InlineData("MSZ", "MEDSOST_MMG", "medico di medicina generale")]
    [InlineData("", "MMG", "medico di medicina generale")]
    public void AuthorRoleFollowsTheDoctorType(string doctorType, string code, string displayName)
    {
        // " PLS " with surrounding spaces still maps to PLS, MSZ maps to MEDSOST_MMG, and an empty
        // type falls back to MMG.
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA>",
            "<TESTATA><PRESCRITTORE><MEDICO><TIPO_MEDICO>" + doctorType + "</TIPO_MEDICO></MEDICO></PRESCRITTORE></TESTATA>");
        Assert.Equal(new[] { code }, Values(document, "//p:assignedAuthor/p:code/@code"));
        Assert.Equal(new[] { displayName }, Values(document, "//p:assignedAuthor/p:code/@displayName"));
    }

    [Theory]
    [InlineData("<DIAGNOSI_CODIFICATA>1</DIAGNOSI_CODIFICATA><MOTIVO>401.9 Ipertensione</MOTIVO>", "401.9")]
    [InlineData("<MOTIVO>Ipertensione</MOTIVO>", "0000")]
    public void DiagnosisIsCodedOnlyWhenFlaggedAndMatchingAProblem(string dati, string code)
    {
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>F</TIPO_IMPEGNATIVA>" + dati,
            "<FARMACI><FARMACO><AIC>1</AIC></FARMACO></FARMACI><PROBLEMI><PROBLEMA><CODICE_ICD9>401.9</CODICE_ICD9><DESCRIZIONE_PROBLEMA>Ipertensione</DESCRIZIONE_PROBLEMA></PROBLEMA></PROBLEMI>");
        // With DIAGNOSI_CODIFICATA 1 and a MOTIVO starting with 401.9, which matches a PROBLEMA
        // code, the ICD-9CM code is 401.9; without the flag it is 0000.
        Assert.Equal(new[] { code }, Values(document, Entries + "//p:code[@codeSystemName='ICD-9CM']/@code"));
    }

    [Fact]
    public void UrgentWinsOverTheOtherPriorities()
    {
        XmlDocument document = Transform("<TIPO_IMPEGNATIVA>V</TIPO_IMPEGNATIVA><BREVE>true</BREVE><URGENTE>true</URGENTE>",
            "<PRESTAZIONI><PRESTAZIONE><TIPO_PRESTAZIONE>R</TIPO_PRESTAZIONE></PRESTAZIONE></PRESTAZIONI>");
        const string priority = Entries + "/p:observation/p:priorityCode";
        // With both BREVE and URGENTE true, urgency decides the result: code S, displayName STAT
        // and translation U.
        Assert.Equal(new[] { "S" }, Values(document, priority + "/@code"));
        Assert.Equal(new[] { "STAT" }, Values(document, priority + "/@displayName"));
        Assert.Equal(new[] { "U" }, Values(document, priority + "/p:translation/@code"));
    }
}
