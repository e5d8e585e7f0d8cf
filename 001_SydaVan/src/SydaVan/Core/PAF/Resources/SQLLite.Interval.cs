using ProtoBuf;
using SydaVan.Core.Indexes.Sets;

namespace SydaVan.Core.PAF.Resources
{
    #region town interval
    /// <summary>
    /// Member numbers 1 to 4 are the serialised layout; renumbering or reusing one breaks reading
    /// data already stored.
    /// </summary>
    [ProtoContract]
    public class TownInterval : Interval
    {
        /// <summary>
        /// Start of an interval
        /// </summary>
        [ProtoMember(1)]
        public int Start { get; set; }

        /// <summary>
        /// End of an interval
        /// </summary>
        [ProtoMember(2)]
        public int End { get; set; }

        [ProtoMember(3)]
        public string Town { get; set; }

        [ProtoMember(4)]
        public string Type { get; set; }
    }
    #endregion


    #region tfare interval 
    /// <summary>
    /// Same member numbering as the town interval, with the thoroughfare and its descriptor as
    /// members 3 and 4.
    /// </summary>
    [ProtoContract]
    public class TfareInterval : Interval
    {
        /// <summary>
        /// Start of an interval
        /// </summary>
        [ProtoMember(1)]
        public int Start { get; set; }

        /// <summary>
        /// End of an interval
        /// </summary>
        [ProtoMember(2)]
        public int End { get; set; }

        /// <summary>
        /// The tfare associated with this interval 
        /// </summary>
        [ProtoMember(3)]
        public string Throughfare { get; set; }

        /// <summary>
        /// The tfare descriptor associated with this interval
        /// </summary>
        [ProtoMember(4)]
        public string ThroughfareDescriptor { get; set; }
    }
    #endregion

    #region county interval
    /// <summary>
    /// Same layout as the town interval, with the county as member 3.
    /// </summary>
    [ProtoContract]
    public class CountyInterval : Interval
    {
        /// <summary>
        /// Start of an interval
        /// </summary>
        [ProtoMember(1)]
        public int Start { get; set; }

        /// <summary>
        /// End of an interval
        /// </summary>
        [ProtoMember(2)]
        public int End { get; set; }

        [ProtoMember(3)]
        public string County { get; set; }

        [ProtoMember(4)]
        public string Type { get; set; }
    }
    #endregion

    #region towns enterty
    /// <summary>
    /// Town name and type without an interval range.
    /// </summary>
    [ProtoContract]
    public class TownItem
    {
        [ProtoMember(1)]
        public string Town { get; set; }

        [ProtoMember(2)]
        public string Type { get; set; }
    }
    #endregion
}
