/*
 * Holds the state for computing a word's primary and alternate phonetic keys, which are read
 * through PrimaryKey and AlternateKey.
 */
using System.Text;

namespace SydaVan.Core.Indexes.Phonetics
{
	public class DoubleMetaphone
	{
		/// <summary>
		/// Public constant of 4 for key length; each instance also has its own m_keyLength.
		/// </summary>
		public const int METAPHONE_KEY_LENGTH = 4;

		private StringBuilder m_primaryKey;

		private StringBuilder m_alternateKey;

		private string m_word;

		private string m_originalWord;

		private int m_length;

		private int m_last;

		private string m_primaryResult;

		private string m_alternateResult;

		private int m_current;

		private int m_keyLength;

		private bool m_hasAlternate;

		public string PrimaryKey
		{
			get
			{
				// Calls ToString on the builder each time, so every read makes a new string.
				return this.m_primaryKey.ToString();
			}
		}

		public string AlternateKey
		{
			get
			{
				return this.m_alternateKey.ToString();
			}
		}

		public string Word
		{
			get
			{
				return this.m_word;
			}
		}
	}
}
