/*
 * Data holders with no logic. MatchMap pairs an output name with an input index. MatchMapping
 * holds input field names, a list of MatchMap and three field indexes. MatchResult pairs an output
 * root name with field data, and MatchResults collects MatchResult entries with a count. Lists are
 * null until assigned.
 */
using System;
using SydaVan.LL.Swift;
using SydaVan.LL.Utilities;
using System.Collections.Generic;

namespace SydaVan.LL.Utilities
{
    /// <summary>
    /// Both properties are read-only, so a new MatchMap reports null and 0.
    /// </summary>
    public class MatchMap
    {
        string _outputName;
        int _index;

        public string OutputName
        {
            get { return _outputName; }
        }

        public int InputIndex
        {
            get { return _index; }
        }
    }

    public class MatchMapping
    {
        int _mismatchFieldIndex;
        int _matchFieldIndex;
        int _nummatchedFieldIndex;
        List<string> _inputFields;
        List<MatchMap> _matchMaps;

        public List<string> Inputfields { get => _inputFields; set => _inputFields = value; }
        public List<MatchMap> Maps { get => _matchMaps; set => _matchMaps = value; }
        /// <summary>
        /// The three indexes default to 0 and are not checked against Inputfields.
        /// </summary>
        public int MismatchFieldIndex { get => _mismatchFieldIndex; set => _mismatchFieldIndex = value; }
        public int MatchFieldIndex { get => _matchFieldIndex; set => _matchFieldIndex = value; }
        public int NumMatchesFieldIndex { get => _nummatchedFieldIndex; set => _nummatchedFieldIndex = value; }
    }

    public class MatchResult
    {
        string _outputRootName;
        List<String> _fieldData;

        public string OutputRootName { get => _outputRootName; set => _outputRootName = value; }
        public List<string> FieldData { get => _fieldData; set => _fieldData = value; }
    }

    public class MatchResults
    {
        List<MatchResult> _matches;
        /// <summary>
        /// Set independently of Matches, so it need not equal Matches.Count.
        /// </summary>
        int _numMatches;

        public List<MatchResult> Matches { get => _matches; set => _matches = value; }
        public int NumMatches { get => _numMatches; set => _numMatches = value; }
    }
}
