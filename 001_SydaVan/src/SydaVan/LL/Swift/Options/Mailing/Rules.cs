/*
 * Gathers the sort rules for a mailing: minimum selection sizes by piece and service, tray average
 * selection sizes, maximum container content weights by carrier, and maximum item weight, maximum
 * thickness and default weight by piece format. Each member is a nested expandable object held by
 * reference and not created here, so every one is null until assigned. MaximumItemWeight and
 * DefaultItemWeight share the PieceWeight type, so assigning the same instance to both would make
 * them change together.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using SydaVan.IO.Options;
using SydaVan.LL.Swift.Options.Mailing;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(Rules))]
    public class Rules : ExpandableObjectConverter
    {
        private NumberByPiece _minimumSelectionSize;
        private RoyalMailNumberByLetterX2 _trayAverageSelectionSize;
        private MaximumContentWeights _maximumContentWeights;
        private PieceWeight _maximumItemWeight;
        private PieceThickness _maximumItemThickness;
        private PieceWeight _defaultItemWeight;

        public NumberByPiece MinimumSelectionSize
        {
            get { return _minimumSelectionSize; }
            set { _minimumSelectionSize = value; }
        }

        public RoyalMailNumberByLetterX2 TrayAverageSelectionSize
        {
            get { return _trayAverageSelectionSize; }
            set { _trayAverageSelectionSize = value; }
        }

        public MaximumContentWeights MaximumContentWeights
        {
            get { return _maximumContentWeights; }
            set { _maximumContentWeights = value; }
        }

        public PieceWeight MaximumItemWeight
        {
            get { return _maximumItemWeight; }
            set { _maximumItemWeight = value; }
        }

        public PieceThickness MaximumItemThickness
        {
            get { return _maximumItemThickness; }
            set { _maximumItemThickness = value; }
        }

        public PieceWeight DefaultItemWeight
        {
            get { return _defaultItemWeight; }
            set { _defaultItemWeight = value; }
        }
    }
}
