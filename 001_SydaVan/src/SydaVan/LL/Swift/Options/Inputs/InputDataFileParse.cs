/*
 * An input entry that adds only name-parsing options, without the address clean-up options
 * InputDataFile carries.
 */
using System;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    public class InputDataFileParse : InputDataFileCommon
    {
        private ParserNameOptions _parserNameFieldOptions;
        public ParserNameOptions ParserNameFieldOptions
        {
            get => _parserNameFieldOptions;
            set => _parserNameFieldOptions = value;
        }
    }
}
