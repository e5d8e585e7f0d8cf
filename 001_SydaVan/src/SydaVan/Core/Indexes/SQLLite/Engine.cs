/*
 * Holds a SQLite index engine's named indexes, its connection, its storage location and resource
 * metadata strings, all exposed read-only.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SydaVan.Core.Indexes.SQLLite
{
	public class Engine
	{
		public enum DBlocation
		{
			File,
			Memory
		}

		internal object lockObject = new object();

		/// <summary>
		/// Indexes returns this dictionary itself, so callers can add or remove entries in place.
		/// </summary>
		private Dictionary<string, IndexBase> m_indexes = new Dictionary<string, IndexBase>();

		/// <summary>
		/// Defaults to File storage; Memory is the only other choice.
		/// </summary>
		private Engine.DBlocation m_location = Engine.DBlocation.File;

		/// <summary>
		/// Each metadata string starts null and its getter returns it unchanged.
		/// </summary>
		private string m_desc = null;

		private string m_buildDate = null;

		private string m_notice = null;

		private string m_extraInfo = null;

		private string m_versionNumber = null;

		private string m_path = null;

		protected string m_db = null;

		private SQLiteConnection m_connection = null;

		public string Desc
		{
			get
			{
				return this.m_desc;
			}
		}

		public string BuildDate
		{
			get
			{
				return this.m_buildDate;
			}
		}

		public string Notice
		{
			get
			{
				return this.m_notice;
			}
		}

		public string ExtraInfo
		{
			get
			{
				return this.m_extraInfo;
			}
		}

		public string VersionNumber
		{
			get
			{
				return this.m_versionNumber;
			}
		}

		public Engine.DBlocation Location
		{
			get
			{
				return this.m_location;
			}
		}

		public Dictionary<string, IndexBase> Indexes
		{
			get
			{
				return this.m_indexes;
			}
		}

		public SQLiteConnection Connection
		{
			get
			{
				return this.m_connection;
			}
		}

		public string Path
		{
			get
			{
				return this.m_path;
			}
		}
	}
}
