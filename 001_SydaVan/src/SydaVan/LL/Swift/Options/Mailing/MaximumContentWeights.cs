/*
 * Groups maximum container content weights by carrier. UK Mail and TNT get BagsAndTrays (bag, tray
 * and bundle), while Royal Mail, CitiPost and Secured Mail get BagsAndTraysAndALPS, which adds
 * ALPS. Rules.MaximumContentWeights holds an instance of this class.
 */
using System;
using System.ComponentModel;

namespace SydaVan.LL.Swift.Options.Mailing
{
    [Serializable]
    [TypeConverter(typeof(MaximumContentWeights))]
    public class MaximumContentWeights : ExpandableObjectConverter
    {
        /// <summary>
        /// None of the carrier objects are created here, so each property is null until assigned.
        /// </summary>
        private BagsAndTraysAndALPS _royalMail;
        private BagsAndTrays _ukMail;
        private BagsAndTrays _tnt;
        private BagsAndTraysAndALPS _citiPost;
        private BagsAndTraysAndALPS _securedMail;

        public BagsAndTrays UkMail
        {
            get { return _ukMail; }
            set { _ukMail = value; }
        }

        public BagsAndTrays Tnt
        {
            get { return _tnt; }
            set { _tnt = value; }
        }

        public BagsAndTraysAndALPS CitiPost
        {
            get { return _citiPost; }
            set { _citiPost = value; }
        }

        public BagsAndTraysAndALPS SecuredMail
        {
            get { return _securedMail; }
            set { _securedMail = value; }
        }

        public BagsAndTraysAndALPS RoyalMail
        {
            get { return _royalMail; }
            set { _royalMail = value; }
        }
    }
}
