/*
 * Declares a P/Invoke entry point, Execute, into the native cygnusMMB.dll. It takes address and
 * postcode text plus size and row limits, and writes its results back through StringBuilder
 * buffers and two ref integers.
 */
using System.Collections.Generic;
using System.Text;
using SydaVan.IO;
using static SydaVan.LL.Swift.Options.Mailing.Enums.Format2d;
using SydaVan.LL.Utilities;

namespace SydaVan.LL.Swift.Options.Mailing
{
   public class DataMatrixEncoding
   {
      /// <summary>
      /// StringBuilder arguments are marshalled as writable buffers, so callers must give them
      /// enough capacity for whatever the native code writes.
      /// </summary>
      [System.Runtime.InteropServices.DllImport("cygnusMMB.dll")]
      private static extern int Execute(StringBuilder Address, StringBuilder PostalCode, int MaxSize, int MaxRows, StringBuilder OutputFormat, ref int OutputSize, ref int InfoLength, StringBuilder Info, StringBuilder EncodedField, StringBuilder CharacterFeatures);
      private int x_c;
      private int y_c;
      private int x_l;
      private string loggingDir;
      private int outputSize;
      private int infoLength;
      public List<string> EncodedFields { get; }
      public int Result { get; }
      public int FieldCount { get; }
   }
}
