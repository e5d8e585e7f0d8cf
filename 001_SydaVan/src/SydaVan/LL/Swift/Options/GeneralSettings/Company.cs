/*
 * Describes a company for a property grid with name, web, phone and fax strings plus an address
 * kept as a list of lines. Each property passes straight through to its field with no validation.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml.Serialization;

namespace SydaVan.LL.Swift.Options.GeneralSettings
{
    [Serializable()]
    [Browsable(true)]
    [TypeConverter(typeof(Company))]
    public class Company : ExpandableObjectConverter
    {
        private String _companyName;
        public String CompanyName
        {
            get
            {
                return this._companyName;
            }
            set
            {
                this._companyName = value;
            }
        }

        private String _www;
        public String Www
        {
            get
            {
                return this._www;
            }
            set
            {
                this._www = value;
            }
        }

        private String _tel;
        public String Tel
        {
            get
            {
                return this._tel;
            }
            set
            {
                this._tel = value;
            }
        }

        private String _fax;
        public String Fax
        {
            get
            {
                return this._fax;
            }
            set
            {
                this._fax = value;
            }
        }

        private List<String> _address;
        /// <summary>
        /// The editor is named by its assembly-qualified type name, so the grid offers a dialog for
        /// editing address lines and the design assembly is resolved only when that editor is
        /// requested.
        /// </summary>
        [EditorAttribute("System.Windows.Forms.Design.StringCollectionEditor, System.Design, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a", typeof(UITypeEditor))]
        public List<String> Address
        {
            get
            {
                return this._address;
            }
            set
            {
                // Stores the list reference rather than a copy, so later changes to the caller's
                // list show here; it is null until assigned.
                this._address = value;
            }
        }


    }
}
