/*
 * Describes one input file in a job: the file details, definition and mapping from
 * InputDataFileCommon, plus address clean-up options and name-parsing options. DefaultOptions and
 * UserOptions hold lists of these as Inputs. Both added members are null until set.
 */
using System;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.Inputs
{
    [Serializable]
    public class InputDataFile : InputDataFileCommon
    {
        private AddressFieldOptions _addressFieldOptions;
        public AddressFieldOptions AddressFieldOptions
        {
            get => _addressFieldOptions;
            set => _addressFieldOptions = value;
        }

        private ParserNameOptions _parserNameFieldOptions;
        public ParserNameOptions ParserNameFieldOptions
        {
            get => _parserNameFieldOptions;
            set => _parserNameFieldOptions = value;
        }
    }
}
