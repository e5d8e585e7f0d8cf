/*
 * Identifies a job's project by id, description and client as free strings with no format checks.
 * The class is its own expandable converter, so the three show as child rows in a property grid.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.OutputOptions
{
    [Serializable]
    [TypeConverter(typeof(Project))]
    [Category("Output")]
    public class Project : ExpandableObjectConverter
    {
        private string _id;
        public string Id
        {
            get => _id;
            set => _id = value;
        }

        private string _description;
        public string Description
        {
            get => _description;
            set => _description = value;
        }

        private string _client;
        public string Client
        {
            get => _client;
            set => _client = value;
        }
    }
}
