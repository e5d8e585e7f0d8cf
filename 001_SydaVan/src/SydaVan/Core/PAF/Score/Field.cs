using System.Collections.Generic;
using System.Diagnostics;
using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.PAF.Score
{
	/// <summary>
	/// One piece of address text along with how it was matched: category, type, alias use and
	/// joining with other fields of the same type.
	/// </summary>
	public class Field : IField
	{
		private UKCountry.UKWordTypes numericPattern;

		/// <summary>
		/// Linked is not created here, so it stays null until it is assigned.
		/// </summary>
		public List<IField> Linked { get; set; }

		/// <summary>
		/// Backing fields are hidden in the debugger, so only the properties show.
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FieldType type;

		/// <summary>
		/// Which section of the database data was found
		/// </summary>
		public FieldType Type { get => type; set => type = value; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private FieldCategory category;
		public FieldCategory Category { get => category; set => category = value; }

		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private string fieldValue;
		public string Value { get => fieldValue; set => fieldValue = value; }

		/// <summary>
		/// If the value was found in either the RM or MR file, if matched the value 
		/// is used in the address to replace the user entered data with that from the databse
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool matched;
		public bool Matched { get => matched; set => matched = value; }

		/// <summary>
		/// If this value was replaced in the user provided address data with an alias value
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool alias;
		public bool Alias { get => alias; set => alias = value; }

		/// <summary>
		/// Is this field joined together with other fields of the same type
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private bool joined;
		public bool Joined { get => joined; set => joined = value; }

		/// <summary>
		/// The number of fields of this type joined together
		/// </summary>
		[DebuggerBrowsable(DebuggerBrowsableState.Never)]
		private int joinedCount;
		public int JoinedCount { get => joinedCount; set => joinedCount = value; }

        /// <summary>
        /// Read-only, and nothing in this class assigns numericPattern, so it returns the enum
        /// default.
        /// </summary>
        public UKCountry.UKWordTypes NumericPattern => numericPattern;

		/// <summary>Adds a field to the linked list, creating the list on first use.</summary>
		public void Link(IField iF)
		{
			if (Linked == null)
				Linked = new List<IField>();
			Linked.Add(iF);
		}

		public void Link(IEnumerable<IField> en)
		{
			foreach (IField iF in en)
				Link(iF);
		}

		/// <summary>Sets Matched on this field and on every field linked to it.</summary>
		public void SetAllMatched(bool b = true)
		{
			Matched = b;
			if (Linked != null)
				foreach (IField iF in Linked)
					iF.Matched = b;
		}
    }
}
