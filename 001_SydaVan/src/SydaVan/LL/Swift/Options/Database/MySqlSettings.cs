/*
 * Holds four strings naming a server, database, user and password, expandable in a PropertyGrid;
 * they are not validated or combined into a connection string here.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Database
{
    [Serializable]
    [TypeConverter(typeof(MySqlSettings))]
    public class MySqlSettings : ExpandableObjectConverter
    {
        private string _server;
        private string _database;
        private string _user;
        private string _password;
        
        public string Server { get => _server; set => _server = value; }
        public string Database { get => _database; set => _database = value; }
        public string User { get => _user; set => _user = value; }
        public string Password { get => _password; set => _password = value; }
    }
}
