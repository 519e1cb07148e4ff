using System;
using System.Xml;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Xml.Xsl.Runtime;

[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml.Xsl.XslCompiledTransform", "4.0.0.0")]
public static partial class MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX
{
    static private Type[] ebTypes;

    static private XPathNavigator SyncToNavigator(XPathNavigator cachedNavigator, XPathNavigator sourceNavigator)
    {
        if (cachedNavigator != null && cachedNavigator.MoveTo(sourceNavigator)) return cachedNavigator;
        return sourceNavigator.Clone();
    }

    static private void Execute(XmlQueryRuntime runtime)
    {
        Root(runtime);
    }

    static private void Root(XmlQueryRuntime runtime)
    {
        XmlQueryOutput output = runtime.Output;
        output.WriteStartRoot();
        bb(runtime, runtime.ExternalContext.DefaultDataSource);
        output.WriteEndRoot();
    }
}
