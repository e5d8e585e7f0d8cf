using SydaVan.Core.Burst.Address.UK_Culture.UK;

namespace SydaVan.Core.Burst.Address.UK_Culture.UK
{
    /// <summary>
    /// Read-only view: every member is a getter or a method, so nothing here changes the address.
    /// </summary>
    public interface IUKAddressRefomattable
    {
        bool ConcatIndicator{ get; }
        int GetPremiseElemetRule();
        /// <summary>
        /// Overloads take the same three premise inputs as plain strings or as AddressChunk values;
        /// the parameterless form passes none in.
        /// </summary>
        int GetPremiseElemetRule(string BN, string SBN, string BNum);
        int GetPremiseElemetRule(AddressChunk BN, AddressChunk SBN, AddressChunk BNum);
            #region Info Chunks / Words

            string JobTitle{ get;}
            string Department{ get;}
            string Company{ get;}

            /// <summary>
            /// PO Boxes
            /// </summary>
            string POBox { get; }

            /// <summary>
            /// Blocks
            /// </summary>
            string Block { get; }

            /// <summary>
            /// Flats
            /// </summary>
            string Flat { get; }

            /// <summary>
            /// Floors
            /// </summary>
            string Floor { get; }

            /// <summary>
            /// BuildingNumber
            /// </summary>
            string BuildingNumber { get; }

            /// <summary>
            /// House range is where say in a street there is number 100 and street is built laterally 
            /// such that one number is odd while the other is even (often these street are parallel but this depends on the circumastances)
            /// </summary>
            string HouseRange { get; }

            /// <summary>
            /// Sometimes there are other numbers defining a house / building site and that is house.
            /// Note, there are different cultural issues for numbers in a block / flat and building numbers.
            /// </summary>
            string QualifyingHouse { get; }

            /// <summary>
            /// Building the full out and out housing identifiers. 
            /// this essentially drops blocks, floors, phonenumbers, directions but an be arguable
            /// </summary>
            string Building { get; }

            /// <summary>
            /// The Whole members are single strings; unlike IBuildingInfo, no separate name and
            /// descriptor parts are exposed here.
            /// </summary>
            string ThroughfareWhole { get; }
            string DependantThroughfareWhole { get; }

            /// <summary>
            /// Buildings Dependant lrge body of buildings owner / landlord etc 
            /// </summary>
            string EstateWhole { get; }
            /// <summary>
            /// Industrial Estate Building dependant industial estates owned by 
            /// indivdual with decendant landlords further subdividing the sites
            /// </summary>
            string IndEstateWhole { get; }

            /// <summary>
            /// From here down most levels pair a value with a separate Noise member, which keeps
            /// the noise out of the value itself.
            /// </summary>
            string DoubleDependantLocality { get; }
            string DDLocalityNoise { get; }

            string DependantLocality { get; }
            string DLocalityNoise { get; }

            string PostTown { get; }
            string TownNoise { get; }

            string Area{ get; }
            string AreaNoise{ get; }

            string County { get; }
            string CountyNoise { get; }

            /// <summary>
            /// Outcode and Incode are the two halves of a UK postcode: for AB1 2CD, Outcode is AB1
            /// and Incode is 2CD. ZIPNoise is held apart from both.
            /// </summary>
            string Outcode { get; }
            string Incode { get; }
            string ZIPNoise { get; }

            string Province { get; }
            string ProvinceNoise { get; }

            string Country { get; }
            string CountryNoise { get; }

            string Extras { get; }

            /// <summary>
            /// Returns Components that are not explicitly part of the generated address, only used by certain components
            /// </summary>
            string Drop { get; }

            /// <summary>
            /// Returns components that have not been categorised
            /// </summary>
            string Unknown { get; }

            string CompleteRule { get; }
        #endregion
    }
}
