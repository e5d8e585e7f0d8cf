/*
 * A FileWriter1 with one StringBuilder whose reference is fixed at construction while its contents
 * can be reused.
 */
namespace SydaVan.Engine.Sort.Api.Writers
{
    using SydaVan.LL.Swift.Options;
    using SydaVan.LL.Utilities;
    using System.Text;

    public class FixedWriter1 : FileWriter1
    {
        private readonly StringBuilder lineBuffer;
    }
}
