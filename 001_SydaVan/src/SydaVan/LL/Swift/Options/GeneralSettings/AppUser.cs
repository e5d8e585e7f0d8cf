/*
 * Holds the current user's name and their Company, so a property grid can expand the user and then
 * the nested company beneath it.
 */
using System;
using System.ComponentModel;

using System.Windows.Forms;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    [Serializable()]
    [Browsable(true)]
    [Description("Expand to change the user settings for the application.")]
    [TypeConverter(typeof(AppUser))]
    public class AppUser : ExpandableObjectConverter
    {
        private String _name;
        public String Name
        {
            get
            {
                return this._name;
            }
            set
            {
                this._name = value;
            }
        }
        private Company _company;
        /// <summary>
        /// The getter returns the stored Company instance itself, which is null until assigned, so
        /// edits made through it reach every holder of that reference.
        /// </summary>
        public Company Company
        {
            get
            {
                return this._company;
            }
            set
            {
                this._company = value;
            }
        }

    }
}
