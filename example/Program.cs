using System;
using System.Xml;
using System.Xml.Xsl;

// Does the host's part and no more: loads the compiled stylesheet by type and transforms the
// file named on the command line to standard output.
static class Program
{
    static void Main(string[] args)
    {
        XslCompiledTransform transform = new XslCompiledTransform();
        transform.Load(typeof(MW_PUBL_IMPEGNATIVA_to_DEMAT_TORNERIX));
        using (XmlWriter output = XmlWriter.Create(Console.Out, transform.OutputSettings))
            transform.Transform(args[0], output);
    }
}
