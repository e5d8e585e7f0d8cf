/*
 * Describes item thickness for a bulk mailing: a ThicknessStyle, a single thickness value, and the
 * name of a field to use for mixed thickness. Values are stored as given, and nothing here makes
 * ItemThickness or FieldForMixed depend on Style.
 */
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [System.Serializable]
    [System.ComponentModel.TypeConverter(typeof(Thickness))]
    [System.ComponentModel.Description("Expand to change the Thickness settings for a bulk mailing.")]
    [System.ComponentModel.Browsable(true)]
    public class Thickness : ExpandableObjectConverter
    {
        #region Member variables

        private ThicknessStyle _thicknessStyle;
        private double _thickness;
        private string _fieldForMixed;
        #endregion

        #region Properties

        public ThicknessStyle Style
        {
            get { return _thicknessStyle; }
            set { _thicknessStyle = value; }
        }

        public double ItemThickness
        {
            get { return _thickness; }
            set { _thickness = value; }
        }

        /// <summary>
        /// Holds a field name as text; it is not checked against any input layout.
        /// </summary>
        public string FieldForMixed
        {
            get { return _fieldForMixed; }
            set { _fieldForMixed = value; }
        }

        #endregion
    }
}
