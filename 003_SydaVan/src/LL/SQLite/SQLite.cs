/*
 * Declares the fields and properties of two SQLite writers, which store state only and define no
 * methods. Each class holds a connection, a transaction, a command and a parameter list. The
 * second class also holds a second command and parameter list, another connection, and a reader
 * command with its data reader. Its public properties cover the database name, the table name, the
 * field list and two members typed ImportedRecord and FinishedImporting.
 */
using System;
using System.Collections.Generic;
using System.Data.SQLite;

namespace SydaVan.LL.SQLite
{
    /// <summary>
    /// Holds the state for a lookup table: a field list, a file path, an _isPaf flag and a _master
    /// name, beside the shared connection, transaction, command and parameters.
    /// </summary>
    public class SQLiteLookUpWriter
    {
        string _tableName;
        bool _isPaf;
        List<string> _fields;
        SQLiteConnection _connection;
        List<SQLiteParameter> _parameters;
        string _filepath;
        SQLiteTransaction _transaction;
        SQLiteCommand _command;
        string _master;

        public string LookUpTableName { get; set; }
    }

    public class SQLiteWriter
    {
        ImportedRecord _importedRecord;
        FinishedImporting _finishedImporting;

        string _dbName;
        string _tableName;
        string _filePath;
        string _masterTablePath;
        List<String> _fields;
        SQLiteConnection _connection;
        List<SQLiteParameter> _parameters;
        List<SQLiteParameter> _parameters2;
        string _sequenceField;
        string _passFailField;

        SQLiteTransaction _transaction;
        SQLiteCommand _command;
        SQLiteCommand _command2;
        SQLiteConnection exeConnection;
        SQLiteCommand _reader;
        SQLiteDataReader _reader1;

        public ImportedRecord ImportedRecord { get; set; }
        public FinishedImporting FinishedImporting { get; set; }
        public String DatabaseName { get; set; }
        public string TableName { get; set; }
        /// <summary>
        /// This is a reference-type auto-property with no initializer, so it stays null until
        /// something assigns it.
        /// </summary>
        public List<string> Fields { get; set; }
    }
}
